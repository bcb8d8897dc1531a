/*
 * Checks the signed seconds that prc_act_diferencia_tiempo gives between two moments, on one day,
 * across several days and reversed, and with an empty end taken from the database clock.
 */
using System;
using GeneXus.Programs;
using Xunit;

namespace Backend.Tests
{
   public class DiferenciaTiempoTests : DbTest
   {
      private static long Seconds(DateTime ini, DateTime fin)
      {
         new prc_act_diferencia_tiempo().execute(ini, fin, out long seconds);
         return seconds;
      }

      [Fact]
      public void SameDayGivesTheSecondsBetweenTheTwoTimes()
      {
         // From 10:00:00 to 13:05:20 is 10800 + 300 + 20 = 11120 seconds.
         Assert.Equal(11120, Seconds(At("2026-12-01 10:00:00"), At("2026-12-01 13:05:20")));
      }

      [Fact]
      public void SeveralDaysCountWholeDaysAndBothTimesOfDay()
      {
         // From 10:00 to 08:00 two days later is 46 hours, or 165600; from 08:00 to 10:00 is 50
         // hours, or 180000. Swapping the moments flips the sign.
         Assert.Equal(165600, Seconds(At("2026-12-01 10:00"), At("2026-12-03 08:00")));
         Assert.Equal(180000, Seconds(At("2026-12-01 08:00"), At("2026-12-03 10:00")));
         Assert.Equal(-165600, Seconds(At("2026-12-03 08:00"), At("2026-12-01 10:00")));
      }

      [Fact]
      public void EmptyEndIsTheDatabaseClock()
      {
         long seconds = Seconds(DbNow().AddHours(-1), DateTime.MinValue);
         // The start is an hour before the database clock, and the range allows up to a minute for
         // the time between the two clock reads.
         Assert.InRange(seconds, 3600, 3660);
      }
   }
}

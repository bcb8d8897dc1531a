// Stands in for the GeneXus runtime: the functions that the procedures call on strings,
// numbers and dates.
using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Npgsql;
namespace GeneXus.Utils
{
   public static class StringUtil
   {
      /// <summary>
      /// The number with that many decimals, right-aligned to the width.
      /// </summary>
      public static string Str( decimal value ,
                                int length ,
                                int decimals )
      {
         return value.ToString( "F" + decimals, CultureInfo.InvariantCulture).PadLeft( length);
      }

      public static string Trim( string s )
      {
         return s.Trim();
      }

      public static string RTrim( string s )
      {
         return s.TrimEnd();
      }

      public static string Concat( string s1 ,
                                   string s2 ,
                                   string separator )
      {
         return s1 + separator + s2;
      }

      public static int StrCmp( string s1 ,
                                string s2 )
      {
         return string.CompareOrdinal( s1, s2);
      }
   }

   public static class NumberUtil
   {
      /// <summary>
      /// From 0 up to, but not including, 1.
      /// </summary>
      public static double Random( )
      {
         return System.Random.Shared.NextDouble();
      }

      public static long Int( decimal value )
      {
         return (long)(Math.Truncate( value));
      }
   }

   public static class DecimalUtil
   {
      public static decimal DoubleToDec( double value )
      {
         return (decimal)(value);
      }
   }

   public static class DateTimeUtil
   {
      /// <summary>
      /// The clock of the Default data store's server, to the second.
      /// </summary>
      public static DateTime ServerNow( IGxContext context ,
                                        IDataStoreProvider dataStore )
      {
         using ( NpgsqlCommand cmd = new NpgsqlCommand( "SELECT LOCALTIMESTAMP(0)", context.GetDataStore( "Default").Connection) )
         {
            return (DateTime)(cmd.ExecuteScalar());
         }
      }

      public static DateTime ResetTime( DateTime dt )
      {
         return dt.Date;
      }

      /// <summary>
      /// The time of day alone, on one same day for all, so that times of different days compare.
      /// </summary>
      public static DateTime ResetDate( DateTime dt )
      {
         return DateTime.MinValue + dt.TimeOfDay;
      }

      /// <summary>
      /// Whole days from the second date to the first.
      /// </summary>
      public static int DDiff( DateTime dt1 ,
                               DateTime dt2 )
      {
         return (dt1 - dt2).Days;
      }

      public static int Hour( DateTime dt )
      {
         return dt.Hour;
      }

      public static int Minute( DateTime dt )
      {
         return dt.Minute;
      }

      public static int Second( DateTime dt )
      {
         return dt.Second;
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source ,
                                         Exception e )
      {
         Console.Error.WriteLine( source + ": " + e);
      }
   }

   public class LocalUtil
   {
      /// <summary>
      /// Day, month and year, then the 24-hour time: a date length of 10 gives a 4-digit year and
      /// 8 a 2-digit one, a time length of 8 gives seconds and 5 none. The procedures ask for no
      /// other order (3) nor a 12-hour clock (0). An empty date gives "".
      /// </summary>
      public string TToC( DateTime dt ,
                          int lenDate ,
                          int lenTime ,
                          int ampm ,
                          int dateFormat ,
                          string dateSeparator ,
                          string timeSeparator ,
                          string dateTimeSeparator )
      {
         if ( dt == DateTime.MinValue )
         {
            return "";
         }
         return dt.ToString( "dd", CultureInfo.InvariantCulture) + dateSeparator + dt.ToString( "MM", CultureInfo.InvariantCulture) + dateSeparator + dt.ToString( lenDate > 8 ? "yyyy" : "yy", CultureInfo.InvariantCulture) + dateTimeSeparator + dt.ToString( "HH", CultureInfo.InvariantCulture) + timeSeparator + dt.ToString( "mm", CultureInfo.InvariantCulture) + (lenTime > 5 ? timeSeparator + dt.ToString( "ss", CultureInfo.InvariantCulture) : "");
      }
   }
}

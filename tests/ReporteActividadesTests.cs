/*
 * Seeds the database, runs prc_act_reporte_actividades for board 1, and reads the workbook back
 * through DbTest.Read. The checks cover the header, a closed activity's row, an open activity's
 * row, and the description and date filters.
 */
using System;
using System.Globalization;
using System.Linq;
using GeneXus.Programs;
using Xunit;

namespace Backend.Tests
{
   public class ReporteActividadesTests : DbTest
   {
      public ReporteActividadesTests() => Seed();

      [Fact]
      public void WritesOneRowPerActivityWithTheTimeItTook()
      {
         // The caller's culture, whose calendar is not the Gregorian one, does not change the dates.
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo.CurrentCulture = new CultureInfo("th-TH");
         string filename, error;
         try
         {
            new prc_act_reporte_actividades().execute(1, "", "", Empty, Empty, out filename, out error);
         }
         finally
         {
            CultureInfo.CurrentCulture = culture;
         }

         Assert.Equal("", error);
         // The name ends in one to four digits.
         Assert.Matches(@"^FORMATOS/Reporte_Actividad_\d{1,4}\.xlsx$", filename);
         string[][] rows = Read(filename);
         // The header and two activities appear. Activity 3 is inactive and is left out.
         Assert.Equal(3, rows.Length);
         Assert.Equal(new[] { "TABLERO", "TAREA", "CLIENTE", "AREA SOLICITANTE", "SOLICITANTE", "PRIORIDAD", "ESTADO",
            "FECHA DE REGISTRO", "FECHA DE SOLICITUD", "FECHA DE INICIO", "FECHA LIMITE", "RESPONSABLES", "OBSERVACIÓN",
            "USUARIO REGISTRO DE TAREA", "USUARIO REGISTRO DE ACTIVIDAD", "ETIQUETAS", "ACTIVIDAD", "INICIO", "FIN",
            "TIEMPO EMPLEADO", "TIEMPO EMPLEADO (SEG.)", "" }, rows[0]);
         Assert.All(HeaderBold(filename, 21), Assert.True);
         // Task dates show a 2-digit year, with no time when they fall at midnight. Activity start
         // and end show a 4-digit year and seconds. 10:02:05 − 09:00:00 = 3725 seconds, shown as
         // 01:02:05. The last cell is empty for a closed activity.
         Assert.Equal(new[] { "Soporte", "Corregir factura", "ACME", "Ventas", "Maria", "Alta", "Pendiente",
            "01/12/26 09:15", "02/12/26", "03/12/26", "10/12/26", "agomez/jperez", "Urgente", "lruiz", "jperez",
            "Bug/Cliente", "Revisar logs", "02/12/2026 09:00:00", "02/12/2026 10:02:05", "01:02:05", "3725", "" }, rows[1]);

         string[] open = rows[2];
         // Columns 1, 5, 11, 14 and 16 hold TAREA, PRIORIDAD, RESPONSABLES, USUARIO REGISTRO DE
         // ACTIVIDAD and ACTIVIDAD. Priority 3 reads Baja.
         Assert.Equal(new[] { "Migrar servidor", "Baja", "agomez", "agomez", "Instalar paquetes" }, new[] { 1, 5, 11, 14, 16 }.Select(col => open[col]));
         // Column 21, the one without a header, marks an activity that has no end.
         Assert.Equal("En actividad", open[21]);
         long seconds = long.Parse(open[20]);
         Assert.InRange(seconds, 3600, 3660);
         DateTime start = DateTime.ParseExact(open[17], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
         // An open activity's end is written as its start plus the seconds counted.
         Assert.Equal(start.AddSeconds(seconds), DateTime.ParseExact(open[18], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
         // For example, 3725 seconds gives (3725 − 3600) / 60 = 2 and 3725 % 60 = 5, so
         // "01:02:05". Hours stay at 01 because the seconds are below 3660.
         Assert.Equal($"01:{(seconds - 3600) / 60:00}:{seconds % 60:00}", open[19]);
      }

      private static string[] Activities(string descripcion, DateTime desde, DateTime hasta)
      {
         new prc_act_reporte_actividades().execute(1, descripcion, "", desde, hasta, out string filename, out string error);
         // Column 16 is ACTIVIDAD.
         return Read(filename).Skip(1).Select(row => row[16]).ToArray();
      }

      [Fact]
      public void DescriptionMatchesTheActivityOrItsTaskAndDatesBoundTheActivity()
      {
         Assert.Equal(new[] { "Instalar paquetes" }, Activities("Instalar", Empty, Empty));
         // "Corregir" matches task 10's title, not any activity's text.
         Assert.Equal(new[] { "Revisar logs" }, Activities("Corregir", Empty, Empty));
         // Activity 1 started on 2026-12-02, before the lower bound, so only the open activity
         // remains.
         Assert.Equal(new[] { "Instalar paquetes" }, Activities("", At("2026-12-03"), Empty));
         Assert.Equal(new[] { "Revisar logs" }, Activities("", Empty, At("2026-12-03")));
      }
   }
}

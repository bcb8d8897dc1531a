/*
 * Seeds the database, runs prc_act_reporte_tareas for board 1, and reads its workbook back. The
 * checks cover the header and row contents, the responsible, description and request-date filters,
 * the error when the output folder is missing, and the run in the background.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using GeneXus.Programs;
using Xunit;

namespace Backend.Tests
{
   public class ReporteTareasTests : DbTest
   {
      public ReporteTareasTests() => Seed();

      private static string[][] Report(string descripcion, string usuario, DateTime desde, DateTime hasta)
      {
         new prc_act_reporte_tareas().execute(1, descripcion, usuario, desde, hasta, out string filename, out string error);
         // The error is checked first, so a failed save shows up as its message rather than as a
         // missing file.
         Assert.Equal("", error);
         return Read(filename);
      }

      private static string[] Tasks(string descripcion, string usuario, DateTime desde, DateTime hasta) =>
         Report(descripcion, usuario, desde, hasta).Skip(1).Select(row => row[1]).ToArray();

      [Fact]
      public void WritesOneRowPerActiveTaskOfTheBoard()
      {
         new prc_act_reporte_tareas().execute(1, "", "", Empty, Empty, out string filename, out string error);

         Assert.Equal("", error);
         Assert.Matches(@"^FORMATOS/Reporte_Tareas_\d{1,4}\.xlsx$", filename);
         string[][] rows = Read(filename);
         // The header and tasks 10 and 20 appear. Task 30 is inactive and task 40 belongs to board
         // 2.
         Assert.Equal(3, rows.Length);
         Assert.Equal(new[] { "TABLERO", "TAREA", "CLIENTE", "AREA SOLICITANTE", "SOLICITANTE", "PRIORIDAD", "ESTADO",
            "FECHA DE REGISTRO", "FECHA DE SOLICITUD", "FECHA DE INICIO", "FECHA LIMITE", "RESPONSABLES", "OBSERVACIÓN",
            "USUARIO REGISTRO", "ETIQUETAS", "" }, rows[0][..16]);
         Assert.All(HeaderBold(filename, 15), Assert.True);
         // Only active tags are listed, joined by "/" as Bug/Cliente, though Cliente was inserted
         // first. Viejo is inactive and is dropped.
         Assert.Equal(new[] { "Soporte", "Corregir factura", "ACME", "Ventas", "Maria", "Alta", "Pendiente",
            "01/12/26 09:15", "02/12/26", "03/12/26", "10/12/26", "agomez/jperez", "Urgente", "lruiz", "Bug/Cliente", "" }, rows[1][..16]);
         // Task 20 has no state, start, limit or tags, so those cells are empty. RESPONSABLES
         // still shows agomez, its registering user.
         Assert.Equal(new[] { "Soporte", "Migrar servidor", "Beta", "TI", "Pedro", "Baja", "",
            "04/12/26 11:00", "05/12/26", "", "", "agomez", "", "agomez", "", "" }, rows[2][..16]);
      }

      [Fact]
      public void ResponsibleFilterKeepsTasksOfAResponsibleOrOfTheRegisteringUser()
      {
         // "jp" is part of jperez, a responsible of task 10.
         Assert.Equal(new[] { "Corregir factura" }, Tasks("", "jp", Empty, Empty));
         // "lru" matches lruiz, who registered task 10.
         Assert.Equal(new[] { "Corregir factura" }, Tasks("", "lru", Empty, Empty));
         // agomez is a responsible of task 10 and registered task 20.
         Assert.Equal(new[] { "Corregir factura", "Migrar servidor" }, Tasks("", "agomez", Empty, Empty));
         Assert.Empty(Tasks("", "zz", Empty, Empty));
         // A filter of spaces only acts as no filter.
         Assert.Equal(new[] { "Corregir factura", "Migrar servidor" }, Tasks("", "  ", Empty, Empty));
      }

      [Fact]
      public void DescriptionAndRequestDateFilters()
      {
         Assert.Equal(new[] { "Migrar servidor" }, Tasks("Migrar", "", Empty, Empty));
         // Trailing spaces in the description are ignored.
         Assert.Equal(new[] { "Corregir factura" }, Tasks("Corregir  ", "", Empty, Empty));
         // "factura" appears only at the end of a title, and it matches no task.
         Assert.Empty(Tasks("factura", "", Empty, Empty));
         // Requests fall on 2026-12-02 10:30 for task 10 and 2026-12-05 for task 20, so a lower
         // bound of 2026-12-03 keeps only task 20.
         Assert.Equal(new[] { "Migrar servidor" }, Tasks("", "", At("2026-12-03"), Empty));
         Assert.Equal(new[] { "Corregir factura" }, Tasks("", "", Empty, At("2026-12-03")));
         // Each bound equals one task's request moment, and both tasks are kept, so the bounds are
         // inclusive.
         Assert.Equal(new[] { "Corregir factura", "Migrar servidor" }, Tasks("", "", At("2026-12-02 10:30"), At("2026-12-05")));
      }

      [Fact]
      public void MissingFolderGivesTheSpreadsheetError()
      {
         // Without FORMATOS the save fails. The file name comes back "" and the message names the
         // path.
         Directory.Delete("FORMATOS");

         new prc_act_reporte_tareas().execute(1, "", "", Empty, Empty, out string filename, out string error);

         Assert.Equal("", filename);
         Assert.Contains("FORMATOS", error);
      }

      [Fact]
      public void SubmitWritesTheReportInTheBackground()
      {
         // The call returns before the file is written, so the test has to wait for it.
         new prc_act_reporte_tareas().executeSubmit(1, "", "", Empty, Empty, out string filename, out string error);

         string[][] rows = null;
         // The loop polls every 100 ms, at most 300 times, which is about 30 seconds.
         for (int tries = 0; rows == null && tries < 300; tries++)
         {
            Thread.Sleep(100);
            try
            {
               // Read throws while the file is missing or still being written, and Single throws
               // unless exactly one file exists. Either case just retries.
               rows = Read(Directory.GetFiles("FORMATOS", "Reporte_Tareas_*.xlsx").Single());
            }
            catch (Exception) { }
         }
         Assert.NotNull(rows);
         Assert.Equal(3, rows.Length);
      }
   }
}

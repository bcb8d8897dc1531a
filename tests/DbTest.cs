using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
   /// <summary>
   /// Each test starts on an empty database (GX_CONNECTION_DEFAULT, from db/start.sh) and in a
   /// folder of its own that holds FORMATOS/, where the reports write.
   /// </summary>
   public abstract class DbTest : IDisposable
   {
      protected static readonly DateTime Empty = DateTime.MinValue;
      protected readonly string Folder = Directory.CreateTempSubdirectory("backend").FullName;
      private readonly string previous = Directory.GetCurrentDirectory();

      protected DbTest()
      {
         Directory.CreateDirectory(Path.Combine(Folder, "FORMATOS"));
         Directory.SetCurrentDirectory(Folder);
         Exec("TRUNCATE USUARIO, TABLERO, ESTADO_TAREA, TAREA, TAREA_RESPONSABLE, TAREA_ACTIVIDAD, TABLERO_ETIQUETA, TAREA_ETIQUETA");
      }

      public void Dispose()
      {
         Directory.SetCurrentDirectory(previous);
         Directory.Delete(Folder, true);
      }

      protected static object Exec(string sql, params object[] values)
      {
         using var conn = new NpgsqlConnection(Environment.GetEnvironmentVariable("GX_CONNECTION_DEFAULT"));
         conn.Open();
         using var cmd = new NpgsqlCommand(sql, conn);
         foreach (object value in values)
            cmd.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
         return cmd.ExecuteScalar();
      }

      protected static void Insert(string table, params object[] values) =>
         Exec($"INSERT INTO {table} VALUES ({string.Join(", ", values.Select((_, i) => "$" + (i + 1)))})", values);

      protected static DateTime DbNow() => (DateTime)Exec("SELECT LOCALTIMESTAMP(0)");

      protected static DateTime At(string moment) => DateTime.Parse(moment);

      /// <summary>
      /// Board 1 "Soporte": task 10 with two responsibles, two active tags and one inactive;
      /// task 20, with no state, responsible nor tag; an inactive task 30. Board 2 has task 40.
      /// Task 10 has a closed activity of 3725 seconds, task 20 an open one that started an hour
      /// ago by the database's clock, and there is an inactive activity.
      /// </summary>
      protected static void Seed()
      {
         Insert("USUARIO", "jperez", "Juan", "Perez", "Soto");
         Insert("USUARIO", "agomez", "Ana", "Gomez", "Rios");
         Insert("TABLERO", 1L, "Soporte");
         Insert("TABLERO", 2L, "Otro");
         Insert("ESTADO_TAREA", 1L, "Pendiente");
         Insert("TAREA", 1L, 10L, "Corregir factura", 1L, "A", (short)1, "ACME", "Ventas", "Maria", "lruiz",
            At("2026-12-01 09:15"), At("2026-12-02 10:30"), At("2026-12-03 08:00"), At("2026-12-10 18:00"), "Urgente");
         Insert("TAREA", 1L, 20L, "Migrar servidor", null, "A", (short)3, "Beta", "TI", "Pedro", "agomez",
            At("2026-12-04 11:00"), At("2026-12-05 00:00"), null, null, "");
         Insert("TAREA", 1L, 30L, "Corregir borrada", 1L, "I", (short)2, "", "", "", "lruiz", null, At("2026-12-02"), null, null, "");
         Insert("TAREA", 2L, 40L, "Corregir otra", 1L, "A", (short)2, "", "", "", "lruiz", null, At("2026-12-02"), null, null, "");
         Insert("TAREA_RESPONSABLE", 1L, 10L, "jperez");
         Insert("TAREA_RESPONSABLE", 1L, 10L, "agomez");
         Insert("TABLERO_ETIQUETA", 1L, 1L, "Bug");
         Insert("TABLERO_ETIQUETA", 1L, 2L, "Cliente");
         Insert("TABLERO_ETIQUETA", 1L, 3L, "Viejo");
         Insert("TAREA_ETIQUETA", 1L, 10L, 2L, "A");
         Insert("TAREA_ETIQUETA", 1L, 10L, 1L, "A");
         Insert("TAREA_ETIQUETA", 1L, 10L, 3L, "I");
         Insert("TAREA_ACTIVIDAD", 1L, 10L, 1L, "Revisar logs", At("2026-12-02 09:00:00"), At("2026-12-02 10:02:05"), "jperez", "A");
         Insert("TAREA_ACTIVIDAD", 1L, 20L, 2L, "Instalar paquetes", DbNow().AddHours(-1), null, "agomez", "A");
         Insert("TAREA_ACTIVIDAD", 1L, 10L, 3L, "Anulada", At("2026-12-02 11:00:00"), At("2026-12-02 12:00:00"), "jperez", "I");
      }

      /// <summary>
      /// The report's rows as their cells show them, 22 columns each, the headers first.
      /// </summary>
      protected static string[][] Read(string path)
      {
         using var workbook = new XLWorkbook(path);
         return workbook.Worksheet(1).RowsUsed()
            .Select(row => Enumerable.Range(1, 22).Select(col => row.Cell(col).GetFormattedString()).ToArray())
            .ToArray();
      }

      protected static bool[] HeaderBold(string path, int columns)
      {
         using var workbook = new XLWorkbook(path);
         return Enumerable.Range(1, columns).Select(col => workbook.Worksheet(1).Cell(1, col).Style.Font.Bold).ToArray();
      }
   }
}

// Does what a caller's page does: runs one procedure with the values given and prints its outputs.
using System;
using System.Globalization;
using GeneXus.Programs;

// An argument past the end reads as "", so optional trailing arguments can be left off.
string Arg( int i ) => (args.Length > i ? args[i] : "");
// Parsing uses the invariant culture, so a moment such as "2026-12-01 10:00" reads the same on any
// machine. An empty argument gives DateTime.MinValue, the empty date; for diferencia the tests
// show an empty end is taken from the database clock.
DateTime Date( int i ) => (Arg( i) == "" ? DateTime.MinValue : DateTime.Parse( Arg( i), CultureInfo.InvariantCulture));

string filename, error;
switch ( Arg( 0) )
{
   case "diferencia" :
      new prc_act_diferencia_tiempo().execute( Date( 1), Date( 2), out long seg);
      Console.WriteLine( seg);
      return 0;
   case "tareas" :
      // TABL_ID is required here, because long.Parse throws on "".
      new prc_act_reporte_tareas().execute( long.Parse( Arg( 1)), Arg( 2), Arg( 3), Date( 4), Date( 5), out filename, out error);
      break;
   case "actividades" :
      new prc_act_reporte_actividades().execute( long.Parse( Arg( 1)), Arg( 2), Arg( 3), Date( 4), Date( 5), out filename, out error);
      break;
   default :
      Console.Error.WriteLine( "usage: diferencia INICIO [FIN] | tareas|actividades TABL_ID [descripcion] [usuario] [desde] [hasta]");
      // Any unknown first argument prints the usage and exits with 2.
      return 2;
}
Console.WriteLine( "Filename: " + filename);
Console.WriteLine( "ErrorMessage: " + error);
return 0;

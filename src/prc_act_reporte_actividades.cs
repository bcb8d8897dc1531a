/*
 * Builds an Excel report of task activities for one board. It opens a workbook under a random name
 * in FORMATOS and writes a bold header row of 21 columns. It then walks a SQL cursor of active
 * activities, filtered by board, optional description prefix and optional date range, and writes
 * one row per activity. For each fetched row, helper routines collect the task's responsible
 * users, apply the optional user-code filter and gather the task's active labels, and another
 * turns elapsed seconds into hh:mm:ss. The helper class at the end supplies the five SQL
 * statements, binds their parameters and copies each fetched column into one-element buffer arrays
 * that the procedure reads as the current row. Callers get back the file path, or an empty path
 * plus the workbook's error text.
 */
using GeneXus;
using System;
using System.Threading;
using System.Web;
using System.Xml.Serialization;
using GeneXus.XMLSerializable;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Office;
namespace GeneXus.Programs {
   /// <summary>
   /// Procedure object whose fields hold the inputs, the current cursor row, the worksheet position
   /// and the lists built per task. Every entry point runs initialize before executePrivate,
   /// because initialize creates the session, the workbook and the data store provider that
   /// executePrivate uses.
   /// </summary>
   public class prc_act_reporte_actividades : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context and loads the data stores. IsMain is
      /// true, so cleanup closes the connections this instance opened.
      /// </summary>
      public prc_act_reporte_actividades( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");;
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested-call constructor: it reuses the caller's context. IsMain is false, so cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public prc_act_reporte_actividades( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the inputs into fields, clears both outputs and runs the report synchronously. A
      /// run that ends without a workbook error returns the generated path and an empty message.
      /// When S111 detects an error, it returns an empty path and the error description instead.
      /// </summary>
      public void execute( long aP0_TABL_ID ,
                           string aP1_TARE_DESCRIPCION ,
                           string aP2_ResUseCod ,
                           DateTime aP3_FechaInicio ,
                           DateTime aP4_FechaFin ,
                           out string aP5_Filename ,
                           out string aP6_ErrorMessage )
      {
         this.AV37TABL_ID = aP0_TABL_ID;
         this.AV36TARE_DESCRIPCION = aP1_TARE_DESCRIPCION;
         this.AV28ResUseCod = aP2_ResUseCod;
         this.AV19FechaInicio = aP3_FechaInicio;
         this.AV18FechaFin = aP4_FechaFin;
         this.AV20Filename = "" ;
         this.AV15ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP5_Filename=this.AV20Filename;
         aP6_ErrorMessage=this.AV15ErrorMessage;
      }

      /// <summary>
      /// Same as execute, except that the error message is the return value and only the file name
      /// comes back through the out parameter. An empty return string means the workbook reported
      /// no error.
      /// </summary>
      public string executeUdp( long aP0_TABL_ID ,
                                string aP1_TARE_DESCRIPCION ,
                                string aP2_ResUseCod ,
                                DateTime aP3_FechaInicio ,
                                DateTime aP4_FechaFin ,
                                out string aP5_Filename )
      {
         execute(aP0_TABL_ID, aP1_TARE_DESCRIPCION, aP2_ResUseCod, aP3_FechaInicio, aP4_FechaFin, out aP5_Filename, out aP6_ErrorMessage);
         return AV15ErrorMessage ;
      }

      /// <summary>
      /// Prepares a fresh instance with the same inputs, copies the submit configuration from this
      /// context into it, initializes it and queues it on the thread pool. The report itself then
      /// runs in the background through executePrivateCatch.
      /// </summary>
      public void executeSubmit( long aP0_TABL_ID ,
                                 string aP1_TARE_DESCRIPCION ,
                                 string aP2_ResUseCod ,
                                 DateTime aP3_FechaInicio ,
                                 DateTime aP4_FechaFin ,
                                 out string aP5_Filename ,
                                 out string aP6_ErrorMessage )
      {
         prc_act_reporte_actividades objprc_act_reporte_actividades;
         objprc_act_reporte_actividades = new prc_act_reporte_actividades();
         objprc_act_reporte_actividades.AV37TABL_ID = aP0_TABL_ID;
         objprc_act_reporte_actividades.AV36TARE_DESCRIPCION = aP1_TARE_DESCRIPCION;
         objprc_act_reporte_actividades.AV28ResUseCod = aP2_ResUseCod;
         objprc_act_reporte_actividades.AV19FechaInicio = aP3_FechaInicio;
         objprc_act_reporte_actividades.AV18FechaFin = aP4_FechaFin;
         objprc_act_reporte_actividades.AV20Filename = "" ;
         objprc_act_reporte_actividades.AV15ErrorMessage = "" ;
         objprc_act_reporte_actividades.context.SetSubmitInitialConfig(context);
         objprc_act_reporte_actividades.initialize();
         // The queued instance is passed as the state object, which executePrivateCatch casts back
         // to run executePrivate on it.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_reporte_actividades);
         aP5_Filename=this.AV20Filename;
         aP6_ErrorMessage=this.AV15ErrorMessage;
      }

      /// <summary>
      /// Thread-pool entry point for executeSubmit. Any exception from the background run is
      /// written to the event log under "Design" and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_act_reporte_actividades)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Main flow: open the workbook and check it, write the header, loop over cursor 0 writing
      /// one row per kept activity, close the cursor, save, check again and close. Every exit path
      /// goes through cleanup.
      /// </summary>
      void executePrivate( )
      {
         AV8ActSupUseCod = AV35WEBSESSION.Get("SES_CODIGO_USUARIO");
         // The random factor is scaled by 10000 and truncated to an int, for example 0.4237 gives
         // 4237. That value becomes part of the output file name.
         AV27Random = (int)(NumberUtil.Random( )*10000);
         // Str with 8 digits and 0 decimals, then Trim, gives the plain digits, so 4237 yields
         // "FORMATOS/Reporte_Actividad_4237.xlsx".
         AV20Filename = "FORMATOS/Reporte_Actividad_" + StringUtil.Trim( StringUtil.Str( (decimal)(AV27Random), 8, 0)) + ".xlsx";
         // Opening is checked right away by S111. If ErrCode is nonzero, the path is cleared, the
         // message is set and the method leaves before any cell is written.
         AV16ExcelDocument.Open(AV20Filename);
         /* Execute user subroutine: 'CHECK ERROR' */
         S111 ();
         // returnInSub is set only by S111, so this exit happens only on a workbook error. In that
         // case the outputs already hold the empty path and the error text.
         if ( returnInSub )
         {
            this.cleanup();
            return;
         }
         // Empties the opened workbook before the header is written, so only rows written by this
         // run are saved.
         AV16ExcelDocument.Clear();
         // The header sits in row 1. Every column below is AV21FirstColumn plus an offset from 0
         // to 20, so the whole table moves if this base changes. For example, offset 19 ("TIEMPO
         // EMPLEADO") lands in column 20.
         AV12CellRow = 1;
         AV21FirstColumn = 1;
         // Each header cell is set bold before its text is written. Data rows reuse the same
         // offsets, so a header and its data must keep matching offsets.
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn, 1, 1).Text = "TABLERO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+1, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+1, 1, 1).Text = "TAREA";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+2, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+2, 1, 1).Text = "CLIENTE";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+3, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+3, 1, 1).Text = "AREA SOLICITANTE";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+4, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+4, 1, 1).Text = "SOLICITANTE";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+5, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+5, 1, 1).Text = "PRIORIDAD";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+6, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+6, 1, 1).Text = "ESTADO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+7, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+7, 1, 1).Text = "FECHA DE REGISTRO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+8, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+8, 1, 1).Text = "FECHA DE SOLICITUD";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+9, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+9, 1, 1).Text = "FECHA DE INICIO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+10, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+10, 1, 1).Text = "FECHA LIMITE";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+11, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+11, 1, 1).Text = "RESPONSABLES";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+12, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+12, 1, 1).Text = "OBSERVACIÓN";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+13, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+13, 1, 1).Text = "USUARIO REGISTRO DE TAREA";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Text = "USUARIO REGISTRO DE ACTIVIDAD";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+15, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+15, 1, 1).Text = "ETIQUETAS";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+16, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+16, 1, 1).Text = "ACTIVIDAD";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+17, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+17, 1, 1).Text = "INICIO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+18, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+18, 1, 1).Text = "FIN";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+19, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+19, 1, 1).Text = "TIEMPO EMPLEADO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+20, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+20, 1, 1).Text = "TIEMPO EMPLEADO (SEG.)";
         AV29USECOD = AV35WEBSESSION.Get("SES_CODIGO_USUARIO");
         // Starts as "keep the row"; S121 recomputes it for every fetched activity anyway.
         AV13CodError = 0;
         /* Using cursor P003Y2 */
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV36TARE_DESCRIPCION ,
                                              AV19FechaInicio ,
                                              AV18FechaFin ,
                                              A598TARE_DESCRIPCION ,
                                              A582TARE_ACT_DESCRIPCION ,
                                              A132TARE_ACT_HRA_INI ,
                                              A134TARE_ACT_HRA_FIN ,
                                              A131TARE_ACT_USUARIO ,
                                              A127TARE_EST_REG ,
                                              AV37TABL_ID ,
                                              A71TABL_ID ,
                                              A133TARE_ACT_EST_REG } ,
                                              new int[]{
                                              7, 8, 8, 7, 10, 7, 10, 8, 10, 8, 10, 7, 10, 7, 10, 4, 4, 7, 10
                                              }
         });
         // Turns the description into a prefix pattern. Trailing spaces are trimmed first, so
         // "Informe  " becomes "Informe%", which matches descriptions starting with "Informe".
         lV36TARE_DESCRIPCION = StringUtil.Concat( StringUtil.RTrim( AV36TARE_DESCRIPCION), "%", "");
         // Parameter order must match setParameters case 0. The pattern is passed twice because
         // the SQL has two LIKE placeholders, one for the task description and one for the
         // activity description.
         pr_default.execute(0, new Object[] {AV37TABL_ID, lV36TARE_DESCRIPCION, lV36TARE_DESCRIPCION, AV19FechaInicio, AV18FechaFin});
         // Status 101 means the cursor has no more rows; readNext at the end of the loop body
         // advances it.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The provider refills the one-element buffer arrays on each fetch, so their values
            // are copied into the row fields before the sub-cursors run.
            A123TARE_ESTADO = P003Y2_A123TARE_ESTADO[0];
            n123TARE_ESTADO = P003Y2_n123TARE_ESTADO[0];
            A127TARE_EST_REG = P003Y2_A127TARE_EST_REG[0];
            n127TARE_EST_REG = P003Y2_n127TARE_EST_REG[0];
            A133TARE_ACT_EST_REG = P003Y2_A133TARE_ACT_EST_REG[0];
            n133TARE_ACT_EST_REG = P003Y2_n133TARE_ACT_EST_REG[0];
            A131TARE_ACT_USUARIO = P003Y2_A131TARE_ACT_USUARIO[0];
            n131TARE_ACT_USUARIO = P003Y2_n131TARE_ACT_USUARIO[0];
            A134TARE_ACT_HRA_FIN = P003Y2_A134TARE_ACT_HRA_FIN[0];
            n134TARE_ACT_HRA_FIN = P003Y2_n134TARE_ACT_HRA_FIN[0];
            A132TARE_ACT_HRA_INI = P003Y2_A132TARE_ACT_HRA_INI[0];
            n132TARE_ACT_HRA_INI = P003Y2_n132TARE_ACT_HRA_INI[0];
            A582TARE_ACT_DESCRIPCION = P003Y2_A582TARE_ACT_DESCRIPCION[0];
            n582TARE_ACT_DESCRIPCION = P003Y2_n582TARE_ACT_DESCRIPCION[0];
            A598TARE_DESCRIPCION = P003Y2_A598TARE_DESCRIPCION[0];
            n598TARE_DESCRIPCION = P003Y2_n598TARE_DESCRIPCION[0];
            A71TABL_ID = P003Y2_A71TABL_ID[0];
            A130TARE_ACT_ID = P003Y2_A130TARE_ACT_ID[0];
            A124TARE_USUARIO_REG = P003Y2_A124TARE_USUARIO_REG[0];
            n124TARE_USUARIO_REG = P003Y2_n124TARE_USUARIO_REG[0];
            A122TARE_ID = P003Y2_A122TARE_ID[0];
            A609TARE_PRIORIDAD = P003Y2_A609TARE_PRIORIDAD[0];
            n609TARE_PRIORIDAD = P003Y2_n609TARE_PRIORIDAD[0];
            A556TABL_NOMBRE = P003Y2_A556TABL_NOMBRE[0];
            n556TABL_NOMBRE = P003Y2_n556TABL_NOMBRE[0];
            A593TARE_CLIENTE = P003Y2_A593TARE_CLIENTE[0];
            n593TARE_CLIENTE = P003Y2_n593TARE_CLIENTE[0];
            A592TARE_AREA_SOLICITANTE = P003Y2_A592TARE_AREA_SOLICITANTE[0];
            n592TARE_AREA_SOLICITANTE = P003Y2_n592TARE_AREA_SOLICITANTE[0];
            A627TARE_SOLICITADO = P003Y2_A627TARE_SOLICITADO[0];
            n627TARE_SOLICITADO = P003Y2_n627TARE_SOLICITADO[0];
            A599TARE_EST_NOMBRE = P003Y2_A599TARE_EST_NOMBRE[0];
            n599TARE_EST_NOMBRE = P003Y2_n599TARE_EST_NOMBRE[0];
            A126TARE_FECHA_REG = P003Y2_A126TARE_FECHA_REG[0];
            n126TARE_FECHA_REG = P003Y2_n126TARE_FECHA_REG[0];
            A128TARE_FECHA_SOL = P003Y2_A128TARE_FECHA_SOL[0];
            n128TARE_FECHA_SOL = P003Y2_n128TARE_FECHA_SOL[0];
            A605TARE_FECHA_INICIO = P003Y2_A605TARE_FECHA_INICIO[0];
            n605TARE_FECHA_INICIO = P003Y2_n605TARE_FECHA_INICIO[0];
            A606TARE_FECHA_VEN = P003Y2_A606TARE_FECHA_VEN[0];
            n606TARE_FECHA_VEN = P003Y2_n606TARE_FECHA_VEN[0];
            A608TARE_OBSERVACION = P003Y2_A608TARE_OBSERVACION[0];
            n608TARE_OBSERVACION = P003Y2_n608TARE_OBSERVACION[0];
            // Both values must be set before the subroutines run. AV38VAR_TARE_ID is the task key
            // for cursors 1 to 4, and AV40TARE_USUARIO_REG is the fallback S131 uses when the task
            // has no responsible users.
            AV40TARE_USUARIO_REG = A124TARE_USUARIO_REG;
            AV38VAR_TARE_ID = A122TARE_ID;
            /* Execute user subroutine: 'RESPONSABLES' */
            S131 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               this.cleanup();
               return;
            }
            /* Execute user subroutine: 'ASSIGN USERECOD' */
            S121 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               this.cleanup();
               return;
            }
            /* Execute user subroutine: 'ETIQUETA' */
            S141 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               this.cleanup();
               return;
            }
            // A row is written only when S121 left AV13CodError at 0, meaning no user filter was
            // given or the filter matched. A skipped activity does not advance AV12CellRow, so the
            // sheet has no blank gaps.
            if ( AV13CodError == 0 )
            {
               // Moves down one row before writing, so the first activity lands in row 2, directly
               // under the header.
               AV12CellRow = AV12CellRow+1;
               AV34VAR_CActPrio = A609TARE_PRIORIDAD;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn, 1, 1).Text = A556TABL_NOMBRE;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+1, 1, 1).Text = A598TARE_DESCRIPCION;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+2, 1, 1).Text = A593TARE_CLIENTE;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+3, 1, 1).Text = A592TARE_AREA_SOLICITANTE;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+4, 1, 1).Text = A627TARE_SOLICITADO;
               // The stored priority number is turned into display text through gxdomaincactprio
               // before it is written.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+5, 1, 1).Text = gxdomaincactprio.getDescription(context,AV34VAR_CActPrio);
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+6, 1, 1).Text = A599TARE_EST_NOMBRE;
               // The date format is set again before each date cell, each time with the same
               // arguments.
               AV16ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
               // The registration date keeps its time part, while the next three date columns go
               // through ResetTime so that only the date remains.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+7, 1, 1).Date = A126TARE_FECHA_REG;
               AV16ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+8, 1, 1).Date = DateTimeUtil.ResetTime( A128TARE_FECHA_SOL ) ;
               AV16ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+9, 1, 1).Date = DateTimeUtil.ResetTime( A605TARE_FECHA_INICIO ) ;
               AV16ExcelDocument.SetDateFormat(context, 8, 5, 0, 3, "/", ":", " ");
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+10, 1, 1).Date = DateTimeUtil.ResetTime( A606TARE_FECHA_VEN ) ;
               // Holds the "/"-joined responsible users from S131, or the registering user when
               // the task has none.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+11, 1, 1).Text = AV39List_TARE_RESP_USUARIO;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+12, 1, 1).Text = A608TARE_OBSERVACION;
               // S121's cursor 2 may reload A124TARE_USUARIO_REG, but it reads the same board and
               // task row, so the value written here is unchanged.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+13, 1, 1).Text = A124TARE_USUARIO_REG;
               // The activity's user cell is the only bold cell in a data row.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Bold = 1;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Text = A131TARE_ACT_USUARIO;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+15, 1, 1).Text = AV41List_ETIQUETA;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+16, 1, 1).Text = A582TARE_ACT_DESCRIPCION;
               // The start time is kept in its own variable because it is both written here and
               // passed to the duration calculation below.
               AV47TARE_ACT_HRA_INI = A132TARE_ACT_HRA_INI;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+17, 1, 1).Text = context.localUtil.TToC( AV47TARE_ACT_HRA_INI, 10, 8, 0, 3, "/", ":", " ");
               // A missing end time (MinValue) marks an activity that is still running. Its end
               // becomes the server's current time, so the duration runs up to now. "En actividad"
               // is written at offset 21, one column past the last header.
               if ( (DateTime.MinValue==A134TARE_ACT_HRA_FIN) )
               {
                  AV43TARE_ACT_HRA_FIN = DateTimeUtil.ServerNow( context, pr_default);
                  AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+21, 1, 1).Text = "En actividad";
               }
               else
               {
                  AV43TARE_ACT_HRA_FIN = A134TARE_ACT_HRA_FIN;
               }
               // For a running activity, this cell shows the current server time rather than a
               // stored end.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+18, 1, 1).Text = context.localUtil.TToC( AV43TARE_ACT_HRA_FIN, 10, 8, 0, 3, "/", ":", " ");
               // prc_act_diferencia_tiempo returns the elapsed time between start and end in
               // AV42TiempoEmpleado. S151 and the raw column treat that value as seconds.
               new prc_act_diferencia_tiempo(context ).execute(  AV47TARE_ACT_HRA_INI,  AV43TARE_ACT_HRA_FIN, out  AV42TiempoEmpleado) ;
               /* Execute user subroutine: 'TIEMPO' */
               S151 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  this.cleanup();
                  return;
               }
               // hh:mm:ss text built by S151 from the same value that the next cell shows as raw
               // seconds.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+19, 1, 1).Text = AV44TIEMPO;
               // Raw seconds, formatted with Str(…,10,0) and trimmed, for example 3725 is written
               // as "3725".
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+20, 1, 1).Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV42TiempoEmpleado), 10, 0));
            }
            // Advances cursor 0 after the row is handled, whether or not it was written.
            pr_default.readNext(0);
         }
         // Cursor 0 is closed before saving; the early-exit paths inside the loop also close it
         // before cleanup.
         pr_default.close(0);
         // Saving is followed by the same S111 check as opening, so a failed save also clears the
         // returned path and sets the error message.
         AV16ExcelDocument.Save();
         /* Execute user subroutine: 'CHECK ERROR' */
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            return;
         }
         // The workbook is closed here only on the success path; on errors, S111 has already
         // closed it.
         AV16ExcelDocument.Close();
         this.cleanup();
      }

      /// <summary>
      /// Checks the workbook's error state after Open and after Save. On a nonzero ErrCode, it
      /// clears the file name, copies the error description into the message, closes the workbook
      /// and raises returnInSub so the caller stops.
      /// </summary>
      protected void S111( )
      {
         /* 'CHECK ERROR' Routine */
         if ( AV16ExcelDocument.ErrCode != 0 )
         {
            AV20Filename = "";
            AV15ErrorMessage = AV16ExcelDocument.ErrDescription;
            AV16ExcelDocument.Close();
            returnInSub = true;
            return;
         }
      }

      /// <summary>
      /// Decides whether the current activity's task passes the optional user filter. With a user
      /// code given, AV13CodError starts at 1 (exclude) and drops to 0 if a responsible user or the
      /// task's registering user starts with that code. For example, with filter "jp", a task whose
      /// responsible user is "jperez" is kept.
      /// </summary>
      protected void S121( )
      {
         /* 'ASSIGN USERECOD' Routine */
         AV13CodError = 0;
         // A blank filter skips both queries, so AV13CodError stays 0 and every activity is kept.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28ResUseCod)) )
         {
            AV13CodError = 1;
            // Same prefix rule as the description filter: trailing spaces are trimmed and "%" is
            // appended.
            lV28ResUseCod = StringUtil.Concat( StringUtil.RTrim( AV28ResUseCod), "%", "");
            /* Using cursor P003Y3 */
            pr_default.execute(1, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID, lV28ResUseCod});
            // Any responsible user of this task matching the prefix clears the exclusion. The loop
            // reads every match, but one is enough.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A626TARE_RESP_NOM_COM = P003Y3_A626TARE_RESP_NOM_COM[0];
               A129TARE_RESP_USUARIO = P003Y3_A129TARE_RESP_USUARIO[0];
               A122TARE_ID = P003Y3_A122TARE_ID[0];
               A71TABL_ID = P003Y3_A71TABL_ID[0];
               A625TARE_RESP_NOMBRE = P003Y3_A625TARE_RESP_NOMBRE[0];
               n625TARE_RESP_NOMBRE = P003Y3_n625TARE_RESP_NOMBRE[0];
               A621TARE_RESP_APE_PAT = P003Y3_A621TARE_RESP_APE_PAT[0];
               n621TARE_RESP_APE_PAT = P003Y3_n621TARE_RESP_APE_PAT[0];
               A620TARE_RESP_APE_MAT = P003Y3_A620TARE_RESP_APE_MAT[0];
               n620TARE_RESP_APE_MAT = P003Y3_n620TARE_RESP_APE_MAT[0];
               AV13CodError = 0;
               pr_default.readNext(1);
            }
            pr_default.close(1);
            // Only when no responsible user matched, the task's registering user is checked with
            // the same pattern through cursor 2.
            if ( AV13CodError == 1 )
            {
               lV28ResUseCod = StringUtil.Concat( StringUtil.RTrim( AV28ResUseCod), "%", "");
               /* Using cursor P003Y4 */
               pr_default.execute(2, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID, lV28ResUseCod});
               // The loop breaks after the first row, since a single match is enough to keep the
               // task.
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A636TARE_USUARIO_NOMCOM = P003Y4_A636TARE_USUARIO_NOMCOM[0];
                  n636TARE_USUARIO_NOMCOM = P003Y4_n636TARE_USUARIO_NOMCOM[0];
                  A124TARE_USUARIO_REG = P003Y4_A124TARE_USUARIO_REG[0];
                  n124TARE_USUARIO_REG = P003Y4_n124TARE_USUARIO_REG[0];
                  A122TARE_ID = P003Y4_A122TARE_ID[0];
                  A71TABL_ID = P003Y4_A71TABL_ID[0];
                  AV13CodError = 0;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  break;
               }
               pr_default.close(2);
            }
         }
      }

      /// <summary>
      /// Builds the "/"-joined list of responsible user codes for the current task, in the cursor's
      /// order by user code. If the task has none, it falls back to the registering user in
      /// AV40TARE_USUARIO_REG.
      /// </summary>
      protected void S131( )
      {
         /* 'RESPONSABLES' Routine */
         AV39List_TARE_RESP_USUARIO = "";
         /* Using cursor P003Y5 */
         pr_default.execute(3, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID});
         while ( (pr_default.getStatus(3) != 101) )
         {
            A122TARE_ID = P003Y5_A122TARE_ID[0];
            A71TABL_ID = P003Y5_A71TABL_ID[0];
            A129TARE_RESP_USUARIO = P003Y5_A129TARE_RESP_USUARIO[0];
            // The first code goes in without a separator.
            if ( StringUtil.StrCmp(AV39List_TARE_RESP_USUARIO, "") == 0 )
            {
               AV39List_TARE_RESP_USUARIO = A129TARE_RESP_USUARIO;
            }
            else
            {
               // Later codes are appended after "/", so the users "ana" and "luis" give
               // "ana/luis".
               AV39List_TARE_RESP_USUARIO = AV39List_TARE_RESP_USUARIO + "/" + A129TARE_RESP_USUARIO;
            }
            pr_default.readNext(3);
         }
         pr_default.close(3);
         // An empty list means the task has no responsible rows, so the registering user is shown
         // instead.
         if ( StringUtil.StrCmp(AV39List_TARE_RESP_USUARIO, "") == 0 )
         {
            AV39List_TARE_RESP_USUARIO = AV40TARE_USUARIO_REG;
         }
      }

      /// <summary>
      /// Builds the "/"-joined names of the task's active labels (TABL_ETI_TAR_EST = 'A'), ordered
      /// by label id. A task with no active labels leaves an empty string.
      /// </summary>
      protected void S141( )
      {
         /* 'ETIQUETA' Routine */
         AV41List_ETIQUETA = "";
         /* Using cursor P003Y6 */
         pr_default.execute(4, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID});
         while ( (pr_default.getStatus(4) != 101) )
         {
            A136TABL_ETI_TAR_EST = P003Y6_A136TABL_ETI_TAR_EST[0];
            n136TABL_ETI_TAR_EST = P003Y6_n136TABL_ETI_TAR_EST[0];
            A122TARE_ID = P003Y6_A122TARE_ID[0];
            A71TABL_ID = P003Y6_A71TABL_ID[0];
            A135TABL_ETI_TAR_ID = P003Y6_A135TABL_ETI_TAR_ID[0];
            A549TABL_ETI_TAR_NOM = P003Y6_A549TABL_ETI_TAR_NOM[0];
            n549TABL_ETI_TAR_NOM = P003Y6_n549TABL_ETI_TAR_NOM[0];
            // Same joining rule as S131, so the labels "Urgente" and "Web" give "Urgente/Web".
            if ( StringUtil.StrCmp(AV41List_ETIQUETA, "") == 0 )
            {
               AV41List_ETIQUETA = A549TABL_ETI_TAR_NOM;
            }
            else
            {
               AV41List_ETIQUETA = AV41List_ETIQUETA + "/" + A549TABL_ETI_TAR_NOM;
            }
            pr_default.readNext(4);
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Splits AV42TiempoEmpleado, taken as seconds, into hours, minutes and seconds, then formats
      /// them as hh:mm:ss.
      /// </summary>
      protected void S151( )
      {
         /* 'TIEMPO' Routine */
         AV45HORAS = (long)(NumberUtil.Int( (long)(DecimalUtil.DoubleToDec(AV42TiempoEmpleado)/ 3600)));
         // Minutes come from the remainder after whole hours: 3725 % 3600 = 125, and 125 / 60
         // truncates to 2.
         AV46MINUTOS = (short)(NumberUtil.Int( (long)(DecimalUtil.DoubleToDec(AV42TiempoEmpleado%3600)/ 60)));
         // Seconds are the remainder of a division by 60: 3725 % 60 = 5.
         AV48SEGUNDOS = (short)(AV42TiempoEmpleado%60);
         // Each part below 10 gets a leading zero and a zero part becomes "00", so 3725 gives
         // "01:02:05". Hours of 100 or more are written in full, with no cap.
         AV44TIEMPO = (AV45HORAS<10 ? (AV45HORAS==0 ? "00" : "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV45HORAS), 10, 0))) : StringUtil.Trim( StringUtil.Str( (decimal)(AV45HORAS), 10, 0))) + ":" + (AV46MINUTOS<10 ? (AV46MINUTOS==0 ? "00" : "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV46MINUTOS), 4, 0))) : StringUtil.Trim( StringUtil.Str( (decimal)(AV46MINUTOS), 4, 0))) + ":" + (AV48SEGUNDOS<10 ? (AV48SEGUNDOS==0 ? "00" : "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV48SEGUNDOS), 4, 0))) : StringUtil.Trim( StringUtil.Str( (decimal)(AV48SEGUNDOS), 4, 0)));
      }

      /// <summary>
      /// Runs CloseOpenCursors, closes the connections only when this instance owns its context,
      /// then ends the procedure through exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Prepares all state for one run and must be called before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         AV8ActSupUseCod = "";
         // The session is where executePrivate reads the user code it stores.
         AV35WEBSESSION = context.GetSession();
         // A fresh workbook object; executePrivate binds it to the generated file through Open.
         AV16ExcelDocument = new ExcelDocumentI();
         AV29USECOD = "";
         lV36TARE_DESCRIPCION = "";
         A598TARE_DESCRIPCION = "";
         A582TARE_ACT_DESCRIPCION = "";
         A132TARE_ACT_HRA_INI = DateTime.MinValue;
         A134TARE_ACT_HRA_FIN = DateTime.MinValue;
         A131TARE_ACT_USUARIO = "";
         A127TARE_EST_REG = "";
         A133TARE_ACT_EST_REG = "";
         // Every cursor buffer is a one-element array that getResults overwrites at index 0 on
         // each fetch. The matching bool arrays record whether that column was NULL.
         P003Y2_A123TARE_ESTADO = new long[1] ;
         P003Y2_n123TARE_ESTADO = new bool[] {false} ;
         P003Y2_A127TARE_EST_REG = new string[] {""} ;
         P003Y2_n127TARE_EST_REG = new bool[] {false} ;
         P003Y2_A133TARE_ACT_EST_REG = new string[] {""} ;
         P003Y2_n133TARE_ACT_EST_REG = new bool[] {false} ;
         P003Y2_A131TARE_ACT_USUARIO = new string[] {""} ;
         P003Y2_n131TARE_ACT_USUARIO = new bool[] {false} ;
         P003Y2_A134TARE_ACT_HRA_FIN = new DateTime[] {DateTime.MinValue} ;
         P003Y2_n134TARE_ACT_HRA_FIN = new bool[] {false} ;
         P003Y2_A132TARE_ACT_HRA_INI = new DateTime[] {DateTime.MinValue} ;
         P003Y2_n132TARE_ACT_HRA_INI = new bool[] {false} ;
         P003Y2_A582TARE_ACT_DESCRIPCION = new string[] {""} ;
         P003Y2_n582TARE_ACT_DESCRIPCION = new bool[] {false} ;
         P003Y2_A598TARE_DESCRIPCION = new string[] {""} ;
         P003Y2_n598TARE_DESCRIPCION = new bool[] {false} ;
         P003Y2_A71TABL_ID = new long[1] ;
         P003Y2_A130TARE_ACT_ID = new long[1] ;
         P003Y2_A124TARE_USUARIO_REG = new string[] {""} ;
         P003Y2_n124TARE_USUARIO_REG = new bool[] {false} ;
         P003Y2_A122TARE_ID = new long[1] ;
         P003Y2_A609TARE_PRIORIDAD = new short[1] ;
         P003Y2_n609TARE_PRIORIDAD = new bool[] {false} ;
         P003Y2_A556TABL_NOMBRE = new string[] {""} ;
         P003Y2_n556TABL_NOMBRE = new bool[] {false} ;
         P003Y2_A593TARE_CLIENTE = new string[] {""} ;
         P003Y2_n593TARE_CLIENTE = new bool[] {false} ;
         P003Y2_A592TARE_AREA_SOLICITANTE = new string[] {""} ;
         P003Y2_n592TARE_AREA_SOLICITANTE = new bool[] {false} ;
         P003Y2_A627TARE_SOLICITADO = new string[] {""} ;
         P003Y2_n627TARE_SOLICITADO = new bool[] {false} ;
         P003Y2_A599TARE_EST_NOMBRE = new string[] {""} ;
         P003Y2_n599TARE_EST_NOMBRE = new bool[] {false} ;
         P003Y2_A126TARE_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
         P003Y2_n126TARE_FECHA_REG = new bool[] {false} ;
         P003Y2_A128TARE_FECHA_SOL = new DateTime[] {DateTime.MinValue} ;
         P003Y2_n128TARE_FECHA_SOL = new bool[] {false} ;
         P003Y2_A605TARE_FECHA_INICIO = new DateTime[] {DateTime.MinValue} ;
         P003Y2_n605TARE_FECHA_INICIO = new bool[] {false} ;
         P003Y2_A606TARE_FECHA_VEN = new DateTime[] {DateTime.MinValue} ;
         P003Y2_n606TARE_FECHA_VEN = new bool[] {false} ;
         P003Y2_A608TARE_OBSERVACION = new string[] {""} ;
         P003Y2_n608TARE_OBSERVACION = new bool[] {false} ;
         A124TARE_USUARIO_REG = "";
         A556TABL_NOMBRE = "";
         A593TARE_CLIENTE = "";
         A592TARE_AREA_SOLICITANTE = "";
         A627TARE_SOLICITADO = "";
         A599TARE_EST_NOMBRE = "";
         A126TARE_FECHA_REG = DateTime.MinValue;
         A128TARE_FECHA_SOL = DateTime.MinValue;
         A605TARE_FECHA_INICIO = DateTime.MinValue;
         A606TARE_FECHA_VEN = DateTime.MinValue;
         A608TARE_OBSERVACION = "";
         AV40TARE_USUARIO_REG = "";
         AV39List_TARE_RESP_USUARIO = "";
         AV41List_ETIQUETA = "";
         AV47TARE_ACT_HRA_INI = DateTime.MinValue;
         AV43TARE_ACT_HRA_FIN = DateTime.MinValue;
         AV44TIEMPO = "";
         lV28ResUseCod = "";
         P003Y3_A626TARE_RESP_NOM_COM = new string[] {""} ;
         P003Y3_A129TARE_RESP_USUARIO = new string[] {""} ;
         P003Y3_A122TARE_ID = new long[1] ;
         P003Y3_A71TABL_ID = new long[1] ;
         P003Y3_A625TARE_RESP_NOMBRE = new string[] {""} ;
         P003Y3_n625TARE_RESP_NOMBRE = new bool[] {false} ;
         P003Y3_A621TARE_RESP_APE_PAT = new string[] {""} ;
         P003Y3_n621TARE_RESP_APE_PAT = new bool[] {false} ;
         P003Y3_A620TARE_RESP_APE_MAT = new string[] {""} ;
         P003Y3_n620TARE_RESP_APE_MAT = new bool[] {false} ;
         A626TARE_RESP_NOM_COM = "";
         A129TARE_RESP_USUARIO = "";
         A625TARE_RESP_NOMBRE = "";
         A621TARE_RESP_APE_PAT = "";
         A620TARE_RESP_APE_MAT = "";
         P003Y4_A636TARE_USUARIO_NOMCOM = new string[] {""} ;
         P003Y4_n636TARE_USUARIO_NOMCOM = new bool[] {false} ;
         P003Y4_A124TARE_USUARIO_REG = new string[] {""} ;
         P003Y4_n124TARE_USUARIO_REG = new bool[] {false} ;
         P003Y4_A122TARE_ID = new long[1] ;
         P003Y4_A71TABL_ID = new long[1] ;
         A636TARE_USUARIO_NOMCOM = "";
         P003Y5_A122TARE_ID = new long[1] ;
         P003Y5_A71TABL_ID = new long[1] ;
         P003Y5_A129TARE_RESP_USUARIO = new string[] {""} ;
         P003Y6_A136TABL_ETI_TAR_EST = new string[] {""} ;
         P003Y6_n136TABL_ETI_TAR_EST = new bool[] {false} ;
         P003Y6_A122TARE_ID = new long[1] ;
         P003Y6_A71TABL_ID = new long[1] ;
         P003Y6_A135TABL_ETI_TAR_ID = new long[1] ;
         P003Y6_A549TABL_ETI_TAR_NOM = new string[] {""} ;
         P003Y6_n549TABL_ETI_TAR_NOM = new bool[] {false} ;
         A136TABL_ETI_TAR_EST = "";
         A549TABL_ETI_TAR_NOM = "";
         // The provider receives the helper class and one buffer list per cursor, in cursor order
         // 0 to 4. Within each list, the order must match the buf indexes used in getResults, or
         // fetched columns land in the wrong fields.
         pr_default = new DataStoreProvider(context, new prc_act_reporte_actividades__default(),
            new Object[][] {
                new Object[] {
               P003Y2_A123TARE_ESTADO, P003Y2_n123TARE_ESTADO, P003Y2_A127TARE_EST_REG, P003Y2_n127TARE_EST_REG, P003Y2_A133TARE_ACT_EST_REG, P003Y2_n133TARE_ACT_EST_REG, P003Y2_A131TARE_ACT_USUARIO, P003Y2_n131TARE_ACT_USUARIO, P003Y2_A134TARE_ACT_HRA_FIN, P003Y2_n134TARE_ACT_HRA_FIN,
               P003Y2_A132TARE_ACT_HRA_INI, P003Y2_n132TARE_ACT_HRA_INI, P003Y2_A582TARE_ACT_DESCRIPCION, P003Y2_n582TARE_ACT_DESCRIPCION, P003Y2_A598TARE_DESCRIPCION, P003Y2_n598TARE_DESCRIPCION, P003Y2_A71TABL_ID, P003Y2_A130TARE_ACT_ID, P003Y2_A124TARE_USUARIO_REG, P003Y2_n124TARE_USUARIO_REG,
               P003Y2_A122TARE_ID, P003Y2_A609TARE_PRIORIDAD, P003Y2_n609TARE_PRIORIDAD, P003Y2_A556TABL_NOMBRE, P003Y2_n556TABL_NOMBRE, P003Y2_A593TARE_CLIENTE, P003Y2_n593TARE_CLIENTE, P003Y2_A592TARE_AREA_SOLICITANTE, P003Y2_n592TARE_AREA_SOLICITANTE, P003Y2_A627TARE_SOLICITADO,
               P003Y2_n627TARE_SOLICITADO, P003Y2_A599TARE_EST_NOMBRE, P003Y2_n599TARE_EST_NOMBRE, P003Y2_A126TARE_FECHA_REG, P003Y2_n126TARE_FECHA_REG, P003Y2_A128TARE_FECHA_SOL, P003Y2_n128TARE_FECHA_SOL, P003Y2_A605TARE_FECHA_INICIO, P003Y2_n605TARE_FECHA_INICIO, P003Y2_A606TARE_FECHA_VEN,
               P003Y2_n606TARE_FECHA_VEN, P003Y2_A608TARE_OBSERVACION, P003Y2_n608TARE_OBSERVACION
               }
               , new Object[] {
               P003Y3_A626TARE_RESP_NOM_COM, P003Y3_A129TARE_RESP_USUARIO, P003Y3_A122TARE_ID, P003Y3_A71TABL_ID, P003Y3_A625TARE_RESP_NOMBRE, P003Y3_n625TARE_RESP_NOMBRE, P003Y3_A621TARE_RESP_APE_PAT, P003Y3_n621TARE_RESP_APE_PAT, P003Y3_A620TARE_RESP_APE_MAT, P003Y3_n620TARE_RESP_APE_MAT
               }
               , new Object[] {
               P003Y4_A636TARE_USUARIO_NOMCOM, P003Y4_n636TARE_USUARIO_NOMCOM, P003Y4_A124TARE_USUARIO_REG, P003Y4_n124TARE_USUARIO_REG, P003Y4_A122TARE_ID, P003Y4_A71TABL_ID
               }
               , new Object[] {
               P003Y5_A122TARE_ID, P003Y5_A71TABL_ID, P003Y5_A129TARE_RESP_USUARIO
               }
               , new Object[] {
               P003Y6_A136TABL_ETI_TAR_EST, P003Y6_n136TABL_ETI_TAR_EST, P003Y6_A122TARE_ID, P003Y6_A71TABL_ID, P003Y6_A135TABL_ETI_TAR_ID, P003Y6_A549TABL_ETI_TAR_NOM, P003Y6_n549TABL_ETI_TAR_NOM
               }
            }
         );
         // Clears the context's error code before the run starts.
         context.Gx_err = 0;
      }

      private short A609TARE_PRIORIDAD ;
      private short AV34VAR_CActPrio ;
      private short AV46MINUTOS ;
      private short AV48SEGUNDOS ;
      private int AV27Random ;
      /// <summary>
      /// Last worksheet row written; it starts at 1 for the header and grows by one per kept
      /// activity.
      /// </summary>
      private int AV12CellRow ;
      /// <summary>
      /// Base column that every header and data cell offset is added to.
      /// </summary>
      private int AV21FirstColumn ;
      /// <summary>
      /// Per-activity filter flag from S121: 0 means write the row, 1 means skip it.
      /// </summary>
      private int AV13CodError ;
      private long AV37TABL_ID ;
      private long A71TABL_ID ;
      private long A123TARE_ESTADO ;
      private long A130TARE_ACT_ID ;
      private long A122TARE_ID ;
      private long AV38VAR_TARE_ID ;
      /// <summary>
      /// Elapsed time returned by prc_act_diferencia_tiempo; S151 and the raw column treat it as
      /// seconds.
      /// </summary>
      private long AV42TiempoEmpleado ;
      private long A135TABL_ETI_TAR_ID ;
      private long AV45HORAS ;
      private string A625TARE_RESP_NOMBRE ;
      private string A621TARE_RESP_APE_PAT ;
      private string A620TARE_RESP_APE_MAT ;
      private string A636TARE_USUARIO_NOMCOM ;
      private DateTime A132TARE_ACT_HRA_INI ;
      private DateTime A134TARE_ACT_HRA_FIN ;
      private DateTime A126TARE_FECHA_REG ;
      private DateTime AV47TARE_ACT_HRA_INI ;
      private DateTime AV43TARE_ACT_HRA_FIN ;
      private DateTime AV19FechaInicio ;
      private DateTime AV18FechaFin ;
      private DateTime A128TARE_FECHA_SOL ;
      private DateTime A605TARE_FECHA_INICIO ;
      private DateTime A606TARE_FECHA_VEN ;
      /// <summary>
      /// Raised only by S111 to tell executePrivate to stop after a workbook error.
      /// </summary>
      private bool returnInSub ;
      private bool n123TARE_ESTADO ;
      private bool n127TARE_EST_REG ;
      private bool n133TARE_ACT_EST_REG ;
      private bool n131TARE_ACT_USUARIO ;
      private bool n134TARE_ACT_HRA_FIN ;
      private bool n132TARE_ACT_HRA_INI ;
      private bool n582TARE_ACT_DESCRIPCION ;
      private bool n598TARE_DESCRIPCION ;
      private bool n124TARE_USUARIO_REG ;
      private bool n609TARE_PRIORIDAD ;
      private bool n556TABL_NOMBRE ;
      private bool n593TARE_CLIENTE ;
      private bool n592TARE_AREA_SOLICITANTE ;
      private bool n627TARE_SOLICITADO ;
      private bool n599TARE_EST_NOMBRE ;
      private bool n126TARE_FECHA_REG ;
      private bool n128TARE_FECHA_SOL ;
      private bool n605TARE_FECHA_INICIO ;
      private bool n606TARE_FECHA_VEN ;
      private bool n608TARE_OBSERVACION ;
      private bool n625TARE_RESP_NOMBRE ;
      private bool n621TARE_RESP_APE_PAT ;
      private bool n620TARE_RESP_APE_MAT ;
      private bool n636TARE_USUARIO_NOMCOM ;
      private bool n136TABL_ETI_TAR_EST ;
      private bool n549TABL_ETI_TAR_NOM ;
      private string AV36TARE_DESCRIPCION ;
      private string AV28ResUseCod ;
      private string AV15ErrorMessage ;
      private string AV8ActSupUseCod ;
      private string AV20Filename ;
      private string AV29USECOD ;
      private string lV36TARE_DESCRIPCION ;
      private string A598TARE_DESCRIPCION ;
      private string A582TARE_ACT_DESCRIPCION ;
      private string A131TARE_ACT_USUARIO ;
      private string A127TARE_EST_REG ;
      private string A133TARE_ACT_EST_REG ;
      private string A124TARE_USUARIO_REG ;
      private string A556TABL_NOMBRE ;
      private string A593TARE_CLIENTE ;
      private string A592TARE_AREA_SOLICITANTE ;
      private string A627TARE_SOLICITADO ;
      private string A599TARE_EST_NOMBRE ;
      private string A608TARE_OBSERVACION ;
      private string AV40TARE_USUARIO_REG ;
      private string AV39List_TARE_RESP_USUARIO ;
      private string AV41List_ETIQUETA ;
      private string AV44TIEMPO ;
      private string lV28ResUseCod ;
      private string A626TARE_RESP_NOM_COM ;
      private string A129TARE_RESP_USUARIO ;
      private string A136TABL_ETI_TAR_EST ;
      private string A549TABL_ETI_TAR_NOM ;
      private IGxSession AV35WEBSESSION ;
      private string aP6_ErrorMessage ;
      private ExcelDocumentI AV16ExcelDocument ;
      /// <summary>
      /// Runs the five cursors defined by prc_act_reporte_actividades__default and fills the
      /// registered buffers.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Fetch buffers for cursor 0, in the same order as its SELECT list; the A fields are copied
      /// from these after each fetch.
      /// </summary>
      private long[] P003Y2_A123TARE_ESTADO ;
      private bool[] P003Y2_n123TARE_ESTADO ;
      private string[] P003Y2_A127TARE_EST_REG ;
      private bool[] P003Y2_n127TARE_EST_REG ;
      private string[] P003Y2_A133TARE_ACT_EST_REG ;
      private bool[] P003Y2_n133TARE_ACT_EST_REG ;
      private string[] P003Y2_A131TARE_ACT_USUARIO ;
      private bool[] P003Y2_n131TARE_ACT_USUARIO ;
      private DateTime[] P003Y2_A134TARE_ACT_HRA_FIN ;
      private bool[] P003Y2_n134TARE_ACT_HRA_FIN ;
      private DateTime[] P003Y2_A132TARE_ACT_HRA_INI ;
      private bool[] P003Y2_n132TARE_ACT_HRA_INI ;
      private string[] P003Y2_A582TARE_ACT_DESCRIPCION ;
      private bool[] P003Y2_n582TARE_ACT_DESCRIPCION ;
      private string[] P003Y2_A598TARE_DESCRIPCION ;
      private bool[] P003Y2_n598TARE_DESCRIPCION ;
      private long[] P003Y2_A71TABL_ID ;
      private long[] P003Y2_A130TARE_ACT_ID ;
      private string[] P003Y2_A124TARE_USUARIO_REG ;
      private bool[] P003Y2_n124TARE_USUARIO_REG ;
      private long[] P003Y2_A122TARE_ID ;
      private short[] P003Y2_A609TARE_PRIORIDAD ;
      private bool[] P003Y2_n609TARE_PRIORIDAD ;
      private string[] P003Y2_A556TABL_NOMBRE ;
      private bool[] P003Y2_n556TABL_NOMBRE ;
      private string[] P003Y2_A593TARE_CLIENTE ;
      private bool[] P003Y2_n593TARE_CLIENTE ;
      private string[] P003Y2_A592TARE_AREA_SOLICITANTE ;
      private bool[] P003Y2_n592TARE_AREA_SOLICITANTE ;
      private string[] P003Y2_A627TARE_SOLICITADO ;
      private bool[] P003Y2_n627TARE_SOLICITADO ;
      private string[] P003Y2_A599TARE_EST_NOMBRE ;
      private bool[] P003Y2_n599TARE_EST_NOMBRE ;
      private DateTime[] P003Y2_A126TARE_FECHA_REG ;
      private bool[] P003Y2_n126TARE_FECHA_REG ;
      private DateTime[] P003Y2_A128TARE_FECHA_SOL ;
      private bool[] P003Y2_n128TARE_FECHA_SOL ;
      private DateTime[] P003Y2_A605TARE_FECHA_INICIO ;
      private bool[] P003Y2_n605TARE_FECHA_INICIO ;
      private DateTime[] P003Y2_A606TARE_FECHA_VEN ;
      private bool[] P003Y2_n606TARE_FECHA_VEN ;
      private string[] P003Y2_A608TARE_OBSERVACION ;
      private bool[] P003Y2_n608TARE_OBSERVACION ;
      private string[] P003Y3_A626TARE_RESP_NOM_COM ;
      private string[] P003Y3_A129TARE_RESP_USUARIO ;
      private long[] P003Y3_A122TARE_ID ;
      private long[] P003Y3_A71TABL_ID ;
      private string[] P003Y3_A625TARE_RESP_NOMBRE ;
      private bool[] P003Y3_n625TARE_RESP_NOMBRE ;
      private string[] P003Y3_A621TARE_RESP_APE_PAT ;
      private bool[] P003Y3_n621TARE_RESP_APE_PAT ;
      private string[] P003Y3_A620TARE_RESP_APE_MAT ;
      private bool[] P003Y3_n620TARE_RESP_APE_MAT ;
      private string[] P003Y4_A636TARE_USUARIO_NOMCOM ;
      private bool[] P003Y4_n636TARE_USUARIO_NOMCOM ;
      private string[] P003Y4_A124TARE_USUARIO_REG ;
      private bool[] P003Y4_n124TARE_USUARIO_REG ;
      private long[] P003Y4_A122TARE_ID ;
      private long[] P003Y4_A71TABL_ID ;
      private long[] P003Y5_A122TARE_ID ;
      private long[] P003Y5_A71TABL_ID ;
      private string[] P003Y5_A129TARE_RESP_USUARIO ;
      private string[] P003Y6_A136TABL_ETI_TAR_EST ;
      private bool[] P003Y6_n136TABL_ETI_TAR_EST ;
      private long[] P003Y6_A122TARE_ID ;
      private long[] P003Y6_A71TABL_ID ;
      private long[] P003Y6_A135TABL_ETI_TAR_ID ;
      private string[] P003Y6_A549TABL_ETI_TAR_NOM ;
      private bool[] P003Y6_n549TABL_ETI_TAR_NOM ;
   }

   /// <summary>
   /// Supplies the SQL text, parameter binding and column reading for the procedure's five cursors.
   /// Cursor indexes are 0 for the activity list, 1 for matching responsible users, 2 for matching
   /// registering users, 3 for all responsible users and 4 for active labels.
   /// </summary>
   public class prc_act_reporte_actividades__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds cursor 0's SQL for each run. It always joins activities with their task and board,
      /// plus an optional state, and adds a filter only for each input that is set.
      /// </summary>
      protected string conditional_P003Y2( IGxContext context ,
                                           string AV36TARE_DESCRIPCION ,
                                           DateTime AV19FechaInicio ,
                                           DateTime AV18FechaFin )
      {
         string scmdbuf;
         // The state join is a LEFT JOIN, so a task with no matching state row still appears, with
         // the state name read as NULL.
         scmdbuf = "SELECT T2.TARE_ESTADO, T2.TARE_EST_REG, T1.TARE_ACT_EST_REG, T1.TARE_ACT_USUARIO, T1.TARE_ACT_HRA_FIN, T1.TARE_ACT_HRA_INI, T1.TARE_ACT_DESCRIPCION, T2.TARE_DESCRIPCION, T1.TABL_ID, T1.TARE_ACT_ID, T2.TARE_USUARIO_REG, T1.TARE_ID, T2.TARE_PRIORIDAD, T3.TABL_NOMBRE, T2.TARE_CLIENTE, T2.TARE_AREA_SOLICITANTE, T2.TARE_SOLICITADO, T4.TARE_EST_NOMBRE, T2.TARE_FECHA_REG, T2.TARE_FECHA_SOL, T2.TARE_FECHA_INICIO, T2.TARE_FECHA_VEN, T2.TARE_OBSERVACION FROM (((TAREA_ACTIVIDAD T1 INNER JOIN TAREA T2 ON T2.TABL_ID = T1.TABL_ID AND T2.TARE_ID = T1.TARE_ID) INNER JOIN TABLERO T3 ON T3.TABL_ID = T1.TABL_ID) LEFT JOIN ESTADO_TAREA T4 ON T4.TARE_ESTADO = T2.TARE_ESTADO)";
         // The board filter and the 'A' record state on both the activity and its task are always
         // applied.
         scmdbuf += " WHERE (T1.TABL_ID = :AV37TABL_ID) AND (T1.TARE_ACT_EST_REG = 'A') AND (T2.TARE_EST_REG = 'A')";
         // A blank description adds no text filter. Otherwise, either the task's or the activity's
         // description must start with the prefix.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36TARE_DESCRIPCION)) )
         {
            scmdbuf += " AND (T2.TARE_DESCRIPCION LIKE :lV36TARE_DESCRIPCION OR T1.TARE_ACT_DESCRIPCION LIKE :lV36TARE_DESCRIPCION1)";
         }
         // MinValue means "no start date": only activities starting at or after a given date are
         // kept.
         if ( ! (DateTime.MinValue==AV19FechaInicio) )
         {
            scmdbuf += " AND (T1.TARE_ACT_HRA_INI >= :AV19FechaInicio)";
         }
         // Under SQL comparison rules, an activity whose end time is NULL fails this test, so open
         // activities drop out whenever an end date is given.
         if ( ! (DateTime.MinValue==AV18FechaFin) )
         {
            scmdbuf += " AND (T1.TARE_ACT_HRA_FIN <= :AV18FechaFin)";
         }
         // Rows come grouped by task and then by activity id, so a task's activities end up on
         // consecutive sheet rows.
         scmdbuf += " ORDER BY T1.TABL_ID, T1.TARE_ID, T1.TARE_ACT_ID";
         return scmdbuf;
      }

      /// <summary>
      /// Only cursor 0 has per-call SQL. Its constraints arrive in the order registered by
      /// dynParam: the description, then the start and end dates.
      /// </summary>
      public override string getDynamicStatement( int cursor ,
                                                  IGxContext context ,
                                                  Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P003Y2(context, (string)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// The position in this array is the cursor number used by execute, getResults and
      /// setParameters.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new Cursor(def[0])
         ,new Cursor(def[1])
         ,new Cursor(def[2])
         ,new Cursor(def[3])
         ,new Cursor(def[4])
       };
      }

      /// <summary>
      /// Built once and shared by all instances, since the statement texts do not depend on any
      /// run.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Cursors 1 and 2 filter by a LIKE prefix on the responsible user or the registering
            // user. Cursor 3 lists every responsible user of the task. Cursor 4 lists only active
            // labels, with their names from a LEFT JOIN on the board's label table.
            def = new CursorDef[] {
                new CursorDef("scmdbuf")
               ,new CursorDef("SELECT T2.USE_NOMBRE || ' ' || T2.USE_APE_PAT || ' ' || T2.USE_APE_MAT, T1.TARE_RESP_USUARIO, T1.TARE_ID, T1.TABL_ID, T2.USE_NOMBRE, T2.USE_APE_PAT, T2.USE_APE_MAT FROM (TAREA_RESPONSABLE T1 LEFT JOIN USUARIO T2 ON T2.USE_COD = T1.TARE_RESP_USUARIO) WHERE (T1.TABL_ID = :AV37TABL_ID and T1.TARE_ID = :AV38VAR_TARE_ID) AND (T1.TARE_RESP_USUARIO LIKE :lV28ResUseCod) ORDER BY T1.TABL_ID, T1.TARE_ID, T1.TARE_RESP_USUARIO")
               ,new CursorDef("SELECT T2.USE_NOMBRE || ' ' || T2.USE_APE_PAT || ' ' || T2.USE_APE_MAT, T1.TARE_USUARIO_REG, T1.TARE_ID, T1.TABL_ID FROM (TAREA T1 LEFT JOIN USUARIO T2 ON T2.USE_COD = T1.TARE_USUARIO_REG) WHERE (T1.TABL_ID = :AV37TABL_ID and T1.TARE_ID = :AV38VAR_TARE_ID) AND (T1.TARE_USUARIO_REG LIKE :lV28ResUseCod) ORDER BY T1.TABL_ID, T1.TARE_ID")
               ,new CursorDef("SELECT TARE_ID, TABL_ID, TARE_RESP_USUARIO FROM TAREA_RESPONSABLE WHERE TABL_ID = :AV37TABL_ID and TARE_ID = :AV38VAR_TARE_ID ORDER BY TABL_ID, TARE_ID, TARE_RESP_USUARIO")
               ,new CursorDef("SELECT T1.TABL_ETI_TAR_EST, T1.TARE_ID, T1.TABL_ID, T1.TABL_ETI_TAR_ID, T2.TABL_ETI_TAR_NOM FROM (TAREA_ETIQUETA T1 LEFT JOIN TABLERO_ETIQUETA T2 ON T2.TABL_ID = T1.TABL_ID AND T2.TABL_ETI_TAR_ID = T1.TABL_ETI_TAR_ID) WHERE (T1.TABL_ID = :AV37TABL_ID and T1.TARE_ID = :AV38VAR_TARE_ID) AND (T1.TABL_ETI_TAR_EST = 'A') ORDER BY T1.TABL_ID, T1.TARE_ID, T1.TABL_ETI_TAR_ID")
            };
         }
      }

      /// <summary>
      /// Copies the current row into the buffers registered for the cursor. Column numbers are
      /// 1-based and follow each SELECT list; for example, cursor 0's column 5 (TARE_ACT_HRA_FIN)
      /// goes into buf[8], with its null flag in buf[9].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getString(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getString(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((DateTime[]) buf[8])[0] = rslt.getDateTime(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((DateTime[]) buf[10])[0] = rslt.getDateTime(6);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((string[]) buf[12])[0] = rslt.getString(7);
                  ((bool[]) buf[13])[0] = rslt.wasNull(7);
                  ((string[]) buf[14])[0] = rslt.getString(8);
                  ((bool[]) buf[15])[0] = rslt.wasNull(8);
                  ((long[]) buf[16])[0] = rslt.getLong(9);
                  ((long[]) buf[17])[0] = rslt.getLong(10);
                  ((string[]) buf[18])[0] = rslt.getString(11);
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  ((long[]) buf[20])[0] = rslt.getLong(12);
                  ((short[]) buf[21])[0] = rslt.getShort(13);
                  ((bool[]) buf[22])[0] = rslt.wasNull(13);
                  ((string[]) buf[23])[0] = rslt.getString(14);
                  ((bool[]) buf[24])[0] = rslt.wasNull(14);
                  ((string[]) buf[25])[0] = rslt.getString(15);
                  ((bool[]) buf[26])[0] = rslt.wasNull(15);
                  ((string[]) buf[27])[0] = rslt.getString(16);
                  ((bool[]) buf[28])[0] = rslt.wasNull(16);
                  ((string[]) buf[29])[0] = rslt.getString(17);
                  ((bool[]) buf[30])[0] = rslt.wasNull(17);
                  ((string[]) buf[31])[0] = rslt.getString(18);
                  ((bool[]) buf[32])[0] = rslt.wasNull(18);
                  ((DateTime[]) buf[33])[0] = rslt.getDateTime(19);
                  ((bool[]) buf[34])[0] = rslt.wasNull(19);
                  ((DateTime[]) buf[35])[0] = rslt.getDateTime(20);
                  ((bool[]) buf[36])[0] = rslt.wasNull(20);
                  ((DateTime[]) buf[37])[0] = rslt.getDateTime(21);
                  ((bool[]) buf[38])[0] = rslt.wasNull(21);
                  ((DateTime[]) buf[39])[0] = rslt.getDateTime(22);
                  ((bool[]) buf[40])[0] = rslt.wasNull(22);
                  ((string[]) buf[41])[0] = rslt.getString(23);
                  ((bool[]) buf[42])[0] = rslt.wasNull(23);
                  return;
               // Column 1 is the user's full name, built in SQL by joining the name parts with
               // spaces.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1);
                  ((string[]) buf[1])[0] = rslt.getString(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((string[]) buf[4])[0] = rslt.getString(5);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  ((string[]) buf[6])[0] = rslt.getString(6);
                  ((bool[]) buf[7])[0] = rslt.wasNull(6);
                  ((string[]) buf[8])[0] = rslt.getString(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  return;
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getString(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((long[]) buf[5])[0] = rslt.getLong(4);
                  return;
               case 3 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getString(3);
                  return;
               case 4 :
                  ((string[]) buf[0])[0] = rslt.getString(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((long[]) buf[3])[0] = rslt.getLong(3);
                  ((long[]) buf[4])[0] = rslt.getLong(4);
                  ((string[]) buf[5])[0] = rslt.getString(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  return;
         }
      }

      /// <summary>
      /// Binds values by the placeholder names used in the SQL, with parms in the order passed to
      /// pr_default.execute.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter("AV37TABL_ID", parms[0]);
                  stmt.SetParameter("lV36TARE_DESCRIPCION", parms[1]);
                  // The description pattern is bound a second time under its own name, for the
                  // activity-description LIKE.
                  stmt.SetParameter("lV36TARE_DESCRIPCION1", parms[2]);
                  stmt.SetParameter("AV19FechaInicio", parms[3]);
                  stmt.SetParameter("AV18FechaFin", parms[4]);
                  return;
               case 1 :
                  stmt.SetParameter("AV37TABL_ID", parms[0]);
                  stmt.SetParameter("AV38VAR_TARE_ID", parms[1]);
                  stmt.SetParameter("lV28ResUseCod", parms[2]);
                  return;
               case 2 :
                  stmt.SetParameter("AV37TABL_ID", parms[0]);
                  stmt.SetParameter("AV38VAR_TARE_ID", parms[1]);
                  stmt.SetParameter("lV28ResUseCod", parms[2]);
                  return;
               case 3 :
                  stmt.SetParameter("AV37TABL_ID", parms[0]);
                  stmt.SetParameter("AV38VAR_TARE_ID", parms[1]);
                  return;
               case 4 :
                  stmt.SetParameter("AV37TABL_ID", parms[0]);
                  stmt.SetParameter("AV38VAR_TARE_ID", parms[1]);
                  return;
         }
      }

   }

}

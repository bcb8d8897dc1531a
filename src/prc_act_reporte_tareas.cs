/*
 * Builds an Excel workbook that lists the active tasks of one board, one row per task, and hands
 * back the workbook's path or an error text. The procedure class opens the sheet, writes a bold
 * header row, then walks a task cursor whose WHERE clause the helper class assembles at run time
 * from the optional description and date filters. For each task, three subroutines read its
 * responsibles, decide whether it passes the optional user-code filter, and join its tag names.
 * Each subroutine reuses the shared cursor buffers and column fields. The workbook is checked for
 * errors after opening and again after saving, and every exit path goes through cleanup.
 */
using GeneXus.Data.NTier;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Office;
namespace GeneXus.Programs {
   /// <summary>
   /// Procedure object: the caller passes the filters into execute, and the report path and error
   /// message come back as out values. All intermediate state lives in instance fields, so one
   /// instance serves one run at a time.
   /// </summary>
   public class prc_act_reporte_tareas : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and data stores. IsMain is true, so cleanup
      /// closes the connections this instance opened.
      /// </summary>
      public prc_act_reporte_tareas( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: shares the caller's context. IsMain is false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public prc_act_reporte_tareas( IGxContext context )
      {
	      this.context = context;
		  IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry: stores the filters in fields, clears both outputs, prepares the buffers
      /// with initialize, then runs the report. Both outputs are read back from the fields
      /// afterwards, so on an error the filename is empty and the message is set.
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
         // Outputs start empty; only the error routine sets the message, and a successful run
         // leaves it empty.
         this.AV20Filename = "" ;
         this.AV15ErrorMessage = "" ;
         // initialize must come before executePrivate, because it creates the session, the
         // workbook object and the data-store provider that the run uses.
         initialize();
         executePrivate();
         aP5_Filename=this.AV20Filename;
         aP6_ErrorMessage=this.AV15ErrorMessage;
      }

      /// <summary>
      /// Same run as execute, but the error message is the return value and the filename is the
      /// only out parameter. The message lands in a private field instead.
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
      /// Background entry: a fresh instance gets the filters and the caller's submit configuration,
      /// then runs on a thread-pool thread. This method returns before the report is built.
      /// </summary>
      public void executeSubmit( long aP0_TABL_ID ,
                                 string aP1_TARE_DESCRIPCION ,
                                 string aP2_ResUseCod ,
                                 DateTime aP3_FechaInicio ,
                                 DateTime aP4_FechaFin ,
                                 out string aP5_Filename ,
                                 out string aP6_ErrorMessage )
      {
         prc_act_reporte_tareas objprc_act_reporte_tareas;
         objprc_act_reporte_tareas = new prc_act_reporte_tareas();
         objprc_act_reporte_tareas.AV37TABL_ID = aP0_TABL_ID;
         objprc_act_reporte_tareas.AV36TARE_DESCRIPCION = aP1_TARE_DESCRIPCION;
         objprc_act_reporte_tareas.AV28ResUseCod = aP2_ResUseCod;
         objprc_act_reporte_tareas.AV19FechaInicio = aP3_FechaInicio;
         objprc_act_reporte_tareas.AV18FechaFin = aP4_FechaFin;
         objprc_act_reporte_tareas.AV20Filename = "" ;
         objprc_act_reporte_tareas.AV15ErrorMessage = "" ;
         // Copies the caller context's submit settings to the worker before initialize, so the
         // worker's provider and session are created from that configuration.
         objprc_act_reporte_tareas.context.SetSubmitInitialConfig(context);
         objprc_act_reporte_tareas.initialize();
         // The worker instance is the state object. PropagateCulture wraps the callback so that it
         // runs with the culture that is current when the callback is wrapped.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_reporte_tareas);
         // These read this instance's fields, not the worker's, and the worker has only been
         // queued at this point.
         aP5_Filename=this.AV20Filename;
         aP6_ErrorMessage=this.AV15ErrorMessage;
      }

      /// <summary>
      /// Thread-pool callback: casts the state back to the worker instance and runs its report.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_act_reporte_tareas)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Writes the exception to the event log under "Design" before rethrowing it, so the
            // failure is recorded even though no caller is waiting on the thread.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Report body, in order: open the file, check for errors, write the header row, then loop
      /// over the tasks and write rows that pass the user filter. After that it saves, checks for
      /// errors again, closes the file, and cleans up. Each early return calls cleanup, and the
      /// ones inside the loop close cursor 0 first.
      /// </summary>
      void executePrivate( )
      {
         AV8ActSupUseCod = AV35WEBSESSION.Get("SES_CODIGO_USUARIO");
         // Scales the library's random value by 10000 and truncates it to an int. For example,
         // 0.4271 becomes 4271.
         AV27Random = (int)(NumberUtil.Random( )*10000);
         // Str formats the number to width 8 with 0 decimals, and Trim strips the padding. 4271
         // gives "FORMATOS/Reporte_Tareas_4271.xlsx", a path relative to the application's working
         // location.
         AV20Filename = "FORMATOS/Reporte_Tareas_" + StringUtil.Trim( StringUtil.Str( (decimal)(AV27Random), 8, 0)) + ".xlsx";
         // Any failure here is not thrown. The workbook records it in ErrCode, which the error
         // subroutine reads next.
         AV16ExcelDocument.Open(AV20Filename);
         /* Execute user subroutine: 'ERRORES' */
         S111 ();
         // The error subroutine has already cleared the filename, set the message and closed the
         // workbook, so only cleanup remains before leaving.
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // Empties the sheet, so any content already in the opened file is not mixed into the
         // report.
         AV16ExcelDocument.Clear();
         // Row 1 holds the headers. Each task that passes the filter increments the row before it
         // is written, so data starts at row 2.
         AV12CellRow = 1;
         AV21FirstColumn = 1;
         // Header row: 15 bold labels at columns FirstColumn through FirstColumn+14. The data loop
         // writes the same offsets, so adding or moving a column means changing both places.
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+0, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+0, 1, 1).Text = "TABLERO";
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
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+13, 1, 1).Text = "USUARIO REGISTRO";
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Bold = 1;
         AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Text = "ETIQUETAS";
         AV29USECOD = AV35WEBSESSION.Get("SES_CODIGO_USUARIO");
         AV13CodError = 0;
         // Hands the filter values to the provider for cursor 0. The helper's getDynamicStatement
         // reads the first three entries to decide which optional WHERE clauses the SQL text gets.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV36TARE_DESCRIPCION ,
                                              AV19FechaInicio ,
                                              AV18FechaFin ,
                                              A598TARE_DESCRIPCION ,
                                              A128TARE_FECHA_SOL ,
                                              AV37TABL_ID ,
                                              A71TABL_ID ,
                                              A127TARE_EST_REG } ,
                                              new int[]{
                                              7, 8, 8, 7, 10, 8, 10, 4, 4, 7, 10
                                              }
         });
         // Turns the description into a prefix pattern: trailing blanks are trimmed and "%" is
         // appended, so "ABC  " becomes "ABC%". The next call then opens cursor 0 with four values
         // in the order setParameters binds them: board id, pattern, start date, end date.
         lV36TARE_DESCRIPCION = StringUtil.Concat( StringUtil.RTrim( AV36TARE_DESCRIPCION), "%", "");
         /* Using cursor P003Z2 */
         pr_default.execute(0, new Object[] {AV37TABL_ID, lV36TARE_DESCRIPCION, AV19FechaInicio, AV18FechaFin});
         // Reads rows until getStatus reports 101, the value every cursor loop here uses as the
         // end of rows. readNext at the bottom of the body moves to the next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the current row out of the one-element buffers that getResults fills. The
            // n-prefixed flags record whether the column was NULL.
            A123TARE_ESTADO = P003Z2_A123TARE_ESTADO[0];
            n123TARE_ESTADO = P003Z2_n123TARE_ESTADO[0];
            A127TARE_EST_REG = P003Z2_A127TARE_EST_REG[0];
            n127TARE_EST_REG = P003Z2_n127TARE_EST_REG[0];
            A128TARE_FECHA_SOL = P003Z2_A128TARE_FECHA_SOL[0];
            n128TARE_FECHA_SOL = P003Z2_n128TARE_FECHA_SOL[0];
            A598TARE_DESCRIPCION = P003Z2_A598TARE_DESCRIPCION[0];
            n598TARE_DESCRIPCION = P003Z2_n598TARE_DESCRIPCION[0];
            A71TABL_ID = P003Z2_A71TABL_ID[0];
            A124TARE_USUARIO_REG = P003Z2_A124TARE_USUARIO_REG[0];
            n124TARE_USUARIO_REG = P003Z2_n124TARE_USUARIO_REG[0];
            A122TARE_ID = P003Z2_A122TARE_ID[0];
            A609TARE_PRIORIDAD = P003Z2_A609TARE_PRIORIDAD[0];
            n609TARE_PRIORIDAD = P003Z2_n609TARE_PRIORIDAD[0];
            A556TABL_NOMBRE = P003Z2_A556TABL_NOMBRE[0];
            n556TABL_NOMBRE = P003Z2_n556TABL_NOMBRE[0];
            A593TARE_CLIENTE = P003Z2_A593TARE_CLIENTE[0];
            n593TARE_CLIENTE = P003Z2_n593TARE_CLIENTE[0];
            A592TARE_AREA_SOLICITANTE = P003Z2_A592TARE_AREA_SOLICITANTE[0];
            n592TARE_AREA_SOLICITANTE = P003Z2_n592TARE_AREA_SOLICITANTE[0];
            A627TARE_SOLICITADO = P003Z2_A627TARE_SOLICITADO[0];
            n627TARE_SOLICITADO = P003Z2_n627TARE_SOLICITADO[0];
            A599TARE_EST_NOMBRE = P003Z2_A599TARE_EST_NOMBRE[0];
            n599TARE_EST_NOMBRE = P003Z2_n599TARE_EST_NOMBRE[0];
            A126TARE_FECHA_REG = P003Z2_A126TARE_FECHA_REG[0];
            n126TARE_FECHA_REG = P003Z2_n126TARE_FECHA_REG[0];
            A605TARE_FECHA_INICIO = P003Z2_A605TARE_FECHA_INICIO[0];
            n605TARE_FECHA_INICIO = P003Z2_n605TARE_FECHA_INICIO[0];
            A606TARE_FECHA_VEN = P003Z2_A606TARE_FECHA_VEN[0];
            n606TARE_FECHA_VEN = P003Z2_n606TARE_FECHA_VEN[0];
            A608TARE_OBSERVACION = P003Z2_A608TARE_OBSERVACION[0];
            n608TARE_OBSERVACION = P003Z2_n608TARE_OBSERVACION[0];
            // Keeps the registering user and task id in separate fields, because the subroutines
            // bind the task id as a parameter and reload the A-prefixed fields from their own
            // cursors.
            AV40TARE_USUARIO_REG = A124TARE_USUARIO_REG;
            AV38VAR_TARE_ID = A122TARE_ID;
            /* Execute user subroutine: 'TAREA_RESPONSABLE' */
            S131 ();
            // In the code shown, returnInSub is set only by the error subroutine, so these checks
            // return only if that flag is already true. If they do return, they must close cursor
            // 0 before cleanup.
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               return;
            }
            /* Execute user subroutine: 'RESPONSABLE' */
            S121 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               return;
            }
            /* Execute user subroutine: 'TAREA_ETIQUETA' */
            S141 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               return;
            }
            // The RESPONSABLE subroutine leaves this at 0 when no user filter is given or when the
            // filter matched the task. Otherwise the task gets no row and the row counter stays
            // put.
            if ( AV13CodError == 0 )
            {
               // A row number is only used when a task passes, so the sheet has no gaps.
               AV12CellRow = AV12CellRow+1;
               AV34VAR_CActPrio = A609TARE_PRIORIDAD;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+0, 1, 1).Text = A556TABL_NOMBRE;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+1, 1, 1).Text = A598TARE_DESCRIPCION;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+2, 1, 1).Text = A593TARE_CLIENTE;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+3, 1, 1).Text = A592TARE_AREA_SOLICITANTE;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+4, 1, 1).Text = A627TARE_SOLICITADO;
               // Priority is written as the description that the priority domain returns for the
               // stored number, not as the number itself.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+5, 1, 1).Text = gxdomaincactprio.getDescription(context,AV34VAR_CActPrio);
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+6, 1, 1).Text = A599TARE_EST_NOMBRE;
               // The same date format is set again before each of the four date cells.
               AV16ExcelDocument.SetDateFormat(context, 8, 5, (short)(0), 3, "/", ":", " ");
               // The registration date is written with its time. The next three dates go through
               // ResetTime, which drops the time part and writes only the day.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+7, 1, 1).Date = A126TARE_FECHA_REG;
               AV16ExcelDocument.SetDateFormat(context, 8, 5, (short)(0), 3, "/", ":", " ");
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+8, 1, 1).Date = DateTimeUtil.ResetTime( A128TARE_FECHA_SOL ) ;
               AV16ExcelDocument.SetDateFormat(context, 8, 5, (short)(0), 3, "/", ":", " ");
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+9, 1, 1).Date = DateTimeUtil.ResetTime( A605TARE_FECHA_INICIO ) ;
               AV16ExcelDocument.SetDateFormat(context, 8, 5, (short)(0), 3, "/", ":", " ");
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+10, 1, 1).Date = DateTimeUtil.ResetTime( A606TARE_FECHA_VEN ) ;
               // Holds the "/"-joined responsible list built by TAREA_RESPONSABLE. When the task
               // has no responsibles, it holds the registering user instead.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+11, 1, 1).Text = AV39List_TARE_RESP_USUARIO;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+12, 1, 1).Text = A608TARE_OBSERVACION;
               // The registering user cell is the only data cell made bold.
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+13, 1, 1).Bold = 1;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+13, 1, 1).Text = A124TARE_USUARIO_REG;
               AV16ExcelDocument.get_Cells(AV12CellRow, AV21FirstColumn+14, 1, 1).Text = AV41List_ETIQUETA;
            }
            // Advancing cursor 0 after the three subroutines is safe, because they use their own
            // cursor numbers 1 to 4.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Save runs after cursor 0 is closed. Its failure goes into ErrCode, which the second
         // error check reads.
         AV16ExcelDocument.Save();
         /* Execute user subroutine: 'ERRORES' */
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // Reached only when both error checks passed, so the returned filename names a saved
         // workbook.
         AV16ExcelDocument.Close();
         cleanup();
      }

      /// <summary>
      /// Error check for the workbook: if ErrCode is nonzero, it clears the filename, copies
      /// ErrDescription into the error message and closes the document. It then sets returnInSub,
      /// which tells the caller to clean up and return. When ErrCode is zero it changes nothing.
      /// </summary>
      protected void S111( )
      {
         /* 'ERRORES' Routine */
         if ( AV16ExcelDocument.ErrCode != 0 )
         {
            // An empty filename together with a non-empty message is how callers tell a failed
            // run.
            AV20Filename = "";
            AV15ErrorMessage = AV16ExcelDocument.ErrDescription;
            AV16ExcelDocument.Close();
            returnInSub = true;
            return;
         }
      }

      /// <summary>
      /// User filter for the current task, with the result left in AV13CodError (0 means show the
      /// task). When ResUseCod is blank, every task passes. Otherwise the task passes if a
      /// responsible's user code starts with ResUseCod. Failing that, it passes if its registering
      /// user starts with ResUseCod. For example, "jl" matches "jlopez" through either query.
      /// </summary>
      protected void S121( )
      {
         /* 'RESPONSABLE' Routine */
         AV13CodError = 0;
         // RTrim makes a value of only blanks count as no filter.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28ResUseCod)) )
         {
            // Starts the filter as failed. Any matching row from either query resets it to 0.
            AV13CodError = 1;
            lV28ResUseCod = StringUtil.Concat( StringUtil.RTrim( AV28ResUseCod), "%", "");
            /* Using cursor P003Z3 */
            pr_default.execute(1, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID, lV28ResUseCod});
            // The row's values are copied but not used here. Only the fact that a row exists
            // matters.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A626TARE_RESP_NOM_COM = P003Z3_A626TARE_RESP_NOM_COM[0];
               A129TARE_RESP_USUARIO = P003Z3_A129TARE_RESP_USUARIO[0];
               A122TARE_ID = P003Z3_A122TARE_ID[0];
               A71TABL_ID = P003Z3_A71TABL_ID[0];
               A625TARE_RESP_NOMBRE = P003Z3_A625TARE_RESP_NOMBRE[0];
               n625TARE_RESP_NOMBRE = P003Z3_n625TARE_RESP_NOMBRE[0];
               A621TARE_RESP_APE_PAT = P003Z3_A621TARE_RESP_APE_PAT[0];
               n621TARE_RESP_APE_PAT = P003Z3_n621TARE_RESP_APE_PAT[0];
               A620TARE_RESP_APE_MAT = P003Z3_A620TARE_RESP_APE_MAT[0];
               n620TARE_RESP_APE_MAT = P003Z3_n620TARE_RESP_APE_MAT[0];
               AV13CodError = 0;
               pr_default.readNext(1);
            }
            pr_default.close(1);
            // The registering-user query runs only when no responsible matched.
            if ( AV13CodError == 1 )
            {
               lV28ResUseCod = StringUtil.Concat( StringUtil.RTrim( AV28ResUseCod), "%", "");
               /* Using cursor P003Z4 */
               pr_default.execute(2, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID, lV28ResUseCod});
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A636TARE_USUARIO_NOMCOM = P003Z4_A636TARE_USUARIO_NOMCOM[0];
                  n636TARE_USUARIO_NOMCOM = P003Z4_n636TARE_USUARIO_NOMCOM[0];
                  A124TARE_USUARIO_REG = P003Z4_A124TARE_USUARIO_REG[0];
                  n124TARE_USUARIO_REG = P003Z4_n124TARE_USUARIO_REG[0];
                  A122TARE_ID = P003Z4_A122TARE_ID[0];
                  A71TABL_ID = P003Z4_A71TABL_ID[0];
                  AV13CodError = 0;
                  // One matching row is enough, so the loop leaves after the first row instead of
                  // reading on.
                  break;
               }
               pr_default.close(2);
            }
         }
      }

      /// <summary>
      /// Builds the "/"-joined responsible codes for the current task, in the order cursor 3 sorts
      /// them by user code. For example, "ana" and "luis" give "ana/luis". With no responsible
      /// rows, it falls back to the registering user that the main loop saved before calling this.
      /// </summary>
      protected void S131( )
      {
         /* 'TAREA_RESPONSABLE' Routine */
         AV39List_TARE_RESP_USUARIO = "";
         /* Using cursor P003Z5 */
         pr_default.execute(3, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID});
         // The list is reset before the query, so values never carry over from the previous task.
         while ( (pr_default.getStatus(3) != 101) )
         {
            A122TARE_ID = P003Z5_A122TARE_ID[0];
            A71TABL_ID = P003Z5_A71TABL_ID[0];
            A129TARE_RESP_USUARIO = P003Z5_A129TARE_RESP_USUARIO[0];
            // The first code is stored without a separator, and each later one is appended after
            // "/".
            if ( StringUtil.StrCmp(AV39List_TARE_RESP_USUARIO, "") == 0 )
            {
               AV39List_TARE_RESP_USUARIO = A129TARE_RESP_USUARIO;
            }
            else
            {
               AV39List_TARE_RESP_USUARIO = AV39List_TARE_RESP_USUARIO + "/" + A129TARE_RESP_USUARIO;
            }
            pr_default.readNext(3);
         }
         pr_default.close(3);
         // An empty result here means no responsible rows, or only empty codes.
         if ( StringUtil.StrCmp(AV39List_TARE_RESP_USUARIO, "") == 0 )
         {
            AV39List_TARE_RESP_USUARIO = AV40TARE_USUARIO_REG;
         }
      }

      /// <summary>
      /// Builds the "/"-joined names of the task's active tags, ordered by tag id. It resets to
      /// empty first, so a task without tags gets an empty cell. Unlike the responsible list, there
      /// is no fallback.
      /// </summary>
      protected void S141( )
      {
         /* 'TAREA_ETIQUETA' Routine */
         AV41List_ETIQUETA = "";
         /* Using cursor P003Z6 */
         pr_default.execute(4, new Object[] {AV37TABL_ID, AV38VAR_TARE_ID});
         while ( (pr_default.getStatus(4) != 101) )
         {
            A136TABL_ETI_TAR_EST = P003Z6_A136TABL_ETI_TAR_EST[0];
            n136TABL_ETI_TAR_EST = P003Z6_n136TABL_ETI_TAR_EST[0];
            A122TARE_ID = P003Z6_A122TARE_ID[0];
            A71TABL_ID = P003Z6_A71TABL_ID[0];
            A135TABL_ETI_TAR_ID = P003Z6_A135TABL_ETI_TAR_ID[0];
            A549TABL_ETI_TAR_NOM = P003Z6_A549TABL_ETI_TAR_NOM[0];
            n549TABL_ETI_TAR_NOM = P003Z6_n549TABL_ETI_TAR_NOM[0];
            // Same joining rule as the responsible list. A tag whose name comes back NULL from the
            // left join is appended as whatever getString returned.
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
      /// Shared exit for every return path in executePrivate.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only the standalone instance closes connections. A nested instance leaves the caller's
         // context untouched.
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
      /// Sets up the fields used later: the session, a new workbook object, and a one-element array
      /// for each selected column and null flag. It then builds the provider, giving it the helper
      /// and those arrays. Calling it again replaces the provider and every buffer.
      /// </summary>
      public override void initialize( )
      {
         AV8ActSupUseCod = "";
         // The session taken here is what executePrivate reads the user code from.
         AV35WEBSESSION = context.GetSession();
         AV16ExcelDocument = new ExcelDocumentI();
         AV29USECOD = "";
         lV36TARE_DESCRIPCION = "";
         A598TARE_DESCRIPCION = "";
         A128TARE_FECHA_SOL = DateTime.MinValue;
         A127TARE_EST_REG = "";
         // Each cursor result is copied into element 0 of these arrays by getResults, and the loop
         // bodies read that element back after each fetch.
         P003Z2_A123TARE_ESTADO = new long[1] ;
         P003Z2_n123TARE_ESTADO = new bool[] {false} ;
         P003Z2_A127TARE_EST_REG = new string[] {""} ;
         P003Z2_n127TARE_EST_REG = new bool[] {false} ;
         P003Z2_A128TARE_FECHA_SOL = new DateTime[] {DateTime.MinValue} ;
         P003Z2_n128TARE_FECHA_SOL = new bool[] {false} ;
         P003Z2_A598TARE_DESCRIPCION = new string[] {""} ;
         P003Z2_n598TARE_DESCRIPCION = new bool[] {false} ;
         P003Z2_A71TABL_ID = new long[1] ;
         P003Z2_A124TARE_USUARIO_REG = new string[] {""} ;
         P003Z2_n124TARE_USUARIO_REG = new bool[] {false} ;
         P003Z2_A122TARE_ID = new long[1] ;
         P003Z2_A609TARE_PRIORIDAD = new short[1] ;
         P003Z2_n609TARE_PRIORIDAD = new bool[] {false} ;
         P003Z2_A556TABL_NOMBRE = new string[] {""} ;
         P003Z2_n556TABL_NOMBRE = new bool[] {false} ;
         P003Z2_A593TARE_CLIENTE = new string[] {""} ;
         P003Z2_n593TARE_CLIENTE = new bool[] {false} ;
         P003Z2_A592TARE_AREA_SOLICITANTE = new string[] {""} ;
         P003Z2_n592TARE_AREA_SOLICITANTE = new bool[] {false} ;
         P003Z2_A627TARE_SOLICITADO = new string[] {""} ;
         P003Z2_n627TARE_SOLICITADO = new bool[] {false} ;
         P003Z2_A599TARE_EST_NOMBRE = new string[] {""} ;
         P003Z2_n599TARE_EST_NOMBRE = new bool[] {false} ;
         P003Z2_A126TARE_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
         P003Z2_n126TARE_FECHA_REG = new bool[] {false} ;
         P003Z2_A605TARE_FECHA_INICIO = new DateTime[] {DateTime.MinValue} ;
         P003Z2_n605TARE_FECHA_INICIO = new bool[] {false} ;
         P003Z2_A606TARE_FECHA_VEN = new DateTime[] {DateTime.MinValue} ;
         P003Z2_n606TARE_FECHA_VEN = new bool[] {false} ;
         P003Z2_A608TARE_OBSERVACION = new string[] {""} ;
         P003Z2_n608TARE_OBSERVACION = new bool[] {false} ;
         A124TARE_USUARIO_REG = "";
         A556TABL_NOMBRE = "";
         A593TARE_CLIENTE = "";
         A592TARE_AREA_SOLICITANTE = "";
         A627TARE_SOLICITADO = "";
         A599TARE_EST_NOMBRE = "";
         A126TARE_FECHA_REG = DateTime.MinValue;
         A605TARE_FECHA_INICIO = DateTime.MinValue;
         A606TARE_FECHA_VEN = DateTime.MinValue;
         A608TARE_OBSERVACION = "";
         AV40TARE_USUARIO_REG = "";
         AV39List_TARE_RESP_USUARIO = "";
         AV41List_ETIQUETA = "";
         lV28ResUseCod = "";
         P003Z3_A626TARE_RESP_NOM_COM = new string[] {""} ;
         P003Z3_A129TARE_RESP_USUARIO = new string[] {""} ;
         P003Z3_A122TARE_ID = new long[1] ;
         P003Z3_A71TABL_ID = new long[1] ;
         P003Z3_A625TARE_RESP_NOMBRE = new string[] {""} ;
         P003Z3_n625TARE_RESP_NOMBRE = new bool[] {false} ;
         P003Z3_A621TARE_RESP_APE_PAT = new string[] {""} ;
         P003Z3_n621TARE_RESP_APE_PAT = new bool[] {false} ;
         P003Z3_A620TARE_RESP_APE_MAT = new string[] {""} ;
         P003Z3_n620TARE_RESP_APE_MAT = new bool[] {false} ;
         A626TARE_RESP_NOM_COM = "";
         A129TARE_RESP_USUARIO = "";
         A625TARE_RESP_NOMBRE = "";
         A621TARE_RESP_APE_PAT = "";
         A620TARE_RESP_APE_MAT = "";
         P003Z4_A636TARE_USUARIO_NOMCOM = new string[] {""} ;
         P003Z4_n636TARE_USUARIO_NOMCOM = new bool[] {false} ;
         P003Z4_A124TARE_USUARIO_REG = new string[] {""} ;
         P003Z4_n124TARE_USUARIO_REG = new bool[] {false} ;
         P003Z4_A122TARE_ID = new long[1] ;
         P003Z4_A71TABL_ID = new long[1] ;
         A636TARE_USUARIO_NOMCOM = "";
         P003Z5_A122TARE_ID = new long[1] ;
         P003Z5_A71TABL_ID = new long[1] ;
         P003Z5_A129TARE_RESP_USUARIO = new string[] {""} ;
         P003Z6_A136TABL_ETI_TAR_EST = new string[] {""} ;
         P003Z6_n136TABL_ETI_TAR_EST = new bool[] {false} ;
         P003Z6_A122TARE_ID = new long[1] ;
         P003Z6_A71TABL_ID = new long[1] ;
         P003Z6_A135TABL_ETI_TAR_ID = new long[1] ;
         P003Z6_A549TABL_ETI_TAR_NOM = new string[] {""} ;
         P003Z6_n549TABL_ETI_TAR_NOM = new bool[] {false} ;
         A136TABL_ETI_TAR_EST = "";
         A549TABL_ETI_TAR_NOM = "";
         // The outer array index is the cursor number, and each inner array is the buffer list for
         // that cursor. Its order must match the buf indexes in the helper's getResults, for
         // example slot 0 of cursor 0 is TARE_ESTADO.
         pr_default = new DataStoreProvider(context, new prc_act_reporte_tareas__default(),
            new Object[][] {
                new Object[] {
               P003Z2_A123TARE_ESTADO, P003Z2_n123TARE_ESTADO, P003Z2_A127TARE_EST_REG, P003Z2_n127TARE_EST_REG, P003Z2_A128TARE_FECHA_SOL, P003Z2_n128TARE_FECHA_SOL, P003Z2_A598TARE_DESCRIPCION, P003Z2_n598TARE_DESCRIPCION, P003Z2_A71TABL_ID, P003Z2_A124TARE_USUARIO_REG,
               P003Z2_n124TARE_USUARIO_REG, P003Z2_A122TARE_ID, P003Z2_A609TARE_PRIORIDAD, P003Z2_n609TARE_PRIORIDAD, P003Z2_A556TABL_NOMBRE, P003Z2_n556TABL_NOMBRE, P003Z2_A593TARE_CLIENTE, P003Z2_n593TARE_CLIENTE, P003Z2_A592TARE_AREA_SOLICITANTE, P003Z2_n592TARE_AREA_SOLICITANTE,
               P003Z2_A627TARE_SOLICITADO, P003Z2_n627TARE_SOLICITADO, P003Z2_A599TARE_EST_NOMBRE, P003Z2_n599TARE_EST_NOMBRE, P003Z2_A126TARE_FECHA_REG, P003Z2_n126TARE_FECHA_REG, P003Z2_A605TARE_FECHA_INICIO, P003Z2_n605TARE_FECHA_INICIO, P003Z2_A606TARE_FECHA_VEN, P003Z2_n606TARE_FECHA_VEN,
               P003Z2_A608TARE_OBSERVACION, P003Z2_n608TARE_OBSERVACION
               }
               , new Object[] {
               P003Z3_A626TARE_RESP_NOM_COM, P003Z3_A129TARE_RESP_USUARIO, P003Z3_A122TARE_ID, P003Z3_A71TABL_ID, P003Z3_A625TARE_RESP_NOMBRE, P003Z3_n625TARE_RESP_NOMBRE, P003Z3_A621TARE_RESP_APE_PAT, P003Z3_n621TARE_RESP_APE_PAT, P003Z3_A620TARE_RESP_APE_MAT, P003Z3_n620TARE_RESP_APE_MAT
               }
               , new Object[] {
               P003Z4_A636TARE_USUARIO_NOMCOM, P003Z4_n636TARE_USUARIO_NOMCOM, P003Z4_A124TARE_USUARIO_REG, P003Z4_n124TARE_USUARIO_REG, P003Z4_A122TARE_ID, P003Z4_A71TABL_ID
               }
               , new Object[] {
               P003Z5_A122TARE_ID, P003Z5_A71TABL_ID, P003Z5_A129TARE_RESP_USUARIO
               }
               , new Object[] {
               P003Z6_A136TABL_ETI_TAR_EST, P003Z6_n136TABL_ETI_TAR_EST, P003Z6_A122TARE_ID, P003Z6_A71TABL_ID, P003Z6_A135TABL_ETI_TAR_ID, P003Z6_A549TABL_ETI_TAR_NOM, P003Z6_n549TABL_ETI_TAR_NOM
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A609TARE_PRIORIDAD ;
      private short AV34VAR_CActPrio ;
      private int AV27Random ;
      private int AV12CellRow ;
      private int AV21FirstColumn ;
      /// <summary>
      /// Filter result shared between the RESPONSABLE subroutine and the main loop: 0 means write
      /// the task, 1 means skip it.
      /// </summary>
      private int AV13CodError ;
      private long AV37TABL_ID ;
      private long A71TABL_ID ;
      private long A123TARE_ESTADO ;
      private long A122TARE_ID ;
      private long AV38VAR_TARE_ID ;
      private long A135TABL_ETI_TAR_ID ;
      private string A625TARE_RESP_NOMBRE ;
      private string A621TARE_RESP_APE_PAT ;
      private string A620TARE_RESP_APE_MAT ;
      private string A636TARE_USUARIO_NOMCOM ;
      private DateTime A126TARE_FECHA_REG ;
      private DateTime AV19FechaInicio ;
      private DateTime AV18FechaFin ;
      private DateTime A128TARE_FECHA_SOL ;
      private DateTime A605TARE_FECHA_INICIO ;
      private DateTime A606TARE_FECHA_VEN ;
      /// <summary>
      /// Set by the error subroutine to ask its caller to clean up and return. Nothing in the shown
      /// code clears it.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// The n-prefixed flags hold whether the matching column was NULL in the last row read.
      /// </summary>
      private bool n123TARE_ESTADO ;
      private bool n127TARE_EST_REG ;
      private bool n128TARE_FECHA_SOL ;
      private bool n598TARE_DESCRIPCION ;
      private bool n124TARE_USUARIO_REG ;
      private bool n609TARE_PRIORIDAD ;
      private bool n556TABL_NOMBRE ;
      private bool n593TARE_CLIENTE ;
      private bool n592TARE_AREA_SOLICITANTE ;
      private bool n627TARE_SOLICITADO ;
      private bool n599TARE_EST_NOMBRE ;
      private bool n126TARE_FECHA_REG ;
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
      private string A127TARE_EST_REG ;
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
      private string lV28ResUseCod ;
      private string A626TARE_RESP_NOM_COM ;
      private string A129TARE_RESP_USUARIO ;
      private string A136TABL_ETI_TAR_EST ;
      private string A549TABL_ETI_TAR_NOM ;
      private IGxSession AV35WEBSESSION ;
      private GeneXus.Data.IGxDataStore dsAFPrivado ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for all five cursors, created in initialize. Cursor numbers 0 to 4 index both the
      /// definitions and the buffer lists.
      /// </summary>
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      /// <summary>
      /// Buffers for cursor 0, in the order getResults fills them.
      /// </summary>
      private long[] P003Z2_A123TARE_ESTADO ;
      private bool[] P003Z2_n123TARE_ESTADO ;
      private string[] P003Z2_A127TARE_EST_REG ;
      private bool[] P003Z2_n127TARE_EST_REG ;
      private DateTime[] P003Z2_A128TARE_FECHA_SOL ;
      private bool[] P003Z2_n128TARE_FECHA_SOL ;
      private string[] P003Z2_A598TARE_DESCRIPCION ;
      private bool[] P003Z2_n598TARE_DESCRIPCION ;
      private long[] P003Z2_A71TABL_ID ;
      private string[] P003Z2_A124TARE_USUARIO_REG ;
      private bool[] P003Z2_n124TARE_USUARIO_REG ;
      private long[] P003Z2_A122TARE_ID ;
      private short[] P003Z2_A609TARE_PRIORIDAD ;
      private bool[] P003Z2_n609TARE_PRIORIDAD ;
      private string[] P003Z2_A556TABL_NOMBRE ;
      private bool[] P003Z2_n556TABL_NOMBRE ;
      private string[] P003Z2_A593TARE_CLIENTE ;
      private bool[] P003Z2_n593TARE_CLIENTE ;
      private string[] P003Z2_A592TARE_AREA_SOLICITANTE ;
      private bool[] P003Z2_n592TARE_AREA_SOLICITANTE ;
      private string[] P003Z2_A627TARE_SOLICITADO ;
      private bool[] P003Z2_n627TARE_SOLICITADO ;
      private string[] P003Z2_A599TARE_EST_NOMBRE ;
      private bool[] P003Z2_n599TARE_EST_NOMBRE ;
      private DateTime[] P003Z2_A126TARE_FECHA_REG ;
      private bool[] P003Z2_n126TARE_FECHA_REG ;
      private DateTime[] P003Z2_A605TARE_FECHA_INICIO ;
      private bool[] P003Z2_n605TARE_FECHA_INICIO ;
      private DateTime[] P003Z2_A606TARE_FECHA_VEN ;
      private bool[] P003Z2_n606TARE_FECHA_VEN ;
      private string[] P003Z2_A608TARE_OBSERVACION ;
      private bool[] P003Z2_n608TARE_OBSERVACION ;
      private string[] P003Z3_A626TARE_RESP_NOM_COM ;
      private string[] P003Z3_A129TARE_RESP_USUARIO ;
      private long[] P003Z3_A122TARE_ID ;
      private long[] P003Z3_A71TABL_ID ;
      private string[] P003Z3_A625TARE_RESP_NOMBRE ;
      private bool[] P003Z3_n625TARE_RESP_NOMBRE ;
      private string[] P003Z3_A621TARE_RESP_APE_PAT ;
      private bool[] P003Z3_n621TARE_RESP_APE_PAT ;
      private string[] P003Z3_A620TARE_RESP_APE_MAT ;
      private bool[] P003Z3_n620TARE_RESP_APE_MAT ;
      private string[] P003Z4_A636TARE_USUARIO_NOMCOM ;
      private bool[] P003Z4_n636TARE_USUARIO_NOMCOM ;
      private string[] P003Z4_A124TARE_USUARIO_REG ;
      private bool[] P003Z4_n124TARE_USUARIO_REG ;
      private long[] P003Z4_A122TARE_ID ;
      private long[] P003Z4_A71TABL_ID ;
      private long[] P003Z5_A122TARE_ID ;
      private long[] P003Z5_A71TABL_ID ;
      private string[] P003Z5_A129TARE_RESP_USUARIO ;
      private string[] P003Z6_A136TABL_ETI_TAR_EST ;
      private bool[] P003Z6_n136TABL_ETI_TAR_EST ;
      private long[] P003Z6_A122TARE_ID ;
      private long[] P003Z6_A71TABL_ID ;
      private long[] P003Z6_A135TABL_ETI_TAR_ID ;
      private string[] P003Z6_A549TABL_ETI_TAR_NOM ;
      private bool[] P003Z6_n549TABL_ETI_TAR_NOM ;
      /// <summary>
      /// Receives the error message out value when executeUdp calls execute, since executeUdp
      /// returns the message rather than passing it out.
      /// </summary>
      private string aP6_ErrorMessage ;
      private ExcelDocumentI AV16ExcelDocument ;
   }

   /// <summary>
   /// SQL side of the report: the cursor texts, the dynamic WHERE for the task query, result
   /// reading into the procedure's buffers, and parameter binding by name.
   /// </summary>
   public class prc_act_reporte_tareas__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the task query for one board, keeping only rows with TARE_EST_REG 'A' and joining
      /// the board and the state names. Each optional filter adds a clause only when given: a
      /// non-blank description adds a LIKE on the prefix pattern, and a start or end date other
      /// than DateTime.MinValue adds a bound on TARE_FECHA_SOL. With no filters, every active task
      /// of the board is returned.
      /// </summary>
      protected string conditional_P003Z2( IGxContext context ,
                                           string AV36TARE_DESCRIPCION ,
                                           DateTime AV19FechaInicio ,
                                           DateTime AV18FechaFin )
      {
         string scmdbuf;
         scmdbuf = "SELECT T1.TARE_ESTADO, T1.TARE_EST_REG, T1.TARE_FECHA_SOL, T1.TARE_DESCRIPCION, T1.TABL_ID, T1.TARE_USUARIO_REG, T1.TARE_ID, T1.TARE_PRIORIDAD, T2.TABL_NOMBRE, T1.TARE_CLIENTE, T1.TARE_AREA_SOLICITANTE, T1.TARE_SOLICITADO, T3.TARE_EST_NOMBRE, T1.TARE_FECHA_REG, T1.TARE_FECHA_INICIO, T1.TARE_FECHA_VEN, T1.TARE_OBSERVACION FROM ((TAREA T1 INNER JOIN TABLERO T2 ON T2.TABL_ID = T1.TABL_ID) LEFT JOIN ESTADO_TAREA T3 ON T3.TARE_ESTADO = T1.TARE_ESTADO)";
         // The board id is always required, so a board id with no tasks yields an empty sheet with
         // only headers.
         scmdbuf += " WHERE (T1.TABL_ID = :AV37TABL_ID) AND (T1.TARE_EST_REG = 'A')";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36TARE_DESCRIPCION)) )
         {
            scmdbuf += " AND (T1.TARE_DESCRIPCION LIKE :lV36TARE_DESCRIPCION)";
         }
         // DateTime.MinValue stands for no date, so passing it leaves that side of the range open.
         if ( ! (DateTime.MinValue==AV19FechaInicio) )
         {
            scmdbuf += " AND (T1.TARE_FECHA_SOL >= :AV19FechaInicio)";
         }
         if ( ! (DateTime.MinValue==AV18FechaFin) )
         {
            scmdbuf += " AND (T1.TARE_FECHA_SOL <= :AV18FechaFin)";
         }
         // Ordering by board and task id gives rows in ascending task id order.
         scmdbuf += " ORDER BY T1.TABL_ID, T1.TARE_ID";
         return scmdbuf;
      }

      /// <summary>
      /// Provides the SQL text for cursors built at run time. Only cursor 0 is dynamic, and its
      /// constraint array starts with description, start date and end date, the same order the
      /// procedure passes to dynParam.
      /// </summary>
      public override string getDynamicStatement( int cursor ,
                                                  IGxContext context ,
                                                  Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P003Z2(context, (string)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] );
         }
         // The other cursor numbers go to the base class.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Returns five cursors whose positions match the cursor numbers that the procedure passes to
      /// execute, readNext and close.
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
      /// Static, so the definitions are built once and shared by every instance of the helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Lazy creation: the first getCursors call builds the array and later calls reuse it.
         if ( def == null )
         {
            // Cursor 0 is a placeholder, since its text comes from getDynamicStatement. Cursor 1
            // finds responsibles whose code matches the pattern. Cursor 2 checks the task's
            // registering user against the same pattern. Cursor 3 lists all responsibles. Cursor 4
            // lists the active tags with their board tag names.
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
      /// Copies the current row into the buffer arrays. Result columns are 1-based and buffers
      /// 0-based, and every nullable column takes two slots, the value and then its wasNull flag.
      /// That is why cursor 0's 17 columns fill 32 slots.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The TABL_ID and TARE_ID columns get no null flag, so their slots do not follow
               // the two-per-column pattern.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((DateTime[]) buf[4])[0] = rslt.getDateTime(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getString(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((long[]) buf[8])[0] = rslt.getLong(5);
                  ((string[]) buf[9])[0] = rslt.getString(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((long[]) buf[11])[0] = rslt.getLong(7);
                  ((short[]) buf[12])[0] = rslt.getShort(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((string[]) buf[14])[0] = rslt.getString(9);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((string[]) buf[16])[0] = rslt.getString(10);
                  ((bool[]) buf[17])[0] = rslt.wasNull(10);
                  ((string[]) buf[18])[0] = rslt.getString(11);
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  ((string[]) buf[20])[0] = rslt.getString(12);
                  ((bool[]) buf[21])[0] = rslt.wasNull(12);
                  ((string[]) buf[22])[0] = rslt.getString(13);
                  ((bool[]) buf[23])[0] = rslt.wasNull(13);
                  ((DateTime[]) buf[24])[0] = rslt.getDateTime(14);
                  ((bool[]) buf[25])[0] = rslt.wasNull(14);
                  ((DateTime[]) buf[26])[0] = rslt.getDateTime(15);
                  ((bool[]) buf[27])[0] = rslt.wasNull(15);
                  ((DateTime[]) buf[28])[0] = rslt.getDateTime(16);
                  ((bool[]) buf[29])[0] = rslt.wasNull(16);
                  ((string[]) buf[30])[0] = rslt.getString(17);
                  ((bool[]) buf[31])[0] = rslt.wasNull(17);
                  return;
               // Cursor 1: the first two columns are the concatenated full name and the
               // responsible code, both read without null flags.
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
      /// Binds parameters by the names used in the SQL text. For each cursor, the order of parms
      /// must match the object array that the procedure passes to execute.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // All four values are handed over even when getDynamicStatement left some of the
               // optional clauses out.
               case 0 :
                  stmt.SetParameter("AV37TABL_ID", parms[0]);
                  stmt.SetParameter("lV36TARE_DESCRIPCION", parms[1]);
                  stmt.SetParameter("AV19FechaInicio", parms[2]);
                  stmt.SetParameter("AV18FechaFin", parms[3]);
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

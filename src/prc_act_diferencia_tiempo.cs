/*
 * Computes the signed number of seconds from a start date-time to an end date-time as whole days
 * times 86400 plus the difference of the two times of day. execute copies the inputs into fields,
 * initialize resets the working fields and builds the data store provider, and executePrivate then
 * splits each instant into its date and its time, calling S111 once per instant. S111 reads
 * AV10Fecha_hora and leaves its seconds since midnight in AV20tiempo, so each call must be
 * preceded by setting that field and followed by copying the result. executeSubmit runs the same
 * work on a thread-pool instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class prc_act_diferencia_tiempo : GXProcedure
   {
      public prc_act_diferencia_tiempo( )
      {
         // The parameterless constructor owns a new context and marks itself main, so cleanup
         // later closes that context's connections.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public prc_act_diferencia_tiempo( IGxContext context )
      {
         // A caller-supplied context is shared, so IsMain is false and cleanup leaves its
         // connections open.
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( DateTime aP0_Fecha_ini ,
                           DateTime aP1_GxFecha_fin ,
                           out long aP2_tiempo_seg )
      {
         this.AV11Fecha_ini = aP0_Fecha_ini;
         this.GxFecha_fin = aP1_GxFecha_fin;
         this.AV23tiempo_seg = 0 ;
         initialize();
         executePrivate();
         aP2_tiempo_seg=this.AV23tiempo_seg;
      }

      public long executeUdp( DateTime aP0_Fecha_ini ,
                              DateTime aP1_GxFecha_fin )
      {
         // The out target is the unused field aP2_tiempo_seg; the value is returned from
         // AV23tiempo_seg instead.
         execute(aP0_Fecha_ini, aP1_GxFecha_fin, out aP2_tiempo_seg);
         return AV23tiempo_seg ;
      }

      public void executeSubmit( DateTime aP0_Fecha_ini ,
                                 DateTime aP1_GxFecha_fin ,
                                 out long aP2_tiempo_seg )
      {
         prc_act_diferencia_tiempo objprc_act_diferencia_tiempo;
         // A separate instance receives the inputs and its own initialize, so the pool thread
         // works only on that instance's fields.
         objprc_act_diferencia_tiempo = new prc_act_diferencia_tiempo();
         objprc_act_diferencia_tiempo.AV11Fecha_ini = aP0_Fecha_ini;
         objprc_act_diferencia_tiempo.GxFecha_fin = aP1_GxFecha_fin;
         objprc_act_diferencia_tiempo.AV23tiempo_seg = 0 ;
         objprc_act_diferencia_tiempo.context.SetSubmitInitialConfig(context);
         objprc_act_diferencia_tiempo.initialize();
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objprc_act_diferencia_tiempo);
         aP2_tiempo_seg=this.AV23tiempo_seg;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_act_diferencia_tiempo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Pool-thread failures are logged before being rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // DateTime.MinValue means no end was given, and the server's current time is used;
         // pr_default must already exist, which initialize guarantees.
         if ( DateTime.MinValue == GxFecha_fin )
         {
            AV9Fecha_fin = DateTimeUtil.ServerNow( context, pr_default);
         }
         else
         {
            AV9Fecha_fin = GxFecha_fin;
         }
         // ResetTime keeps only the date, so DDiff counts whole calendar days.
         AV12FFecha_fin = DateTimeUtil.ResetTime( AV9Fecha_fin ) ;
         AV13FFecha_ini = DateTimeUtil.ResetTime( AV11Fecha_ini ) ;
         // ResetDate keeps only the time of day, so the comparison below compares clock times
         // regardless of date.
         AV15HFecha_fin = DateTimeUtil.ResetDate( AV9Fecha_fin ) ;
         AV16HFecha_ini = DateTimeUtil.ResetDate( AV11Fecha_ini ) ;
         AV8Diferencia = (long)(DateTimeUtil.DDiff( AV12FFecha_fin, AV13FFecha_ini)) ;
         if ( AV8Diferencia > 0 )
         {
            if ( AV15HFecha_fin > AV16HFecha_ini )
            {
               AV10Fecha_hora = AV9Fecha_fin;
               /* Execute user subroutine: 'CALCULAR TIEMPO' */
               S111 ();
               if (returnInSub) { cleanup(); return; }
               AV21tiempo_dia1 = AV20tiempo;
               AV10Fecha_hora = AV11Fecha_ini;
               /* Execute user subroutine: 'CALCULAR TIEMPO' */
               S111 ();
               if (returnInSub) { cleanup(); return; }
               AV22tiempo_dia2 = AV20tiempo;
               // End clock time is later than start clock time, so the partial day simply adds:
               // days 1, start 08:00 (28800), end 10:00 (36000) gives 86400+36000-28800 = 93600.
               AV23tiempo_seg = AV8Diferencia*24*60*60+AV21tiempo_dia1-AV22tiempo_dia2 ;
            }
            else
            {
               // The roles are swapped here, so tiempo_dia1 holds the start's time and tiempo_dia2
               // the end's.
               AV10Fecha_hora = AV11Fecha_ini;
               /* Execute user subroutine: 'CALCULAR TIEMPO' */
               S111 ();
               if (returnInSub) { cleanup(); return; }
               AV21tiempo_dia1 = AV20tiempo;
               AV10Fecha_hora = AV9Fecha_fin;
               /* Execute user subroutine: 'CALCULAR TIEMPO' */
               S111 ();
               if (returnInSub) { cleanup(); return; }
               AV22tiempo_dia2 = AV20tiempo;
               // This equals days*86400 + end - start, the same result as the other branch; days
               // 2, start 22:00 (79200), end 01:30 (5400) gives 172800-(79200-5400) = 99000, which
               // is 27.5 hours.
               AV23tiempo_seg = AV8Diferencia*24*60*60-(AV21tiempo_dia1-AV22tiempo_dia2) ;
            }
         }
         else
         {
            // On the same day only the time of day counts. An end on an earlier date than the start
            // also counts its (negative) whole days, so the result is negative.
            AV10Fecha_hora = AV9Fecha_fin;
            /* Execute user subroutine: 'CALCULAR TIEMPO' */
            S111 ();
            if (returnInSub) { cleanup(); return; }
            AV21tiempo_dia1 = AV20tiempo;
            AV10Fecha_hora = AV11Fecha_ini;
            /* Execute user subroutine: 'CALCULAR TIEMPO' */
            S111 ();
            if (returnInSub) { cleanup(); return; }
            AV22tiempo_dia2 = AV20tiempo;
            // Days -1, start 12:00 (43200), end 10:00 (36000) gives -86400+36000-43200 = -93600.
            AV23tiempo_seg = AV8Diferencia*24*60*60+AV21tiempo_dia1-AV22tiempo_dia2 ;
         }
         cleanup();
      }

      protected void S111( )
      {
         /* 'CALCULAR TIEMPO' Routine */
         AV17hour = (short)(DateTimeUtil.Hour( AV10Fecha_hora)) ;
         AV18minute = (short)(DateTimeUtil.Minute( AV10Fecha_hora)) ;
         AV19second = (short)(DateTimeUtil.Second( AV10Fecha_hora)) ;
         // The result ranges from 0 to 86399, since fractions of a second are dropped.
         AV20tiempo = AV17hour*60*60+AV18minute*60+AV19second ;
      }

      public override void cleanup( )
      {
         // Connections are closed only by a main instance, so a caller sharing its context keeps
         // them; exitApplication runs in every case.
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

      public override void initialize( )
      {
         // Working dates are reset so that no values from an earlier run carry over when the
         // instance is reused.
         AV9Fecha_fin = DateTime.MinValue;
         AV12FFecha_fin = DateTime.MinValue;
         AV13FFecha_ini = DateTime.MinValue;
         AV15HFecha_fin = DateTime.MinValue;
         AV16HFecha_ini = DateTime.MinValue;
         AV10Fecha_hora = DateTime.MinValue;
         // The provider is built with no cursor parameters; executePrivate uses it only to read
         // the server time.
         pr_default = new DataStoreProvider(context, new prc_act_diferencia_tiempo__default(),
            new Object[][] {
            }
         );
         context.Gx_err = 0;
      }

      private short AV17hour ;
      private short AV18minute ;
      private short AV19second ;
      private long AV23tiempo_seg ;
      private long AV8Diferencia ;
      private long AV21tiempo_dia1 ;
      private long AV20tiempo ;
      private long AV22tiempo_dia2 ;
      private DateTime AV11Fecha_ini ;
      private DateTime GxFecha_fin ;
      private DateTime AV9Fecha_fin ;
      private DateTime AV15HFecha_fin ;
      private DateTime AV16HFecha_ini ;
      private DateTime AV10Fecha_hora ;
      private DateTime AV12FFecha_fin ;
      private DateTime AV13FFecha_ini ;
      private bool returnInSub ;
      private IDataStoreProvider pr_default ;
      private IGxDataStore dsAFPrivado;
      private IGxDataStore dsDefault;
      private long aP2_tiempo_seg ;
   }

   public class prc_act_diferencia_tiempo__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definitions are static and built once, then shared by every instance of this
         // helper.
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

   }

}

// Stands in for the GeneXus runtime: the cursors that the procedures' helper classes define,
// run on the Default data store.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using Npgsql;
namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      /// <summary>
      /// Each data store takes its Npgsql connection string from GX_CONNECTION_ and its name in
      /// capitals, such as GX_CONNECTION_DEFAULT.
      /// </summary>
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( string name in new string[] {"Default", "AFPrivado"} )
         {
            context.DataStores[name] = new GxDataStore( Environment.GetEnvironmentVariable( "GX_CONNECTION_" + name.ToUpperInvariant()));
         }
      }
   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor ,
                     Object[] parms ) ;

      void execute( int cursor ,
                    Object[] parms ) ;

      void readNext( int cursor ) ;

      int getStatus( int cursor ) ;

      void close( int cursor ) ;
   }

   /// <summary>
   /// Runs a helper's cursors and fills each cursor's buffers with its current row. A cursor's
   /// rows are read whole when it is executed, so other cursors can run on the same connection
   /// while it is open.
   /// </summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      private IGxContext context ;
      private IDataStoreHelper helper ;
      private ICursor[] cursors ;
      private Object[][] buffers ;
      private List<Object[]>[] rows ;
      private int[] current ;

      public DataStoreProvider( IGxContext context ,
                                IDataStoreHelper helper ,
                                Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         rows = new List<Object[]>[cursors.Length];
         current = new int[cursors.Length];
      }

      /// <summary>
      /// parms[0] holds the values that decide which conditions the cursor's statement takes.
      /// </summary>
      public void dynParam( int cursor ,
                            Object[] parms )
      {
         cursors[cursor].Statement = helper.getDynamicStatement( cursor, context, (Object[])parms[0]);
      }

      public void execute( int cursor ,
                           Object[] parms )
      {
         rows[cursor] = new List<Object[]>();
         using ( NpgsqlCommand cmd = new NpgsqlCommand( cursors[cursor].Statement, context.GetDataStore( "Default").Connection) )
         {
            helper.setParameters( cursor, new FieldSetter( cmd), parms);
            using ( NpgsqlDataReader reader = cmd.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  Object[] row = new Object[reader.FieldCount];
                  reader.GetValues( row);
                  rows[cursor].Add( row);
               }
            }
         }
         current[cursor] = 0;
         fetch( cursor);
      }

      public void readNext( int cursor )
      {
         current[cursor]++;
         fetch( cursor);
      }

      /// <summary>
      /// 101 once the cursor has passed its last row.
      /// </summary>
      public int getStatus( int cursor )
      {
         return current[cursor] < rows[cursor].Count ? 0 : 101;
      }

      public void close( int cursor )
      {
         rows[cursor].Clear();
      }

      private void fetch( int cursor )
      {
         if ( getStatus( cursor) == 0 )
         {
            helper.getResults( cursor, new FieldGetter( rows[cursor][current[cursor]]), buffers[cursor]);
         }
      }
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( ) ;

      string getDynamicStatement( int cursor ,
                                  IGxContext context ,
                                  Object[] dynConstraints ) ;

      void getResults( int cursor ,
                       IFieldGetter rslt ,
                       Object[] buf ) ;

      void setParameters( int cursor ,
                          IFieldSetter stmt ,
                          Object[] parms ) ;
   }

   public class DataStoreHelperBase
   {
      /// <summary>
      /// A helper whose cursors are built from their filters gives their statements here.
      /// </summary>
      public virtual string getDynamicStatement( int cursor ,
                                                 IGxContext context ,
                                                 Object[] dynConstraints )
      {
         return null;
      }
   }

   public interface ICursor
   {
      string Statement { get; set; }
   }

   public class Cursor : ICursor
   {
      public Cursor( CursorDef def )
      {
         Statement = def.Statement;
      }

      public string Statement { get; set; }
   }

   public class CursorDef
   {
      public CursorDef( string stmt )
      {
         Statement = stmt;
      }

      public string Statement { get; }
   }

   /// <summary>
   /// Columns count from 1. A NULL reads as 0, "" or DateTime.MinValue, and wasNull tells it.
   /// </summary>
   public interface IFieldGetter
   {
      bool wasNull( int col ) ;

      long getLong( int col ) ;

      short getShort( int col ) ;

      string getString( int col ) ;

      DateTime getDateTime( int col ) ;
   }

   public interface IFieldSetter
   {
      void SetParameter( string name ,
                         Object value ) ;
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public class FieldGetter : IFieldGetter
   {
      private Object[] row ;

      public FieldGetter( Object[] row )
      {
         this.row = row;
      }

      public bool wasNull( int col )
      {
         return row[col-1] is DBNull;
      }

      public long getLong( int col )
      {
         return wasNull( col) ? 0 : Convert.ToInt64( row[col-1]);
      }

      public short getShort( int col )
      {
         return wasNull( col) ? (short)0 : Convert.ToInt16( row[col-1]);
      }

      public string getString( int col )
      {
         return wasNull( col) ? "" : Convert.ToString( row[col-1]);
      }

      public DateTime getDateTime( int col )
      {
         return wasNull( col) ? DateTime.MinValue : Convert.ToDateTime( row[col-1]);
      }
   }

   /// <summary>
   /// Sets the statement's :name placeholders. A value whose placeholder the statement left out
   /// is not sent.
   /// </summary>
   public class FieldSetter : IFieldSetter
   {
      private NpgsqlCommand cmd ;

      public FieldSetter( NpgsqlCommand cmd )
      {
         this.cmd = cmd;
      }

      public void SetParameter( string name ,
                                Object value )
      {
         cmd.Parameters.AddWithValue( name, value);
      }
   }
}

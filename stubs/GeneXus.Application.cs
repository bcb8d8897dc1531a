// Stands in for the GeneXus runtime: the context a procedure runs in.
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Application
{
   public interface IGxContext
   {
      Dictionary<string, IGxDataStore> DataStores { get; }

      int Gx_err { get; set; }

      LocalUtil localUtil { get; }

      IGxDataStore GetDataStore( string name ) ;

      void SetDefaultTheme( string theme ) ;

      void SetSubmitInitialConfig( IGxContext context ) ;

      void CloseConnections( ) ;

      IGxSession GetSession( ) ;
   }

   public class GxContext : IGxContext
   {
      public Dictionary<string, IGxDataStore> DataStores { get; } = new Dictionary<string, IGxDataStore>();

      public int Gx_err { get; set; }

      public LocalUtil localUtil { get; } = new LocalUtil();

      public IGxDataStore GetDataStore( string name )
      {
         return DataStores[name];
      }

      /// <summary>
      /// The theme dresses the pages. A procedure run directly shows none, so there is nothing
      /// to set.
      /// </summary>
      public void SetDefaultTheme( string theme )
      {
      }

      /// <summary>
      /// Gives a submitted copy the caller's data store settings, on connections of its own.
      /// </summary>
      public void SetSubmitInitialConfig( IGxContext context )
      {
         foreach ( KeyValuePair<string, IGxDataStore> dataStore in context.DataStores )
         {
            DataStores[dataStore.Key] = new GxDataStore( dataStore.Value.ConnectionString);
         }
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore dataStore in DataStores.Values )
         {
            dataStore.Close();
         }
      }

      public IGxSession GetSession( )
      {
         return new GxSession();
      }
   }
}

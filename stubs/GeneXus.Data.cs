// Stands in for the GeneXus runtime: the data stores, each on a PostgreSQL database through Npgsql.
using System;
using Npgsql;
namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      string ConnectionString { get; }

      NpgsqlConnection Connection { get; }

      void Close( ) ;
   }
}

namespace GeneXus.Data.ADO
{
   /// <summary>
   /// A data store's connection opens at its first use and stays open until Close.
   /// </summary>
   public class GxDataStore : IGxDataStore
   {
      private NpgsqlConnection connection ;

      public GxDataStore( string connectionString )
      {
         ConnectionString = connectionString;
      }

      public string ConnectionString { get; }

      public NpgsqlConnection Connection
      {
         get {
            if ( connection == null )
            {
               connection = new NpgsqlConnection( ConnectionString);
               connection.Open();
            }
            return connection;
         }
      }

      public void Close( )
      {
         connection?.Dispose();
         connection = null;
      }
   }
}

// Stand-in for the GeneXus .NET runtime: the context a procedure runs in, with its data stores.
namespace GeneXus.Application {
   using System.Collections.Generic;
   using GeneXus.Data;
   using GeneXus.Utils;

   public interface IGxContext
   {
      LocalUtil localUtil { get; }
      short Gx_err { get; set; }
      IDictionary<string, IGxDataStore> DataStores { get; }
      IGxDataStore GetDataStore( string name );
      void SetDefaultTheme( string name );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      private readonly LocalUtil util = new LocalUtil( ) ;
      private readonly Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>( ) ;

      public LocalUtil localUtil => util;
      public short Gx_err { get; set; }
      public IDictionary<string, IGxDataStore> DataStores => dataStores;

      public IGxDataStore GetDataStore( string name )
      {
         dataStores.TryGetValue( name, out IGxDataStore ds);
         return ds ;
      }

      // No themes are drawn here.
      public void SetDefaultTheme( string name )
      {
      }

      /// <summary>
      /// Gives this context's data stores the connection settings of the caller's.
      /// </summary>
      public void SetSubmitInitialConfig( IGxContext context )
      {
         foreach ( IGxDataStore ds in context.DataStores.Values )
         {
            IGxDataStore own = GetDataStore( ds.Name);
            if ( own != null )
            {
               own.ConnectionString = ds.ConnectionString;
            }
         }
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore ds in dataStores.Values )
         {
            ds.Close( ) ;
         }
      }

   }

}

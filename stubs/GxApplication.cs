// Stand-in for the GeneXus runtime, which can't be had here: the context and the procedure base
// that the generated procedures call, written from those callers alone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Data;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      IGxDataStore GetDataStore( string name );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
      short Gx_err { get; set; }
   }

   public class GxContext : IGxContext
   {
      // Connection strings by data store name in capitals, as DataStoreUtil.LoadDataStores reads them.
      internal Dictionary<string, string> connectionStrings = new Dictionary<string, string>();
      private readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>();

      public short Gx_err { get; set; }

      public IGxDataStore GetDataStore( string name )
      {
         string key = name.ToUpperInvariant();
         if ( !dataStores.TryGetValue(key, out GxDataStore dataStore) )
         {
            connectionStrings.TryGetValue(key, out string connectionString);
            dataStore = new GxDataStore(name, connectionString);
            dataStores[key] = dataStore;
         }
         return dataStore;
      }

      // No page is drawn here: a theme has nothing to style.
      public void SetDefaultTheme( string theme )
      {
      }

      // A submitted procedure runs with its caller's settings.
      public void SetSubmitInitialConfig( IGxContext context )
      {
         connectionStrings = new Dictionary<string, string>(((GxContext)context).connectionStrings);
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore dataStore in dataStores.Values )
         {
            dataStore.Close();
         }
      }
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;

      public abstract void initialize( );

      public abstract void cleanup( );

      // The host goes on serving after a procedure ends: there is no application to end here.
      protected void exitApplication( )
      {
      }

      // The worker thread runs under the caller's culture.
      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return state => {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            callback(state);
         };
      }
   }
}

// Stand-in for the GeneXus .NET runtime (no registry serves it): the context, the procedure base
// class and the message table, written from what this project's files call.
using System;
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      IGxDataStore GetDataStore( string name );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext other );
      string GetMessage( string id, string defaultText );
      void CommitDataStores( string auditName );
      void CloseConnections( );
   }

   /// <summary>
   /// Holds one data store per name, names matching whatever their case. A store with no
   /// connection string is made on request and fails only when a statement runs on it.
   /// </summary>
   public class GxContext : IGxContext
   {
      private readonly Dictionary<string, GxDataStore> stores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);

      public short Gx_err { get; set; }

      public IGxDataStore GetDataStore( string name )
      {
         if ( ! stores.TryGetValue(name, out GxDataStore store) )
         {
            stores[name] = store = new GxDataStore(name);
         }
         return store;
      }

      /// <summary>Nothing is drawn here, so a theme has nothing to style.</summary>
      public void SetDefaultTheme( string theme )
      {
      }

      /// <summary>The work submitted elsewhere connects where the other context connects.</summary>
      public void SetSubmitInitialConfig( IGxContext other )
      {
         foreach ( GxDataStore store in ((GxContext)other).stores.Values )
         {
            ((GxDataStore)GetDataStore(store.Name)).ConnectionString = store.ConnectionString;
         }
      }

      public string GetMessage( string id, string defaultText )
      {
         return GeneXus.Resources.GxMessages.Texts.TryGetValue(id, out string text) ? text : defaultText;
      }

      public void CommitDataStores( string auditName )
      {
         foreach ( GxDataStore store in stores.Values )
         {
            store.Commit();
         }
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore store in stores.Values )
         {
            store.Close();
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
      protected MessageList GX_msglist = new MessageList();

      public abstract void initialize( );

      /// <summary>A standalone run ends when its caller returns; cleanup has released all.</summary>
      protected void exitApplication( )
      {
      }
   }
}

namespace GeneXus.Resources
{
   public static class GxMessages
   {
      public static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
      {
         ["GXM_noupdate"] = "The record already exists and was not added",
      };
   }
}

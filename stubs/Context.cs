// Stand-in for the generator runtime's context (namespace GeneXus.Application): one per page or
// procedure run, holding the database connection, the messages and the current request's session,
// cookies and method (taken from GxWebRequest.Current, which the host makes current).
// Web-only members live in Web.cs (this class is partial).
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using Mono.Data.Sqlite;

namespace GeneXus.Application
{
   public partial class IGxContext
   {
      public int Gx_err;
      public msglist GX_msglist = new msglist();
      public LocalUtil localUtil = new LocalUtil();
      internal GxWebRequest request = GxWebRequest.Current ?? new GxWebRequest("GET", "", "");
      IGxDataStore dataStore;
      SqliteConnection connection;
      SqliteTransaction transaction;

      public IGxDataStore GetDataStore( string name)
      {
         return dataStore ?? (dataStore = new IGxDataStore());
      }

      public IGxSession GetSession( )
      {
         return new IGxSession(request);
      }

      public string GetCookie( string name)
      {
         string value;
         return request.Cookies.TryGetValue(name, out value) ? value : "";
      }

      public string GetRequestMethod( )
      {
         return request.Method;
      }

      public void SetDefaultTheme( string theme)
      {
      }

      public void SetSubmitInitialConfig( IGxContext caller)
      {
         request = caller.request;
      }

      public string GetMessage( string id, string language)
      {
         // Only GXM_badnum gets fixed text here and any other id comes back unchanged, whereas the
         // runtime looks the id up in its message resources for the given language.
         return id == "GXM_badnum" ? "Número inválido" : id;
      }

      // The setting TAREAS_DB names the SQLite database file.
      internal SqliteCommand Command( string sql, bool write)
      {
         if ( connection == null )
         {
            connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("TAREAS_DB") + ";Version=3;FailIfMissing=True;Journal Mode=WAL");
            connection.Open();
            using ( SqliteCommand pragma = new SqliteCommand("PRAGMA busy_timeout=10000;", connection) )
               pragma.ExecuteNonQuery();
         }
         if ( write && transaction == null )
            transaction = connection.BeginTransaction();
         return new SqliteCommand(sql, connection, transaction);
      }

      public void CommitDataStores( string name, IDataStoreProvider pr)
      {
         if ( transaction != null )
         {
            transaction.Commit();
            transaction = null;
         }
      }

      public void CloseConnections( )
      {
         if ( transaction != null )
         {
            transaction.Rollback();
            transaction = null;
         }
         if ( connection != null )
         {
            connection.Close();
            connection = null;
         }
      }
   }

   public class GxContext : IGxContext
   {
   }

   public class msglist
   {
      readonly System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();

      public void addItem( string text)
      {
         lock ( items ) items.Add(text);
      }

      /// <summary>
      /// The type and att arguments are dropped in this stub, so errors and plain messages are not
      /// told apart, unlike the runtime's message list, which keeps both.
      /// </summary>
      public void addItem( string text, int type, string att)
      {
         addItem(text);
      }

      public int ItemCount
      {
         get { return items.Count; }
      }

      public string getItemText( int i)
      {
         return items[i - 1];
      }
   }
}

namespace GeneXus.Http
{
   using GeneXus.Application;

   public class IGxSession
   {
      readonly GxWebRequest request;

      public IGxSession( GxWebRequest request)
      {
         this.request = request;
      }

      public string Get( string key)
      {
         string value;
         lock ( request.Session ) return request.Session.TryGetValue(key, out value) ? value : "";
      }

      public void Set( string key, string value)
      {
         lock ( request.Session ) request.Session[key] = value;
      }
   }
}

namespace GeneXus.Data
{
   public class IGxDataStore
   {
      public SmartCache SmartCacheProvider = new SmartCache();
   }

   // No query cache runs here, so there is nothing to mark stale.
   public class SmartCache
   {
      public void SetUpdated( string table)
      {
      }
   }
}

namespace GeneXus { }
namespace GeneXus.Apis { }
namespace GeneXus.Cache { }
namespace GeneXus.Configuration { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Db { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Mail { }
namespace GeneXus.Metadata { }
namespace GeneXus.Reorg { }
namespace GeneXus.Resources { }
namespace GeneXus.Search { }
namespace GeneXus.Security { }
namespace GeneXus.Securityapi { }
namespace GeneXus.Services { }
namespace GeneXus.Storage { }
namespace GeneXus.Utils.Simple { }
namespace GeneXus.Web.Security { }
namespace GeneXus.XML { }

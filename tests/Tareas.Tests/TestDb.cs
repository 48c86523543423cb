/*
 * Builds a fresh SQLite database for each test and sets the current fake web request. Open waits
 * for submitted procedures, points TAREAS_DB at a new temp file, runs the schema plus seed SQL,
 * then resets the request. Execute and Scalar read TAREAS_DB on every call, so they hit the newest
 * database.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Procedure;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tareas.Tests
{
   // Each test gets its own database made from db/schema.sql and its own rows, and its own request.
   static class TestDb
   {
      static string Root( )
      {
         string dir = AppDomain.CurrentDomain.BaseDirectory;
         // Climbs upward from the build output folder until a parent holds db/schema.sql.
         while ( !File.Exists(Path.Combine(dir, "db", "schema.sql")) )
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
         return dir;
      }

      public static void Open( string seedSql)
      {
         GXProcedure.WaitSubmitted();
         // The "N" Guid format gives 32 hex digits, so every call names a distinct file.
         string path = Path.Combine(Path.GetTempPath(), "tareas-test-" + Guid.NewGuid().ToString("N") + ".db");
         Environment.SetEnvironmentVariable("TAREAS_DB", path);
         // Seed rows follow the schema in one batch, so they can rely on its tables.
         Execute(File.ReadAllText(Path.Combine(Root(), "db", "schema.sql")) + seedSql);
         // Leaves an anonymous GET request with an empty query as current.
         Request("GET", "", null);
      }

      public static GxWebRequest Request( string method, string query, string user)
      {
         GxWebRequest request = new GxWebRequest(method, "wbp_act_tareas02.aspx", query);
         // A null user leaves the session empty, which models a request with no login.
         if ( user != null )
         {
            request.Session["SES_CODIGO_USUARIO"] = user;
            request.Session["SES_NOMBRE_USUARIO"] = user;
         }
         GxWebRequest.Current = request;
         return request;
      }

      static SqliteConnection Connect( )
      {
         SqliteConnection connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("TAREAS_DB") + ";Version=3;Journal Mode=WAL");
         connection.Open();
         return connection;
      }

      public static void Execute( string sql)
      {
         using ( SqliteConnection connection = Connect() )
         using ( SqliteCommand command = new SqliteCommand(sql, connection) )
            command.ExecuteNonQuery();
      }

      public static string Scalar( string sql)
      {
         using ( SqliteConnection connection = Connect() )
         using ( SqliteCommand command = new SqliteCommand(sql, connection) )
            return Convert.ToString(command.ExecuteScalar() ?? "");
      }
   }
}

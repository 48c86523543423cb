// Stand-in for the generator runtime's data layer (namespace GeneXus.Data.NTier): runs each
// helper's cursor SQL on SQLite through Mono.Data.Sqlite, with the helper's named @ parameters.
// SQLite plays the SQL Server the SQL is written for: only "SELECT TOP n" is rewritten to LIMIT n.
// A select cursor reads its rows when it executes; writes run in the context's transaction.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace GeneXus.Data.NTier
{
   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 0,
      GX_MASKLOOPLOCK = 1
   }

   public enum GxCacheFrequency
   {
      OFF,
      TIME_TO_TIME
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context)
      {
      }
   }

   public class CursorDef
   {
      internal readonly string Name, Sql;
      internal readonly Object[] ParmDefs;

      /// <summary>
      /// Only the name, SQL and parameter definitions are kept. Hold, the error mask, forUpdate,
      /// block size and the cache settings are ignored, where the runtime uses them to cache
      /// results and to handle lock errors.
      /// </summary>
      public CursorDef( string name, string sql, bool hold, GxErrorMask mask, bool forUpdate, IDataStoreHelper helper, Object[] parmDefs, int blockSize, GxCacheFrequency cache, bool cacheable, bool hasParms)
      {
         Name = name;
         Sql = sql;
         ParmDefs = parmDefs;
      }

      public CursorDef( string name, string sql, GxErrorMask mask, Object[] parmDefs)
      {
         Name = name;
         Sql = sql;
         ParmDefs = parmDefs;
      }
   }

   public interface ICursor
   {
   }

   public abstract class Cursor : ICursor
   {
      internal readonly CursorDef Def;
      internal List<object[]> Rows = new List<object[]>();
      internal int Position;

      protected Cursor( CursorDef def)
      {
         Def = def;
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def) : base(def)
      {
      }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def) : base(def)
      {
      }
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf);
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms);
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints);
   }

   public class DataStoreHelperBase
   {
      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints)
      {
         return null;
      }
   }

   public interface IFieldGetter
   {
      long getLong( int i);
      int getInt( int i);
      short getShort( int i);
      string getString( int i, int len);
      string getVarchar( int i);
      DateTime getGXDate( int i);
      bool wasNull( int i);
   }

   public interface IFieldSetter
   {
      void SetParameter( int i, object value);
      void setNull( int i, SqlDbType type);
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor);
      void execute( int cursor, Object[] parms);
      int getStatus( int cursor);
      void readNext( int cursor);
      void close( int cursor);
      void dynParam( int cursor, Object[] dyn);
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Object[][] buffers;
      readonly ICursor[] cursors;
      readonly Dictionary<int, Object[]> dynValues = new Dictionary<int, Object[]>();
      static readonly Regex top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers)
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
      }

      public void dynParam( int cursor, Object[] dyn)
      {
         dynValues[cursor] = (Object[])dyn[0];
      }

      public void execute( int cursor)
      {
         execute(cursor, new Object[0]);
      }

      public void execute( int cursor, Object[] parms)
      {
         Cursor c = (Cursor)cursors[cursor];
         string sql = c.Def.Sql;
         Object[] extra = new Object[0];
         Object[] dyn;
         if ( dynValues.TryGetValue(cursor, out dyn) )
         {
            Object[] stmt = helper.getDynamicStatement(cursor, context, dyn);
            sql = (string)stmt[0];
            extra = (Object[])stmt[1];
         }
         Match m = top.Match(sql);
         if ( m.Success )
            sql = "SELECT " + sql.Substring(m.Length).TrimEnd() + " LIMIT " + m.Groups[1].Value;
         using ( SqliteCommand cmd = context.Command(sql, c is UpdateCursor) )
         {
            helper.setParameters(cursor, new FieldSetter(cmd, c.Def.ParmDefs), parms);
            foreach ( Object[] p in extra )
               cmd.Parameters.AddWithValue((string)p[0], FieldSetter.Value(p[1]));
            c.Rows = new List<object[]>();
            c.Position = 0;
            if ( c is UpdateCursor )
            {
               cmd.ExecuteNonQuery();
               return;
            }
            using ( SqliteDataReader reader = cmd.ExecuteReader() )
               while ( reader.Read() )
               {
                  object[] row = new object[reader.FieldCount];
                  reader.GetValues(row);
                  c.Rows.Add(row);
               }
         }
         Fill(cursor, c);
      }

      void Fill( int cursor, Cursor c)
      {
         if ( c.Position < c.Rows.Count )
            helper.getResults(cursor, new FieldGetter(c.Rows[c.Position]), buffers[cursor]);
      }

      public int getStatus( int cursor)
      {
         Cursor c = (Cursor)cursors[cursor];
         // An update cursor always reports 0 here. A failed write, such as a duplicate key,
         // surfaces as an exception from ExecuteNonQuery, not as a status: the runtime reports a
         // duplicate as status 1.
         return c is UpdateCursor || c.Position < c.Rows.Count ? 0 : 101;
      }

      public void readNext( int cursor)
      {
         Cursor c = (Cursor)cursors[cursor];
         c.Position++;
         Fill(cursor, c);
      }

      public void close( int cursor)
      {
         Cursor c = (Cursor)cursors[cursor];
         c.Rows = new List<object[]>();
         c.Position = 0;
      }
   }

   class FieldGetter : IFieldGetter
   {
      readonly object[] row;

      public FieldGetter( object[] row)
      {
         this.row = row;
      }

      object At( int i)
      {
         return row[i - 1];
      }

      public bool wasNull( int i)
      {
         return At(i) == null || At(i) is DBNull;
      }

      public long getLong( int i)
      {
         return wasNull(i) ? 0 : Convert.ToInt64(At(i));
      }

      public int getInt( int i)
      {
         return (int)getLong(i);
      }

      public short getShort( int i)
      {
         return (short)getLong(i);
      }

      /// <summary>
      /// len is ignored, so a character column comes back exactly as stored. The runtime returns it
      /// at the field's length.
      /// </summary>
      public string getString( int i, int len)
      {
         return getVarchar(i);
      }

      public string getVarchar( int i)
      {
         return wasNull(i) ? "" : Convert.ToString(At(i), System.Globalization.CultureInfo.InvariantCulture);
      }

      public DateTime getGXDate( int i)
      {
         DateTime d;
         if ( At(i) is DateTime )
            return ((DateTime)At(i)).Date;
         return DateTime.TryParse(getVarchar(i), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d) ? d.Date : DateTime.MinValue;
      }
   }

   class FieldSetter : IFieldSetter
   {
      readonly SqliteCommand cmd;
      readonly Object[] defs;

      public FieldSetter( SqliteCommand cmd, Object[] defs)
      {
         this.cmd = cmd;
         this.defs = defs;
      }

      internal static object Value( object value)
      {
         if ( value is DateTime )
         {
            DateTime d = (DateTime)value;
            if ( d == DateTime.MinValue )
               return DBNull.Value;
            return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss");
         }
         return value ?? DBNull.Value;
      }

      string Name( int i)
      {
         return (string)((Object[])defs[i - 1])[0];
      }

      public void SetParameter( int i, object value)
      {
         cmd.Parameters.AddWithValue(Name(i), Value(value));
      }

      public void setNull( int i, SqlDbType type)
      {
         cmd.Parameters.AddWithValue(Name(i), DBNull.Value);
      }
   }
}

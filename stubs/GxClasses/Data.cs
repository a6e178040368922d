// Runtime stand-in (see Runtime.cs): data stores and cursors on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Db;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      NpgsqlConnection Connection { get; }
      void Close( );
   }

   public class GxDataStore : IGxDataStore
   {
      private readonly string connectionString;
      private NpgsqlConnection connection;
      public GxDataStore( string connectionString ) { this.connectionString = connectionString; }
      public NpgsqlConnection Connection
      {
         get
         {
            if ( connection == null ) { connection = new NpgsqlConnection(connectionString); connection.Open(); }
            return connection;
         }
      }
      public void Close( ) { connection?.Dispose(); connection = null; }
   }

   public static class DataStoreUtil
   {
      // Every store named in the setting DATASTORES opens the database of the setting DATABASE.
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( string name in (Config.Get("DATASTORES") ?? "Default").Split(',') )
            context.DataStores[name.Trim()] = new GxDataStore(Config.Get("DATABASE"));
      }
   }
}

namespace GeneXus.Db
{
   /// <summary>
   /// This stub has only six parameter types, while the GeneXus enum has more.
   /// </summary>
   public enum GXType { Char, VarChar, Int16, Int32, Date, DateTime }
}

namespace GeneXus.Data.NTier
{
   public class ParDef
   {
      public string Name; public GXType Type; public int Length, Decimals;
      public ParDef( string name, GXType type, int length, int decimals ) { Name = name; Type = type; Length = length; Decimals = decimals; }
   }

   public class CursorDef
   {
      public string Name, Stmt; public ParDef[] Parms; public bool Dynamic;
      public CursorDef( string name, string stmt, bool dynamic, ParDef[] parms ) { Name = name; Stmt = stmt; Dynamic = dynamic; Parms = parms; }
   }

   public interface ICursor { CursorDef Def { get; } bool IsForEach { get; } }
   public class ForEachCursor : ICursor
   {
      public CursorDef Def { get; } public bool IsForEach => true;
      public ForEachCursor( CursorDef def ) { Def = def; }
   }
   public class UpdateCursor : ICursor
   {
      public CursorDef Def { get; } public bool IsForEach => false;
      public UpdateCursor( CursorDef def ) { Def = def; }
   }

   public interface IFieldGetter
   {
      int getInt( int i ); short getShort( int i ); long getLong( int i );
      string getString( int i, int len ); DateTime getGXDate( int i ); bool wasNull( int i );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      // The statement of a cursor with dynamic conditions, and a flag per parameter (1: left out).
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public abstract class DataStoreHelperBase : IDataStoreHelper
   {
      public abstract ICursor[] getCursors( );
      public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints ) { return null; }
   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor, Object[] constraints );
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      int getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly ICursor[] cursors;
      private readonly Object[][] buffers;
      private readonly Object[][] constraints;
      private readonly Queue<object[]>[] rows;
      private readonly int[] status;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         constraints = new Object[cursors.Length][];
         rows = new Queue<object[]>[cursors.Length];
         status = new int[cursors.Length];
      }

      public void dynParam( int cursor, Object[] c ) { constraints[cursor] = c; }

      public void execute( int cursor ) { execute(cursor, new Object[0]); }
      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         CursorDef def = cursors[cursor].Def;
         string sql = def.Stmt;
         short[] omit = new short[def.Parms.Length];
         if ( def.Dynamic )
         {
            Object[] dyn = helper.getDynamicStatement(cursor, context, (Object[])constraints[cursor][0]);
            sql = (string)dyn[0];
            omit = (short[])dyn[1];
         }
         var cmd = new NpgsqlCommand(sql, context.GetDataStore("Default").Connection);
         for ( int i = 0; i < def.Parms.Length; i++ )
         {
            if ( omit[i] == 1 ) continue;
            ParDef p = def.Parms[i];
            object v = parms[i];
            if ( p.Type == GXType.Date ) cmd.Parameters.AddWithValue(p.Name, NpgsqlDbType.Date, v);
            else if ( p.Type == GXType.DateTime ) cmd.Parameters.AddWithValue(p.Name, NpgsqlDbType.Timestamp, v);
            else cmd.Parameters.AddWithValue(p.Name, v is string s ? s.TrimEnd(' ') : v);
         }
         if ( !cursors[cursor].IsForEach )
         {
            using ( cmd ) cmd.ExecuteNonQuery();
            status[cursor] = 0;
            return;
         }
         // The rows are read at once: one connection serves cursors opened inside another's loop.
         rows[cursor] = new Queue<object[]>();
         using ( cmd )
         using ( NpgsqlDataReader r = cmd.ExecuteReader() )
            while ( r.Read() ) { var v = new object[r.FieldCount]; r.GetValues(v); rows[cursor].Enqueue(v); }
         readNext(cursor);
      }

      public int getStatus( int cursor ) { return status[cursor]; }

      public void readNext( int cursor )
      {
         if ( rows[cursor] != null && rows[cursor].Count > 0 ) { status[cursor] = 0; helper.getResults(cursor, new GxDataReader(rows[cursor].Dequeue()), buffers[cursor]); }
         else status[cursor] = 101;
      }

      public void close( int cursor ) { rows[cursor] = null; }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   // A row's columns, numbered from 1; char columns come padded to their length.
   public class GxDataReader : IFieldGetter
   {
      private readonly object[] row;
      public GxDataReader( object[] row ) { this.row = row; }
      public bool wasNull( int i ) { return row[i - 1] is DBNull; }
      public int getInt( int i ) { return wasNull(i) ? 0 : Convert.ToInt32(row[i - 1]); }
      public short getShort( int i ) { return wasNull(i) ? (short)0 : Convert.ToInt16(row[i - 1]); }
      public long getLong( int i ) { return wasNull(i) ? 0 : Convert.ToInt64(row[i - 1]); }
      public string getString( int i, int len ) { return (wasNull(i) ? "" : row[i - 1].ToString()).PadRight(len); }
      public DateTime getGXDate( int i ) { return wasNull(i) ? DateTime.MinValue : Convert.ToDateTime(row[i - 1]); }
   }
}

// Stand-in for the runtime's data access layer: data stores, cursors and their providers,
// running the project's cursor definitions on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using GeneXus.Application;
using Npgsql;

namespace GeneXus.Data.NTier
{
   public interface IGxDataStore
   {
      string Name { get; }
      NpgsqlConnection Connection { get; }
      void Close( );
   }

   public class GxDataStore : IGxDataStore
   {
      NpgsqlConnection conn;
      public GxDataStore( string name ) { Name = name; }
      public string Name { get; private set; }
      public NpgsqlConnection Connection
      {
         get
         {
            if ( conn == null )
            {
               ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[Name];
               string str = Environment.GetEnvironmentVariable("GX_CONNECTION_" + Name.ToUpper()) ?? (cs != null ? cs.ConnectionString : "");
               conn = new NpgsqlConnection(str);
               conn.Open();
            }
            return conn;
         }
      }
      public void Close( )
      {
         if ( conn != null ) { conn.Dispose(); conn = null; }
      }
   }

   /// <summary>A parameter of a cursor: its name, and whether a null flag precedes its value.</summary>
   public class ParDef
   {
      public string Name;
      public bool Nullable;
      public ParDef( string name, bool nullable = false ) { Name = name; Nullable = nullable; }
   }

   /// <summary>A cursor: its SQL with ? placeholders taken in order, its parameters, and
   /// whether it changes data (update cursors return no rows).</summary>
   public class CursorDef
   {
      public string Name;
      public string Sql;
      public bool IsUpdate;
      public ParDef[] Pars;
      public string DataStore = "Default";
      public CursorDef( string name, string sql, bool isUpdate, ParDef[] pars )
      {
         Name = name; Sql = sql; IsUpdate = isUpdate; Pars = pars ?? new ParDef[0];
      }
   }

   public interface IFieldGetter
   {
      short getShort( int id );
      int getInt( int id );
      long getLong( int id );
      decimal getDecimal( int id );
      string getString( int id );
      string getVarchar( int id );
      DateTime getDate( int id );
      DateTime getGXDateTime( int id );
      bool getBool( int id );
      byte[] getBytes( int id );
      bool wasNull( int id );
   }

   public interface IDataStoreHelper
   {
      CursorDef[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      /// <summary>Builds a dynamic cursor's SQL from its constraint values: returns the SQL and
      /// a short[] with 1 for each execute parameter the SQL does not use.</summary>
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public abstract class DataStoreHelperBase : IDataStoreHelper
   {
      public abstract CursorDef[] getCursors( );
      public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
      {
         return null;
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      short getStatus( int cursor );
      void close( int cursor );
      void dynParam( int cursor, Object[] dynConstraints );
   }

   class FieldGetter : IFieldGetter
   {
      object[] row;
      public FieldGetter( object[] r ) { row = r; }
      object V( int id ) { object o = row[id - 1]; return o == DBNull.Value ? null : o; }
      public bool wasNull( int id ) { return V(id) == null; }
      public short getShort( int id ) { object o = V(id); return o == null ? (short)0 : Convert.ToInt16(o); }
      public int getInt( int id ) { object o = V(id); return o == null ? 0 : Convert.ToInt32(o); }
      public long getLong( int id ) { object o = V(id); return o == null ? 0 : Convert.ToInt64(o); }
      public decimal getDecimal( int id ) { object o = V(id); return o == null ? 0 : Convert.ToDecimal(o); }
      public string getString( int id ) { object o = V(id); return o == null ? "" : Convert.ToString(o); }
      public string getVarchar( int id ) { return getString(id); }
      public DateTime getDate( int id ) { object o = V(id); return o == null ? DateTime.MinValue : Convert.ToDateTime(o).Date; }
      public DateTime getGXDateTime( int id ) { object o = V(id); return o == null ? DateTime.MinValue : Convert.ToDateTime(o); }
      public bool getBool( int id ) { object o = V(id); return o != null && Convert.ToBoolean(o); }
      public byte[] getBytes( int id ) { object o = V(id); return o as byte[]; }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      IGxContext context;
      IDataStoreHelper helper;
      CursorDef[] defs;
      Object[][] buffers;
      List<object[]>[] readers;
      int[] position;
      short[] status;
      Object[][] dynamic;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         defs = helper.getCursors();
         readers = new List<object[]>[defs.Length];
         position = new int[defs.Length];
         status = new short[defs.Length];
         dynamic = new Object[defs.Length][];
      }

      public void dynParam( int cursor, Object[] dynConstraints )
      {
         dynamic[cursor] = helper.getDynamicStatement(cursor, context, (Object[])dynConstraints[0]);
      }

      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         CursorDef def = defs[cursor];
         string sql = def.Sql;
         short[] skip = null;
         if ( dynamic[cursor] != null )
         {
            sql = (string)dynamic[cursor][0];
            skip = (short[])dynamic[cursor][1];
         }
         NpgsqlConnection conn = context.GetDataStore(def.DataStore).Connection;
         NpgsqlCommand cmd = new NpgsqlCommand("", conn);
         StringBuilder sb = new StringBuilder();
         int pn = 0, vi = 0;
         List<object> values = new List<object>();
         for ( int p = 0 ; vi < parms.Length ; p++ )
         {
            bool nullable = p < def.Pars.Length && def.Pars[p].Nullable;
            bool isNull = false;
            if ( nullable ) { isNull = (bool)parms[vi]; vi++; }
            object v = parms[vi++];
            if ( skip != null && p < skip.Length && skip[p] == 1 ) continue;
            values.Add(isNull ? null : v);
         }
         foreach ( char c in sql )
         {
            if ( c == '?' )
            {
               string pname = "p" + pn;
               sb.Append("@" + pname);
               object v = pn < values.Count ? values[pn] : null;
               cmd.Parameters.Add(ToParameter(pname, v));
               pn++;
            }
            else sb.Append(c);
         }
         cmd.CommandText = sb.ToString();
         context.Gx_err = 0;
         if ( def.IsUpdate )
         {
            try
            {
               cmd.ExecuteNonQuery();
               status[cursor] = 0;
            }
            catch ( PostgresException e )
            {
               status[cursor] = (short)(e.SqlState == "23505" ? 1 : 103);
               context.Gx_err = status[cursor];
               context.Gx_emsg = e.MessageText;
            }
            return;
         }
         List<object[]> rows = new List<object[]>();
         using ( NpgsqlDataReader r = cmd.ExecuteReader() )
         {
            while ( r.Read() )
            {
               object[] row = new object[r.FieldCount];
               r.GetValues(row);
               rows.Add(row);
            }
         }
         readers[cursor] = rows;
         position[cursor] = 0;
         readNext(cursor);
      }

      static NpgsqlParameter ToParameter( string name, object v )
      {
         if ( v == null ) return new NpgsqlParameter(name, DBNull.Value);
         if ( v is DateTime )
         {
            DateTime d = (DateTime)v;
            return new NpgsqlParameter(name, NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = d == DateTime.MinValue ? new DateTime(1, 1, 1) : d };
         }
         if ( v is string ) return new NpgsqlParameter(name, NpgsqlTypes.NpgsqlDbType.Varchar) { Value = v };
         return new NpgsqlParameter(name, v);
      }

      public void readNext( int cursor )
      {
         List<object[]> r = readers[cursor];
         if ( r != null && position[cursor] < r.Count )
         {
            helper.getResults(cursor, new FieldGetter(r[position[cursor]++]), buffers[cursor]);
            status[cursor] = 0;
         }
         else
         {
            status[cursor] = 101;
            readers[cursor] = null;
         }
      }

      public short getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         readers[cursor] = null;
      }
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
      }
   }
}

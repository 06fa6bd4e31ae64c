// Stand-in for the GeneXus .NET runtime (no registry serves it): data stores and cursors, written
// from what this project's files call, running the statements on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier.ADO;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Cache
{
   public class SmartCacheProvider
   {
      /// <summary>No query result is cached here, so there is nothing to mark as stale.</summary>
      public void SetUpdated( string table )
      {
      }
   }
}

namespace GeneXus.Data
{
   /// <summary>Boolean is stored as smallint 0/1; NChar binds as char, so trailing blanks don't count.</summary>
   public enum GXType
   {
      Int16 = NpgsqlDbType.Smallint, Int32 = NpgsqlDbType.Integer, Int64 = NpgsqlDbType.Bigint,
      Boolean = NpgsqlDbType.Smallint, NChar = NpgsqlDbType.Char, VarChar = NpgsqlDbType.Varchar,
      Date = NpgsqlDbType.Date, DateTime = NpgsqlDbType.Timestamp
   }

   public interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   public static class DataStoreUtil
   {
      public const string SettingPrefix = "GX_DATASTORE_";

      /// <summary>Each setting GX_DATASTORE_name holds the connection string of store name.</summary>
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( System.Collections.DictionaryEntry setting in Environment.GetEnvironmentVariables() )
         {
            string key = (string)setting.Key;
            if ( key.StartsWith(SettingPrefix, StringComparison.OrdinalIgnoreCase) )
            {
               ((GxDataStore)context.GetDataStore(key.Substring(SettingPrefix.Length))).ConnectionString = (string)setting.Value;
            }
         }
      }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   /// <summary>One connection and one transaction, begun at the first statement and ended by Commit.</summary>
   public class GxDataStore : IGxDataStore
   {
      private NpgsqlConnection connection;
      private NpgsqlTransaction transaction;

      public GxDataStore( string name )
      {
         Name = name;
      }

      public string Name { get; }
      public string ConnectionString { get; set; }
      public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();

      public NpgsqlCommand Command( string sql )
      {
         if ( connection == null )
         {
            if ( ConnectionString == null )
            {
               throw new InvalidOperationException("Data store " + Name + " has no setting " + DataStoreUtil.SettingPrefix + Name.ToUpperInvariant());
            }
            connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
         }
         transaction ??= connection.BeginTransaction();
         return new NpgsqlCommand(sql, connection, transaction);
      }

      public void Commit( )
      {
         transaction?.Commit();
         transaction = null;
      }

      public void Close( )
      {
         connection?.Dispose();
         connection = null;
         transaction = null;
      }
   }
}

namespace GeneXus.Data.NTier
{
   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }

   public enum GxCacheFrequency { OFF }

   public class ParDef
   {
      public ParDef( string name, GXType type, int length, int decimals )
      {
         Name = name;
         Type = type;
      }

      public string Name { get; }
      public GXType Type { get; }
      /// <summary>A nullable parameter takes two values: its null flag, then its value.</summary>
      public bool Nullable { get; set; }
   }

   public class CursorDef
   {
      /// <summary>
      /// The flags, row count and cache frequency tune the real runtime's fetching; this stand-in
      /// reads every row into memory and does not need them.
      /// </summary>
      public CursorDef( string name, string stmt, bool flag1, GxErrorMask errMask, bool flag2, IDataStoreHelper parent, Object[] parms, int rows, GxCacheFrequency cache, bool flag3, bool flag4 ) : this(name, stmt, errMask, parms)
      {
      }

      public CursorDef( string name, string stmt, GxErrorMask errMask, Object[] parms )
      {
         Stmt = stmt;
         Parms = parms;
      }

      public string Stmt { get; }
      public Object[] Parms { get; }
   }

   public interface IFieldGetter
   {
      bool wasNull( int col );
      short getShort( int col );
      int getInt( int col );
      long getLong( int col );
      bool getBool( int col );
      string getString( int col, int length );
      DateTime getGXDate( int col );
   }

   public interface ICursor
   {
      void execute( GxDataStore store, Object[] values );
      void readNext( );
      int getStatus( );
      void close( );
   }

   public abstract class Cursor : ICursor
   {
      protected readonly CursorDef def;
      protected int status;

      protected Cursor( CursorDef def )
      {
         this.def = def;
      }

      public abstract void execute( GxDataStore store, Object[] values );

      public virtual void readNext( )
      {
      }

      public int getStatus( )
      {
         return status;
      }

      public virtual void close( )
      {
      }

      /// <summary>Binds the values to the statement by the ParDef names.</summary>
      protected NpgsqlCommand command( GxDataStore store, Object[] values )
      {
         NpgsqlCommand cmd = store.Command(def.Stmt);
         int i = 0;
         foreach ( ParDef par in def.Parms )
         {
            bool isNull = par.Nullable && (bool)values[i++];
            Object value = values[i++];
            cmd.Parameters.Add(new NpgsqlParameter(par.Name.TrimStart('@'), (NpgsqlDbType)par.Type)
            {
               Value = isNull ? DBNull.Value : value is bool flag ? (short)(flag ? 1 : 0) : value
            });
         }
         return cmd;
      }
   }

   /// <summary>
   /// Reads all its rows when it executes, since other statements run on the connection while it
   /// is open. Status 0 is a row, 101 is past the last; NULL reads as 0, "", MinValue or false.
   /// </summary>
   public class ForEachCursor : Cursor, IFieldGetter
   {
      private readonly List<Object[]> rows = new List<Object[]>();
      private int position;

      public ForEachCursor( CursorDef def ) : base(def)
      {
      }

      public override void execute( GxDataStore store, Object[] values )
      {
         rows.Clear();
         using ( NpgsqlCommand cmd = command(store, values) )
         using ( NpgsqlDataReader reader = cmd.ExecuteReader() )
         {
            while ( reader.Read() )
            {
               Object[] row = new Object[reader.FieldCount];
               reader.GetValues(row);
               rows.Add(row);
            }
         }
         position = -1;
         readNext();
      }

      public override void readNext( )
      {
         position++;
         status = position < rows.Count ? 0 : 101;
      }

      public override void close( )
      {
         rows.Clear();
      }

      private Object value( int col )
      {
         return rows[position][col - 1];
      }

      public bool wasNull( int col ) => value(col) is DBNull;
      public short getShort( int col ) => wasNull(col) ? (short)0 : Convert.ToInt16(value(col));
      public int getInt( int col ) => wasNull(col) ? 0 : Convert.ToInt32(value(col));
      public long getLong( int col ) => wasNull(col) ? 0 : Convert.ToInt64(value(col));
      public bool getBool( int col ) => ! wasNull(col) && Convert.ToInt64(value(col)) != 0;
      public string getString( int col, int length ) => wasNull(col) ? "" : Convert.ToString(value(col));
      public DateTime getGXDate( int col ) => wasNull(col) ? DateTime.MinValue : ((DateOnly)value(col)).ToDateTime(TimeOnly.MinValue);
   }

   /// <summary>
   /// Runs under a savepoint: a key that already exists gives status 1 and the transaction goes on.
   /// </summary>
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def)
      {
      }

      public override void execute( GxDataStore store, Object[] values )
      {
         using ( NpgsqlCommand cmd = command(store, values) )
         {
            cmd.Transaction.Save("gxcursor");
            try
            {
               cmd.ExecuteNonQuery();
               status = 0;
            }
            catch ( PostgresException e ) when ( e.SqlState == PostgresErrorCodes.UniqueViolation )
            {
               cmd.Transaction.Rollback("gxcursor");
               status = 1;
            }
            cmd.Transaction.Release("gxcursor");
         }
      }
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public abstract class DataStoreHelperBase
   {
      public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] values );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
      void dynParam( int cursor, Object[] conditions );
   }

   /// <summary>Runs a helper's cursors on the Default data store, filling its buffers row by row.</summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly ICursor[] cursors;
      private readonly Object[][] buffers;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
      }

      public void execute( int cursor, Object[] values )
      {
         cursors[cursor].execute((GxDataStore)context.GetDataStore("Default"), values);
         fetch(cursor);
      }

      public void readNext( int cursor )
      {
         cursors[cursor].readNext();
         fetch(cursor);
      }

      public int getStatus( int cursor ) => cursors[cursor].getStatus();

      public void close( int cursor ) => cursors[cursor].close();

      /// <summary>The statements here are fixed, so no condition is left to build into them.</summary>
      public void dynParam( int cursor, Object[] conditions )
      {
      }

      private void fetch( int cursor )
      {
         if ( cursors[cursor].getStatus() == 0 && cursors[cursor] is IFieldGetter row )
         {
            helper.getResults(cursor, row, buffers[cursor]);
         }
      }
   }
}

// Stand-in for the GeneXus runtime's data access, which can't be had here: the cursors of the
// generated procedures run their SQL on SQLite (Microsoft.Data.Sqlite) in place of SQL Server.
// Data store NAME takes its connection string from the environment variable GX_CONNECTION_NAME.
using System;
using System.Collections;
using System.Text.RegularExpressions;
using GeneXus.Application;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      SqliteConnection Connection { get; }
   }

   public class GxDataStore : IGxDataStore
   {
      private readonly string name;
      private readonly string connectionString;
      private SqliteConnection connection;

      public GxDataStore( string name, string connectionString )
      {
         this.name = name;
         this.connectionString = connectionString;
      }

      // Opened on first use, so a data store that no cursor uses is never opened.
      public SqliteConnection Connection
      {
         get {
            if ( connection == null )
            {
               if ( connectionString == null )
               {
                  throw new InvalidOperationException("Data store " + name + " has no connection string: set GX_CONNECTION_" + name.ToUpperInvariant());
               }
               connection = new SqliteConnection(connectionString);
               connection.Open();
            }
            return connection;
         }
      }

      public void Close( )
      {
         if ( connection != null )
         {
            connection.Dispose();
            connection = null;
         }
      }
   }

   public static class DataStoreUtil
   {
      private const string Prefix = "GX_CONNECTION_";

      public static void LoadDataStores( IGxContext context )
      {
         foreach ( DictionaryEntry variable in Environment.GetEnvironmentVariables() )
         {
            string key = (string)variable.Key;
            if ( key.StartsWith(Prefix, StringComparison.Ordinal) )
            {
               ((GxContext)context).connectionStrings[key.Substring(Prefix.Length)] = (string)variable.Value;
            }
         }
      }
   }

   public enum GXType
   {
      NChar,
      NVarChar
   }
}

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
      OFF
   }

   public class ParDef
   {
      public readonly string Name;

      public ParDef( string name, GXType type, int length, int decimals )
      {
         Name = name;
      }
   }

   public class CursorDef
   {
      public readonly string Statement;
      public readonly Object[] Parameters;

      public CursorDef( string name, string statement, bool hasNestedCursor, GxErrorMask errorMask, IDataStoreHelper helper, Object[] parameters, int blockSize, GxCacheFrequency cacheFrequency, bool forFirst, bool hasCache )
      {
         // SQLite takes no query hint: SQL Server's trailing OPTION (...) is dropped.
         Statement = Regex.Replace(statement, @"\s*OPTION\s*\([^)]*\)\s*$", "", RegexOptions.IgnoreCase);
         Parameters = parameters;
      }
   }

   public interface IFieldGetter
   {
      string getString( int i, int length );
      bool wasNull( int i );
      DateTime getGXDate( int i );
      DateTime getGXDateTime( int i );
      short getShort( int i );
      int getInt( int i );
   }

   public interface ICursor : IFieldGetter
   {
      // Runs the statement with its parameters bound; true when it gave a row.
      bool execute( SqliteConnection connection, Object[] parms );
      bool readNext( );
      void close( );
   }

   // Reads the current row of the cursor; columns count from 1, and NULL reads as "", 0 or DateTime.MinValue.
   public class Cursor : ICursor
   {
      private readonly CursorDef def;
      private SqliteCommand command;
      private SqliteDataReader reader;

      public Cursor( CursorDef def )
      {
         this.def = def;
      }

      public bool execute( SqliteConnection connection, Object[] parms )
      {
         close();
         command = connection.CreateCommand();
         command.CommandText = def.Statement;
         for ( int j = 0 ; j < def.Parameters.Length ; j++ )
         {
            command.Parameters.AddWithValue(((ParDef)def.Parameters[j]).Name, parms[j] ?? DBNull.Value);
         }
         reader = command.ExecuteReader();
         return reader.Read();
      }

      public bool readNext( )
      {
         return reader.Read();
      }

      public void close( )
      {
         reader?.Dispose();
         command?.Dispose();
         reader = null;
         command = null;
      }

      public bool wasNull( int i )
      {
         return reader.IsDBNull(i - 1);
      }

      public string getString( int i, int length )
      {
         return wasNull(i) ? "" : reader.GetString(i - 1);
      }

      public DateTime getGXDate( int i )
      {
         return getGXDateTime(i).Date;
      }

      public DateTime getGXDateTime( int i )
      {
         return wasNull(i) ? DateTime.MinValue : reader.GetDateTime(i - 1);
      }

      public short getShort( int i )
      {
         return wasNull(i) ? (short)0 : reader.GetInt16(i - 1);
      }

      public int getInt( int i )
      {
         return wasNull(i) ? 0 : reader.GetInt32(i - 1);
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def)
      {
      }
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      string getDataStoreName( );
   }

   public abstract class DataStoreHelperBase
   {
      public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );

      public virtual string getDataStoreName( )
      {
         return "Default";
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   // Runs the helper's cursors on its data store; each row read goes into that cursor's buffers.
   public class DataStoreProvider : IDataStoreProvider
   {
      private const int EndOfCursor = 101;
      private readonly IGxDataStore dataStore;
      private readonly IDataStoreHelper helper;
      private readonly Object[][] buffers;
      private readonly ICursor[] cursors;
      private readonly int[] status;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         dataStore = context.GetDataStore(helper.getDataStoreName());
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         status = new int[cursors.Length];
      }

      public void execute( int cursor, Object[] parms )
      {
         fetch(cursor, cursors[cursor].execute(dataStore.Connection, parms));
      }

      public void readNext( int cursor )
      {
         fetch(cursor, cursors[cursor].readNext());
      }

      private void fetch( int cursor, bool hasRow )
      {
         status[cursor] = hasRow ? 0 : EndOfCursor;
         if ( hasRow )
         {
            helper.getResults(cursor, cursors[cursor], buffers[cursor]);
         }
      }

      public int getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         cursors[cursor].close();
      }
   }
}

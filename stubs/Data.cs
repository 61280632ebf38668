// Stand-in for the GeneXus .NET runtime: data stores and cursors, handed on to Npgsql on the local PostgreSQL.
namespace GeneXus.Data {
   using System;
   using GeneXus.Application;
   using Npgsql;

   public interface IGxDataStore
   {
      string Name { get; }
      string ConnectionString { get; set; }
      NpgsqlConnection Connection { get; }
      void Close( );
   }

   /// <summary>
   /// One named database. The connection opens on first use and stays open until Close.
   /// </summary>
   public class GxDataStore : IGxDataStore
   {
      private NpgsqlConnection connection ;

      public GxDataStore( string name ,
                          string connectionString )
      {
         Name = name;
         ConnectionString = connectionString;
      }

      public string Name { get; }
      public string ConnectionString { get; set; }

      public NpgsqlConnection Connection
      {
         get {
            if ( connection == null )
            {
               connection = new NpgsqlConnection( ConnectionString);
               connection.Open( ) ;
            }
            return connection ;
         }
      }

      public void Close( )
      {
         connection?.Dispose( ) ;
         connection = null;
      }

   }

   public static class DataStoreUtil
   {
      /// <summary>
      /// Loads the one data store, Default, whose connection string is GX_CONNECTION_DEFAULT.
      /// </summary>
      public static void LoadDataStores( IGxContext context )
      {
         string connectionString = Environment.GetEnvironmentVariable( "GX_CONNECTION_DEFAULT");
         if ( String.IsNullOrEmpty( connectionString) )
         {
            connectionString = "Host=localhost;Database=cfe;Username=cfe;Password=cfe";
         }
         context.DataStores["Default"] = new GxDataStore( "Default", connectionString);
      }

   }

}

namespace GeneXus.Data.NTier {
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Security.Cryptography;
   using GeneXus.Application;
   using Npgsql;

   /// <summary>
   /// What a procedure's cursor helper gives: each cursor's SQL, the binding of its parameters and
   /// the copy of the current row into its buffers.
   /// </summary>
   public interface IDataStoreHelper
   {
      string getStatement( int cursor );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   /// <summary>
   /// Binds the parameters of a statement; ids count from 1, as $1, $2 in the SQL.
   /// </summary>
   public interface IFieldSetter
   {
      void SetParameter( int id, Object value );
      void setNull( int id );
   }

   /// <summary>
   /// Reads the columns of the current row; ids count from 1. A NULL reads as the type's empty value.
   /// </summary>
   public interface IFieldGetter
   {
      bool wasNull( int id );
      short getShort( int id );
      int getInt( int id );
      long getLong( int id );
      decimal getDecimal( int id );
      string getString( int id );
      DateTime getDate( int id );
      string getBLOBFile( int id );
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      int getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   /// <summary>
   /// Runs the helper's cursors on the context's Default connection. A connection holds one open
   /// reader at a time while the procedure nests its cursors, so execute reads a cursor's rows,
   /// disposes the reader and then hands them out one by one; close drops them.
   /// </summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context ;
      private readonly IDataStoreHelper helper ;
      private readonly Object[][] buffers ;
      private readonly List<Object[]>[] rows ;
      private readonly int[] current ;

      public DataStoreProvider( IGxContext context ,
                                IDataStoreHelper helper ,
                                Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         rows = new List<Object[]>[buffers.Length];
         current = new int[buffers.Length];
      }

      public void execute( int cursor ,
                           Object[] parms )
      {
         rows[cursor] = new List<Object[]>( ) ;
         using ( NpgsqlCommand cmd = new NpgsqlCommand( helper.getStatement( cursor), context.GetDataStore( "Default").Connection) )
         {
            helper.setParameters( cursor, new FieldSetter( cmd), parms);
            using ( NpgsqlDataReader reader = cmd.ExecuteReader( ) )
            {
               while ( reader.Read( ) )
               {
                  Object[] row = new Object[reader.FieldCount];
                  reader.GetValues( row);
                  rows[cursor].Add( row);
               }
            }
         }
         current[cursor] = -1;
         readNext( cursor);
      }

      /// <summary>
      /// 101 once no row is left, 0 while a row is current.
      /// </summary>
      public int getStatus( int cursor )
      {
         return ( rows[cursor] == null || current[cursor] >= rows[cursor].Count ) ? 101 : 0 ;
      }

      public void readNext( int cursor )
      {
         current[cursor] = current[cursor]+1;
         if ( getStatus( cursor) == 0 )
         {
            helper.getResults( cursor, new FieldGetter( rows[cursor][current[cursor]]), buffers[cursor]);
         }
      }

      public void close( int cursor )
      {
         rows[cursor] = null;
      }

   }

   internal class FieldSetter : IFieldSetter
   {
      private readonly NpgsqlCommand cmd ;

      internal FieldSetter( NpgsqlCommand cmd )
      {
         this.cmd = cmd;
      }

      public void SetParameter( int id ,
                                Object value )
      {
         while ( cmd.Parameters.Count < id )
         {
            cmd.Parameters.Add( new NpgsqlParameter( ) { Value = DBNull.Value });
         }
         cmd.Parameters[id-1].Value = value;
      }

      public void setNull( int id )
      {
         SetParameter( id, DBNull.Value);
      }

   }

   internal class FieldGetter : IFieldGetter
   {
      private readonly Object[] row ;

      internal FieldGetter( Object[] row )
      {
         this.row = row;
      }

      public bool wasNull( int id )
      {
         return row[id-1] is DBNull ;
      }

      public short getShort( int id ) => wasNull( id) ? (short)0 : Convert.ToInt16( row[id-1]);
      public int getInt( int id ) => wasNull( id) ? 0 : Convert.ToInt32( row[id-1]);
      public long getLong( int id ) => wasNull( id) ? 0 : Convert.ToInt64( row[id-1]);
      public decimal getDecimal( int id ) => wasNull( id) ? 0 : Convert.ToDecimal( row[id-1]);
      public string getString( int id ) => wasNull( id) ? "" : Convert.ToString( row[id-1]);
      public DateTime getDate( int id ) => wasNull( id) ? DateTime.MinValue : ((DateOnly)row[id-1]).ToDateTime( TimeOnly.MinValue);

      /// <summary>
      /// Writes the image bytes to a file named by their hash in the temp folder and gives its path;
      /// NULL or no bytes give "".
      /// </summary>
      public string getBLOBFile( int id )
      {
         byte[] data = wasNull( id) ? null : (byte[])row[id-1];
         if ( data == null || data.Length == 0 )
         {
            return "" ;
         }
         string path = Path.Combine( Path.GetTempPath( ), "gxblob-" + Convert.ToHexString( SHA256.HashData( data)));
         if ( ! File.Exists( path) )
         {
            File.WriteAllBytes( path, data);
         }
         return path ;
      }

   }

}

// Stand-in for the GeneXus .NET runtime (GxClasses) data stores on SQL Server: a SQLite database (Microsoft.Data.Sqlite).
using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Application;
using GeneXus.Configuration;
using Microsoft.Data.Sqlite;
namespace GeneXus.Data.NTier
{
	public interface IGxDataStore
	{
		GxSmartCacheProvider SmartCacheProvider { get; }
	}

	public class GxSmartCacheProvider
	{
		// This stand-in caches no query results, so a changed table leaves nothing to invalidate.
		public void SetUpdated( string table )
		{
		}
	}

	public class GxDataStore : IGxDataStore
	{
		SqliteConnection conn;
		SqliteTransaction trn;

		public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider( );

		// Runs one statement; a write first begins the transaction that CommitDataStores/RollbackDataStores end.
		// Returns every row of a query (null when the statement is not read as one).
		internal List<object[]> Run( string sql, bool write, bool query, Action<SqliteCommand> bind )
		{
			if ( conn == null )
				conn = DataStoreUtil.Open( );
			if ( write && trn == null )
				trn = conn.BeginTransaction( false );
			using SqliteCommand cmd = conn.CreateCommand( );
			cmd.Transaction = trn;
			cmd.CommandText = sql;
			bind( cmd );
			if ( ! query )
			{
				cmd.ExecuteNonQuery( );
				return null;
			}
			List<object[]> rows = new List<object[]>( );
			using SqliteDataReader rdr = cmd.ExecuteReader( );
			while ( rdr.Read( ) )
			{
				object[] row = new object[rdr.FieldCount];
				rdr.GetValues( row );
				rows.Add( row );
			}
			return rows;
		}

		internal void EndTransaction( bool commit )
		{
			if ( trn == null )
				return;
			if ( commit )
				trn.Commit( );
			else
				trn.Rollback( );
			trn.Dispose( );
			trn = null;
		}

		internal void Close( )
		{
			trn?.Dispose( );
			trn = null;
			conn?.Dispose( );
			conn = null;
		}
	}

	public class DataStoreUtil
	{
		static readonly object creating = new object( );

		public static void LoadDataStores( IGxContext context )
		{
			DatabaseFile( );
		}

		// A write waits up to 30 s for another connection's transaction (the background audit) instead of failing.
		internal static SqliteConnection Open( )
		{
			SqliteConnection c = new SqliteConnection( new SqliteConnectionStringBuilder { DataSource = DatabaseFile( ), DefaultTimeout = 30 }.ToString( ) );
			c.Open( );
			return c;
		}

		// The configured database file; made from the configured SQL files when it does not exist yet.
		static string DatabaseFile( )
		{
			string file = Config.GetPath( Config.GetValue( "Data:File" ) ?? "actividad.db" );
			lock ( creating )
			{
				if ( ! File.Exists( file ) )
				{
					using SqliteConnection c = new SqliteConnection( new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString( ) );
					c.Open( );
					Exec( c, "PRAGMA journal_mode=WAL" );
					foreach ( string script in ( Config.GetValue( "Data:Scripts" ) ?? "db/schema.sql;db/sample.sql" ).Split( ';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries ) )
						Exec( c, File.ReadAllText( Config.GetPath( script ) ) );
				}
			}
			return file;
		}

		static void Exec( SqliteConnection c, string sql )
		{
			using SqliteCommand cmd = c.CreateCommand( );
			cmd.CommandText = sql;
			cmd.ExecuteNonQuery( );
		}
	}
}

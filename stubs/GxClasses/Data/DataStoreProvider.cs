// Stand-in for the GeneXus .NET runtime (GxClasses) data access on SQL Server: runs the generated cursors on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using GeneXus.Application;
using Microsoft.Data.Sqlite;
namespace GeneXus.Data.NTier
{
	public class GxErrorMask
	{
		public const int GX_NOMASK = 0, GX_MASKLOOPLOCK = 16;
	}

	public class GxCacheFrequency
	{
		public const int OFF = 0, TIME_TO_TIME = 1;
	}

	public class CursorDef
	{
		internal string Stmt;
		internal object[] Parms;

		/// <summary>
		/// This stub keeps only the statement and the parameter definitions. Cursor mode, hold,
		/// block size, cache frequency and the other flags are dropped, unlike GeneXus, which acts
		/// on them.
		/// </summary>
		public CursorDef( string name, string stmt, bool current, int errMask, bool hold, IDataStoreHelper parent, object[] parms, int blockSize, int cacheFrequency, bool hasNested, bool isForFirst ) : this( name, stmt, errMask, parms )
		{
		}

		public CursorDef( string name, string stmt, int errMask, object[] parms )
		{
			Stmt = stmt;
			Parms = parms;
		}
	}

	public interface ICursor
	{
	}

	public class Cursor : ICursor
	{
		internal CursorDef Def;
		internal List<object[]> Rows;
		internal int Pos;
		internal short Status;

		public Cursor( CursorDef def )
		{
			Def = def;
		}
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base( def )
		{
		}
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base( def )
		{
		}
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, object[] parms );
		object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints );
		string getDataStoreName( ) => "Default";
	}

	public class DataStoreHelperBase
	{
		public virtual object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints )
		{
			return null;
		}
	}

	public interface IFieldGetter
	{
		short getShort( int i );
		int getInt( int i );
		string getString( int i, int len );
		string getVarchar( int i );
		DateTime getGXDate( int i );
		DateTime getGXDateTime( int i );
		bool wasNull( int i );
	}

	public interface IFieldSetter
	{
		void SetParameter( int i, object value );
		void setNull( int i, SqlDbType type );
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor );
		void execute( int cursor, object[] parms );
		void readNext( int cursor );
		short getStatus( int cursor );
		void close( int cursor );
		void dynParam( int cursor, object[] dynConstraints );
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		// SQL Server's empty date (1753-01-01), stored for DateTime.MinValue and read back as it.
		internal const string EmptyDate = "1753-01-01 00:00:00";
		IGxContext context;
		IDataStoreHelper helper;
		object[][] buffers;
		ICursor[] cursors;
		object[][] constraints;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors( );
			constraints = new object[cursors.Length][];
		}

		// {constraints, types}: the next execute of the cursor takes its SQL from getDynamicStatement.
		public void dynParam( int cursor, object[] dynConstraints )
		{
			constraints[cursor] = (object[])dynConstraints[0];
		}

		public void execute( int cursor )
		{
			execute( cursor, new object[0] );
		}

		public void execute( int cursor, object[] parms )
		{
			Cursor c = (Cursor)cursors[cursor];
			string sql = c.Def.Stmt;
			IEnumerable<object> defs = c.Def.Parms;
			if ( constraints[cursor] != null )
			{
				// {sql, flags}: a parameter whose flag is 1 is not in the SQL; setParameters gets the flags, then the values.
				object[] dyn = helper.getDynamicStatement( cursor, context, constraints[cursor] );
				short[] flags = (short[])dyn[1];
				sql = (string)dyn[0];
				defs = defs.Where( ( d, k ) => flags[k] == 0 );
				parms = flags.Select( f => (object)f ).Concat( parms ).ToArray( );
			}
			// This stub rewrites the statement for SQLite before running it, whereas GeneXus sends
			// the SQL Server statement as written.
			sql = ForSqlite( sql );
			bool update = c is UpdateCursor;
			bool write = update || Regex.IsMatch( sql, @"^\s*(INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase );
			string[] names = defs.Select( d => (string)( (object[])d )[0] ).ToArray( );
			GxDataStore ds = (GxDataStore)context.GetDataStore( helper.getDataStoreName( ) );
			// This stub reads the whole result into Rows at execute, and readNext only moves Pos.
			// GeneXus instead reads through an open data reader as rows are fetched.
			c.Rows = ds.Run( sql, write, ! update, cmd => helper.setParameters( cursor, new FieldSetter( cmd, names ), parms ) );
			c.Pos = 0;
			Fetch( c, cursor );
		}

		public void readNext( int cursor )
		{
			Cursor c = (Cursor)cursors[cursor];
			c.Pos++;
			Fetch( c, cursor );
		}

		public short getStatus( int cursor )
		{
			return ( (Cursor)cursors[cursor] ).Status;
		}

		public void close( int cursor )
		{
			( (Cursor)cursors[cursor] ).Rows = null;
		}

		void Fetch( Cursor c, int cursor )
		{
			if ( c.Rows == null )
				c.Status = 0;
			else if ( c.Pos < c.Rows.Count )
			{
				c.Status = 0;
				helper.getResults( cursor, new FieldGetter( c.Rows[c.Pos] ), buffers[cursor] );
			}
			else
				c.Status = 101;
		}

		// Only what SQLite lacks: TOP n, convert(DATETIME, '17530101', 112), SCOPE_IDENTITY(), table hints.
		static string ForSqlite( string sql )
		{
			sql = Regex.Replace( sql, @"convert\(\s*DATETIME\s*,\s*'17530101'\s*,\s*112\s*\)", "'" + EmptyDate + "'", RegexOptions.IgnoreCase );
			sql = Regex.Replace( sql, @"SCOPE_IDENTITY\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase );
			sql = Regex.Replace( sql, @"\s*WITH\s*\(\s*(UPDLOCK|NOLOCK)\s*\)", "", RegexOptions.IgnoreCase );
			Match m;
			while ( ( m = Regex.Match( sql, @"SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase ) ).Success )
			{
				// LIMIT goes at the end of that SELECT: the closing parenthesis or ';' of its level, else the end.
				int start = m.Index + m.Length, end = start, depth = 0;
				for ( ; end < sql.Length; end++ )
				{
					char ch = sql[end];
					if ( ch == '(' )
						depth++;
					else if ( ( ch == ')' && depth-- == 0 ) || ( ch == ';' && depth == 0 ) )
						break;
				}
				sql = sql.Substring( 0, m.Index ) + "SELECT " + sql.Substring( start, end - start ).TrimEnd( ) + " LIMIT " + m.Groups[1].Value + sql.Substring( end );
			}
			return sql;
		}
	}

	class FieldSetter : IFieldSetter
	{
		SqliteCommand cmd;
		string[] names;

		internal FieldSetter( SqliteCommand cmd, string[] names )
		{
			this.cmd = cmd;
			this.names = names;
		}

		// The i-th parameter definition still in the statement; strings right-trimmed as SQL Server compares them.
		public void SetParameter( int i, object value )
		{
			if ( value is string s )
				value = s.TrimEnd( ' ' );
			else if ( value is DateTime d )
				value = d == DateTime.MinValue ? DataStoreProvider.EmptyDate : d.ToString( "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture );
			string name = names[i - 1];
			if ( cmd.Parameters.Contains( name ) )
				cmd.Parameters[name].Value = value ?? DBNull.Value;
			else
				cmd.Parameters.AddWithValue( name, value ?? DBNull.Value );
		}

		public void setNull( int i, SqlDbType type )
		{
			SetParameter( i, DBNull.Value );
		}
	}

	class FieldGetter : IFieldGetter
	{
		object[] row;

		internal FieldGetter( object[] row )
		{
			this.row = row;
		}

		object Value( int i )
		{
			object v = row[i - 1];
			// In this stub, an empty date stored as 1753-01-01 also comes back as null, so wasNull
			// is true for it. On SQL Server that column holds a value and is not null.
			return v is DBNull || DataStoreProvider.EmptyDate.Equals( v ) ? null : v;
		}

		public bool wasNull( int i )
		{
			return Value( i ) == null;
		}

		public short getShort( int i )
		{
			return Convert.ToInt16( Value( i ) );
		}

		public int getInt( int i )
		{
			return Convert.ToInt32( Value( i ) );
		}

		public string getVarchar( int i )
		{
			return Convert.ToString( Value( i ), CultureInfo.InvariantCulture );
		}

		public string getString( int i, int len )
		{
			return getVarchar( i ).PadRight( len );
		}

		public DateTime getGXDateTime( int i )
		{
			object v = Value( i );
			return v == null ? DateTime.MinValue : DateTime.Parse( Convert.ToString( v, CultureInfo.InvariantCulture ), CultureInfo.InvariantCulture );
		}

		public DateTime getGXDate( int i )
		{
			return getGXDateTime( i ).Date;
		}
	}
}

// Stand-in for the GeneXus .NET runtime (GxClasses): the data stores of a GxContext, not served by any registry here.
using System;
using System.Collections.Generic;
using GeneXus.Data.NTier;
namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		IGxDataStore GetDataStore( string name );
		void CommitDataStores( string callerName, IDataStoreProvider provider );
		void RollbackDataStores( string callerName, IDataStoreProvider provider );
		void CloseConnections( );
	}

	public partial class GxContext
	{
		// One store (one connection, opened on first use) per data store name and context.
		Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>( StringComparer.OrdinalIgnoreCase );

		public IGxDataStore GetDataStore( string name )
		{
			if ( ! dataStores.TryGetValue( name, out GxDataStore ds ) )
				dataStores[name] = ds = new GxDataStore( );
			return ds;
		}

		public void CommitDataStores( string callerName, IDataStoreProvider provider )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.EndTransaction( true );
		}

		public void RollbackDataStores( string callerName, IDataStoreProvider provider )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.EndTransaction( false );
		}

		public void CloseConnections( )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.Close( );
		}
	}
}

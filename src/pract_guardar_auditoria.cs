/*
 * Forwards five audit text values to a class that is loaded by name at run time. The work runs
 * either on the calling thread or on a thread-pool worker. Both entry points store the values in
 * fields and call initialize. executePrivate then passes the values to that class's execute method
 * with the current context and ends with cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
namespace GeneXus.Programs
{
	public class pract_guardar_auditoria : GXProcedure
	{
		public pract_guardar_auditoria( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			// This instance owns the context it just built, so cleanup closes that context's
			// connections.
			IsMain = true;
		}

		public pract_guardar_auditoria( IGxContext context )
		{
			this.context = context;
			// The context belongs to the caller, so cleanup leaves its connections open.
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_AActUsu ,
						  string aP1_AActUsuNom ,
						  string aP2_AActPgmNom ,
						  string aP3_AActPgmDes ,
						  string aP4_AActDes )
		{
			this.AV2AActUsu = aP0_AActUsu;
			this.AV3AActUsuNom = aP1_AActUsuNom;
			this.AV4AActPgmNom = aP2_AActPgmNom;
			this.AV5AActPgmDes = aP3_AActPgmDes;
			this.AV6AActDes = aP4_AActDes;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_AActUsu ,
						  string aP1_AActUsuNom ,
						  string aP2_AActPgmNom ,
						  string aP3_AActPgmDes ,
						  string aP4_AActDes )
		{
			pract_guardar_auditoria objpract_guardar_auditoria;
			objpract_guardar_auditoria = new pract_guardar_auditoria();
			objpract_guardar_auditoria.AV2AActUsu = aP0_AActUsu;
			objpract_guardar_auditoria.AV3AActUsuNom = aP1_AActUsuNom;
			objpract_guardar_auditoria.AV4AActPgmNom = aP2_AActPgmNom;
			objpract_guardar_auditoria.AV5AActPgmDes = aP3_AActPgmDes;
			objpract_guardar_auditoria.AV6AActDes = aP4_AActDes;
			// The new instance built its own context in its parameterless constructor, and this
			// copies the caller's submit settings into it before it runs on another thread.
			objpract_guardar_auditoria.context.SetSubmitInitialConfig(context);
			objpract_guardar_auditoria.initialize();
			// Returns right after queuing, so the caller neither waits for the work nor sees its
			// exceptions.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpract_guardar_auditoria);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pract_guardar_auditoria)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				// The failure is logged first, then rethrown on the worker thread.
				throw;
			}
		}

		private void executePrivate( )
		{
			args = new Object[] {AV2AActUsu,AV3AActUsuNom,AV4AActPgmNom,AV5AActPgmDes,AV6AActDes};
			// The type and method are named as strings, and args keeps the order of this class's
			// execute parameters.
			ClassLoader.Execute("apract_guardar_auditoria","GeneXus.Programs","apract_guardar_auditoria", new Object[] {context }, "execute", args);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private string AV2AActUsu ;
		private string AV3AActUsuNom ;
		private string AV4AActPgmNom ;
		private string AV5AActPgmDes ;
		private string AV6AActDes ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
	}

}

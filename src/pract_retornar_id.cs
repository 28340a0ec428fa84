/*
 * Looks up the ActNro that belongs to an event id with a single-row query. The caller gets 0 when
 * no row matches. execute resets the result, initialize wires the result arrays into a
 * DataStoreProvider built over pract_retornar_id__default, and executePrivate runs cursor 0. That
 * helper class defines the SQL, binds the one parameter and copies columns into those arrays.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs
{
	public class pract_retornar_id : GXProcedure
	{
		public pract_retornar_id( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			// Only an instance that owns its context sets this default theme.
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public pract_retornar_id( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_ActEventId ,
						  out int aP1_ActNro )
		{
			this.AV8ActEventId = aP0_ActEventId;
			// Starts at 0, which is what the caller gets back when no row matches.
			this.AV9ActNro = 0 ;
			initialize();
			executePrivate();
			aP1_ActNro=this.AV9ActNro;
		}

		public int executeUdp( string aP0_ActEventId )
		{
			// Passes a field as the out target, so the result is read back from AV9ActNro instead.
			execute(aP0_ActEventId, out aP1_ActNro);
			return AV9ActNro ;
		}

		public void executeSubmit( string aP0_ActEventId ,
						  out int aP1_ActNro )
		{
			pract_retornar_id objpract_retornar_id;
			objpract_retornar_id = new pract_retornar_id();
			objpract_retornar_id.AV8ActEventId = aP0_ActEventId;
			objpract_retornar_id.AV9ActNro = 0 ;
			objpract_retornar_id.context.SetSubmitInitialConfig(context);
			objpract_retornar_id.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpract_retornar_id);
			aP1_ActNro=this.AV9ActNro;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pract_retornar_id)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			/* Using cursor P001G2 */
			pr_default.execute(0, new Object[] {AV8ActEventId});
			// The body runs at most once: it copies the first row, closes the cursor, cleans up
			// and returns. If the status is 101 from the start, AV9ActNro keeps its 0.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A163ActEventId = P001G2_A163ActEventId[0] ;
				n163ActEventId = P001G2_n163ActEventId[0] ;
				A33ActNro = P001G2_A33ActNro[0] ;
				AV9ActNro = A33ActNro;
				pr_default.close(0);
				cleanup();
				return  ;
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			// Runs after connections are closed, on both the early-return and the fall-through
			// paths of executePrivate.
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			P001G2_A163ActEventId = new string[] {""} ;
			P001G2_n163ActEventId = new bool[] {false} ;
			P001G2_A33ActNro = new int[1] ;
			A163ActEventId = "";
			// The three arrays are cursor 0's result buffers. getResults fills them by index, so
			// their order and element types must match there.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pract_retornar_id__default(),
				new Object[][] {
					new Object[] {
					P001G2_A163ActEventId, P001G2_n163ActEventId, P001G2_A33ActNro
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV9ActNro ;
		private int A33ActNro ;
		private string scmdbuf ;
		private bool n163ActEventId ;
		private string AV8ActEventId ;
		private string A163ActEventId ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P001G2_A163ActEventId ;
		private bool[] P001G2_n163ActEventId ;
		private int[] P001G2_A33ActNro ;
		private int aP1_ActNro ;
	}

	public class pract_retornar_id__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the definitions are built on the first getCursors call and shared
			// by every instance.
			if ( def == null )
			 {
				 Object[] prmP001G2;
				 prmP001G2 = new Object[] {
				 new Object[] {"@AV8ActEventId",SqlDbType.NVarChar,20,0}
				 };
				 // The parameter is an NVarChar of length 20. For example, rows with ActNro 7 and
				 // 3 for the same event id yield 3, because TOP 1 follows ORDER BY ActNro.
				 def = new CursorDef[] {
					 new CursorDef("P001G2", "SELECT TOP 1 [ActEventId], [ActNro] FROM [ACTACTI10] WHERE [ActEventId] = @AV8ActEventId ORDER BY [ActNro] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001G2, 1, GxCacheFrequency.OFF ,false,true )
				  };
			 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 fills the event id and its null flag into buffers 0 and 1, and column 2
				// fills the ActNro into buffer 2.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					return;
			}
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Binds the event id to the query's only placeholder.
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

		public pract_retornar_id__default( )
		{
		}

	}

}

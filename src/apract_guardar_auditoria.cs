/*
 * Inserts one row into table AUDACTI10 with the current time and five caller-supplied strings.
 * execute copies the five arguments into fields, and initialize builds pr_default over the helper
 * class apract_guardar_auditoria__default. executePrivate then fills the six column values, runs
 * the single insert cursor, closes it, flags the table for the smart cache and calls cleanup.
 * cleanup commits, and it closes the context's connections only when IsMain is set. The helper
 * defines the INSERT statement once in a static array and binds parameters 1 to 6 from the values
 * in the order they were passed.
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
	public class apract_guardar_auditoria : GXProcedure
	{
		public apract_guardar_auditoria( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( string aP0_AActUsu ,
						  string aP1_AActUsuNom ,
						  string aP2_AActPgmNom ,
						  string aP3_AActPgmDes ,
						  string aP4_AActDes )
		{
			this.AV8AActUsu = aP0_AActUsu;
			this.AV9AActUsuNom = aP1_AActUsuNom;
			this.AV10AActPgmNom = aP2_AActPgmNom;
			this.AV11AActPgmDes = aP3_AActPgmDes;
			this.AV12AActDes = aP4_AActDes;
			// initialize has to come before executePrivate because it creates pr_default, which
			// the insert uses, and resets the context's error code.
			initialize();
			executePrivate();
		}

		private void executePrivate( )
		{
			/*
			   INSERT RECORD ON TABLE AUDACTI10

			*/
			A245AActFch = DateTimeUtil.Now( context);
			// The timestamp set just above comes from DateTimeUtil.Now, which in this program
			// drops the fraction of a second, so 10:15:30.742 is stored as 10:15:30. The insert
			// passes all six values in this order, and setParameters binds parms[0] to parameter 1
			// through parms[5] to parameter 6, so this order must stay in step with the
			// statement's column list.
			A246AActUsu = AV8AActUsu;
			A247AActUsuNom = AV9AActUsuNom;
			A248AActPgmNom = AV10AActPgmNom;
			A249AActPgmDes = AV11AActPgmDes;
			A250AActDes = AV12AActDes;
			/* Using cursor P001M2 */
			pr_default.execute(0, new Object[] {A245AActFch, A246AActUsu, A247AActUsuNom, A248AActPgmNom, A249AActPgmDes, A250AActDes});
			pr_default.close(0);
			// Flags AUDACTI10 as changed in the smart cache, so results cached for queries on that
			// table are not reused after this insert.
			dsDefault.SmartCacheProvider.SetUpdated("AUDACTI10");
			/* End Insert */
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit runs before cursors and connections are closed, so the inserted row is
			// committed within this call.
			context.CommitDataStores("apract_guardar_auditoria",pr_default);
			CloseOpenCursors();
			// The constructor sets IsMain to false, so when this procedure is called from another
			// object the connections stay open for the caller.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			A245AActFch = DateTime.MinValue;
			A246AActUsu = "";
			A247AActUsuNom = "";
			A248AActPgmNom = "";
			A249AActPgmDes = "";
			A250AActDes = "";
			// Holds one empty buffer for cursor 0. An insert returns no columns, so getResults has
			// nothing to fill.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.apract_guardar_auditoria__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private string AV8AActUsu ;
		private string AV9AActUsuNom ;
		private string AV10AActPgmNom ;
		private string AV11AActPgmDes ;
		private string AV12AActDes ;
		private DateTime A245AActFch ;
		private string A246AActUsu ;
		private string A247AActUsuNom ;
		private string A248AActPgmNom ;
		private string A249AActPgmDes ;
		private string A250AActDes ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

	public class apract_guardar_auditoria__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// cursorDefinitions must run first so that def is filled before def[0] is read. The
			// UpdateCursor returned here becomes cursor 0 of pr_default.
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static and built only while it is still null, so every helper instance shares
			// the same definitions.
			if ( def == null )
			 {
				 Object[] prmP001M2;
				 // Parameter names must match the @ placeholders in the INSERT. In this program
				 // the data store binds values by these names, with the first name taking
				 // parameter 1.
				 prmP001M2 = new Object[] {
				 new Object[] {"@AActFch",SqlDbType.DateTime,8,5} ,
				 new Object[] {"@AActUsu",SqlDbType.NVarChar,20,0} ,
				 new Object[] {"@AActUsuNom",SqlDbType.NVarChar,100,0} ,
				 new Object[] {"@AActPgmNom",SqlDbType.NVarChar,40,0} ,
				 new Object[] {"@AActPgmDes",SqlDbType.NVarChar,100,0} ,
				 new Object[] {"@AActDes",SqlDbType.NVarChar,500,0}
				 };
				 def = new CursorDef[] {
					 new CursorDef("P001M2", "INSERT INTO [AUDACTI10]([AActFch], [AActUsu], [AActUsuNom], [AActPgmNom], [AActPgmDes], [AActDes]) VALUES(@AActFch, @AActUsu, @AActUsuNom, @AActPgmNom, @AActPgmDes, @AActDes)", GxErrorMask.GX_NOMASK, prmP001M2)
				  };
			 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			// Cursor 0 is the only case, so any other index binds nothing.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (DateTime)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					stmt.SetParameter(6, (string)parms[5]);
					return;
			}
		}

		public apract_guardar_auditoria__default( )
		{
		}

	}

}

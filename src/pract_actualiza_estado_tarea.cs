/*
 * Sets the state column CactEstado to 2 on the ACMACTI10 rows whose CActCod matches the given
 * code. execute runs the update on the caller's thread, while executeSubmit copies the code into a
 * fresh instance and runs it on a thread-pool thread. Either way, initialize must run before
 * executePrivate, because it builds the data store provider that runs the single update cursor
 * defined by the __default helper. cleanup then commits and, for a standalone instance, closes the
 * connections.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
   public class pract_actualiza_estado_tarea : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds and loads its own context, so IsMain is true and cleanup
      /// closes the connections this instance opened.
      /// </summary>
      public pract_actualiza_estado_tarea( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Used when called from another program: it shares that caller's context, so IsMain is false
      /// and cleanup leaves the caller's connections open.
      /// </summary>
      public pract_actualiza_estado_tarea( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_CActCod )
      {
         this.AV8CActCod = aP0_CActCod;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_CActCod )
      {
         pract_actualiza_estado_tarea objpract_actualiza_estado_tarea;
         objpract_actualiza_estado_tarea = new pract_actualiza_estado_tarea();
         objpract_actualiza_estado_tarea.AV8CActCod = aP0_CActCod;
         objpract_actualiza_estado_tarea.context.SetSubmitInitialConfig(context);
         objpract_actualiza_estado_tarea.initialize();
         // The queued work item runs executePrivate on the new instance whose fields were filled
         // above, not on this object, and this call returns without waiting.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpract_actualiza_estado_tarea);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pract_actualiza_estado_tarea)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log and then rethrown unchanged.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         /* Using cursor P001K2 */
         pr_default.execute(0, new Object[] {AV8CActCod});
         pr_default.close(0);
         // Tells the default store's smart cache that ACMACTI10 changed, once the update has run.
         dsDefault.SmartCacheProvider.SetUpdated("ACMACTI10" );
         cleanup();
      }

      public override void cleanup( )
      {
         // The commit comes before the IsMain check, so it happens for shared contexts as well as
         // standalone ones.
         context.CommitDataStores( "pract_actualiza_estado_tarea",pr_default);
         CloseOpenCursors();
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
         // The only cursor is an update, so its result-buffer array is empty and there are no
         // columns to read back.
         pr_default = new DataStoreProvider(context, new pract_actualiza_estado_tarea__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8CActCod ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
   }

   public class pract_actualiza_estado_tarea__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
   }

   /// <summary>
   /// Static, so the cursor definitions are built once on first use and shared by every helper
   /// instance.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP001K2;
         prmP001K2 = new Object[] {
         new Object[] {"@AV8CActCod",SqlDbType.NChar,16,0}
         } ;
         def= new CursorDef[] {
             new CursorDef("P001K2", "UPDATE [ACMACTI10] SET [CactEstado]=2  WHERE [CActCod] = @AV8CActCod", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP001K2)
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
      switch ( cursor )
      {
            case 0 :
               // Binds the code as the first SQL parameter, which cursorDefinitions declares as
               // NChar of length 16.
               stmt.SetParameter(1, (string)parms[0]);
               return;
      }
   }

 }

}

/*
 * Records a new evolution state for one activity and user. executePrivate first reads the most
 * recent ACTACTI10 row for the given user code and activity code, which is the first row in
 * descending ActFch order. It copies that row's columns into the A fields and its progress value
 * into AV12ActPAvan. It then updates EstadoEvol in ACMACTI20 for the same activity and user. The
 * arguments are stored first, then initialize builds the provider with its result buffers, then
 * executePrivate runs both cursors in turn, and cleanup commits.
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
   public class pract_actualizar_avance : GXProcedure
   {
      public pract_actualizar_avance( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Shares the caller's context; because IsMain is false, cleanup commits but does not close
      /// the caller's connections.
      /// </summary>
      public pract_actualizar_avance( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_CActCod ,
                           string aP1_ResUseCod ,
                           short aP2_EstadoEvol )
      {
         this.AV8CActCod = aP0_CActCod;
         this.AV10ResUseCod = aP1_ResUseCod;
         this.AV9EstadoEvol = aP2_EstadoEvol;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs asynchronously: a new instance receives the three arguments and is queued on the
      /// thread pool, and the call returns without waiting for the update.
      /// </summary>
      public void executeSubmit( string aP0_CActCod ,
                                 string aP1_ResUseCod ,
                                 short aP2_EstadoEvol )
      {
         pract_actualizar_avance objpract_actualizar_avance;
         objpract_actualizar_avance = new pract_actualizar_avance();
         objpract_actualizar_avance.AV8CActCod = aP0_CActCod;
         objpract_actualizar_avance.AV10ResUseCod = aP1_ResUseCod;
         objpract_actualizar_avance.AV9EstadoEvol = aP2_EstadoEvol;
         objpract_actualizar_avance.context.SetSubmitInitialConfig(context);
         objpract_actualizar_avance.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpract_actualizar_avance);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pract_actualizar_avance)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         /* Using cursor P001L2 */
         pr_default.execute(0, new Object[] {AV10ResUseCod, AV8CActCod});
         // The body runs at most once, because the SELECT returns TOP 1 and the break below leaves
         // after the first row. If no row matches, the copy is skipped and the update below still
         // runs.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A37ActUseCod = P001L2_A37ActUseCod[0];
            A1CActCod = P001L2_A1CActCod[0];
            // n165ActPAvan records whether ActPAvan was NULL in the database; getResults sets it
            // from wasNull on the same column.
            A165ActPAvan = P001L2_A165ActPAvan[0];
            n165ActPAvan = P001L2_n165ActPAvan[0];
            A38ActFch = P001L2_A38ActFch[0];
            A33ActNro = P001L2_A33ActNro[0];
            AV12ActPAvan = A165ActPAvan;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         /* Using cursor P001L3 */
         pr_default.execute(1, new Object[] {n230EstadoEvol, AV9EstadoEvol, AV8CActCod, AV10ResUseCod});
         pr_default.close(1);
         // Marks ACMACTI20, the table just updated, as changed in the default store's smart cache.
         dsDefault.SmartCacheProvider.SetUpdated("ACMACTI20" );
         cleanup();
      }

      public override void cleanup( )
      {
         // Commits the update on the default store before the connections may be closed.
         context.CommitDataStores( "pract_actualizar_avance",pr_default);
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
         scmdbuf = "";
         // One-element arrays serve as row buffers: getResults writes the current row into element
         // 0 and executePrivate copies it out. Their order in the provider list below must match
         // the buf indexes in getResults.
         P001L2_A37ActUseCod = new string[] {""} ;
         P001L2_A1CActCod = new string[] {""} ;
         P001L2_A165ActPAvan = new short[1] ;
         P001L2_n165ActPAvan = new bool[] {false} ;
         P001L2_A38ActFch = new DateTime[] {DateTime.MinValue} ;
         P001L2_A33ActNro = new int[1] ;
         A37ActUseCod = "";
         A1CActCod = "";
         A38ActFch = DateTime.MinValue;
         // The first inner array feeds cursor 0, the SELECT; the second is empty because cursor 1
         // is an update with no result columns.
         pr_default = new DataStoreProvider(context, new pract_actualizar_avance__default(),
            new Object[][] {
                new Object[] {
               P001L2_A37ActUseCod, P001L2_A1CActCod, P001L2_A165ActPAvan, P001L2_n165ActPAvan, P001L2_A38ActFch, P001L2_A33ActNro
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV9EstadoEvol ;
      private short A165ActPAvan ;
      private short AV12ActPAvan ;
      private short A230EstadoEvol ;
      private int A33ActNro ;
      private string AV8CActCod ;
      private string scmdbuf ;
      private string A1CActCod ;
      private DateTime A38ActFch ;
      private bool n165ActPAvan ;
      private bool n230EstadoEvol ;
      private string AV10ResUseCod ;
      private string A37ActUseCod ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P001L2_A37ActUseCod ;
      private string[] P001L2_A1CActCod ;
      private short[] P001L2_A165ActPAvan ;
      private bool[] P001L2_n165ActPAvan ;
      private DateTime[] P001L2_A38ActFch ;
      private int[] P001L2_A33ActNro ;
   }

   public class pract_actualizar_avance__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
   }

   /// <summary>
   /// Built once on the first call and shared across instances. Indexes 0 and 1 are the cursor
   /// numbers used by executePrivate, getResults and setParameters.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP001L2;
         prmP001L2 = new Object[] {
         new Object[] {"@AV10ResUseCod",SqlDbType.NVarChar,20,0} ,
         new Object[] {"@AV8CActCod",SqlDbType.NChar,16,0}
         } ;
         Object[] prmP001L3;
         prmP001L3 = new Object[] {
         new Object[] {"@EstadoEvol",SqlDbType.SmallInt,3,0} ,
         new Object[] {"@AV8CActCod",SqlDbType.NChar,16,0} ,
         new Object[] {"@AV10ResUseCod",SqlDbType.NVarChar,20,0}
         } ;
         // P001L2 orders by ActFch descending, so TOP 1 picks the latest activity date for that
         // user and code. P001L3 writes the new EstadoEvol to ACMACTI20, filtered by the same two
         // codes.
         def= new CursorDef[] {
             new CursorDef("P001L2", "SELECT TOP 1 [UseCod] AS ActUseCod, [CActCod], [ActPAvan], [ActFch], [ActNro] FROM [ACTACTI10] WHERE ([UseCod] = @AV10ResUseCod) AND ([CActCod] = @AV8CActCod) ORDER BY [UseCod] DESC, [ActFch] DESC ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001L2,1, GxCacheFrequency.OFF,false,true )
            ,new CursorDef("P001L3", "UPDATE [ACMACTI20] SET [EstadoEvol]=@EstadoEvol  WHERE [CActCod] = @AV8CActCod and [UseCod] = @AV10ResUseCod", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP001L3)
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Columns are read in SELECT order: UseCod as varchar, CActCod as a fixed 16-character
            // string, ActPAvan with its null flag from the same column 3, ActFch as a date and
            // ActNro as an int. Each value goes into element 0 of its buffer.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 16);
               ((short[]) buf[2])[0] = rslt.getShort(3);
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               ((DateTime[]) buf[4])[0] = rslt.getGXDate(4);
               ((int[]) buf[5])[0] = rslt.getInt(5);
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
               stmt.SetParameter(1, (string)parms[0]);
               stmt.SetParameter(2, (string)parms[1]);
               return;
            case 1 :
               // parms[0] is the null flag. When it is true, the SmallInt parameter is sent as
               // NULL and parms[1] is ignored; otherwise parms[1] is bound as the short value.
               if ( (bool)parms[0] )
               {
                  stmt.setNull( 1 , SqlDbType.SmallInt );
               }
               else
               {
                  stmt.SetParameter(1, (short)parms[1]);
               }
               // The activity and user codes follow the WHERE order of P001L3: CActCod is bound at
               // position 2 and UseCod at position 3.
               stmt.SetParameter(2, (string)parms[2]);
               stmt.SetParameter(3, (string)parms[3]);
               return;
      }
   }

 }

}

/*
 * Builds task lists and single lookups from two joined activity tables, and forwards two
 * formatting requests to classes loaded by name at run time. dpact_tareas gets a query from
 * dpact_tareas__default that depends on the mode, date and user, and turns each row into an
 * SdtSDTACT_TAREAS item in a returned collection. pract_consultar_avance reads one EstadoEvol
 * value for an activity and user pair. Each procedure must call initialize before executePrivate,
 * because initialize creates the row buffers and the provider that executePrivate reads. Each run
 * then ends in cleanup, which closes connections only when the procedure created its own context.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
   /// <summary>
   /// Returns the tasks that match a mode, a date and a user, with one SdtSDTACT_TAREAS item for
   /// each row of the joined query, in cursor order.
   /// </summary>
   public class dpact_tareas : GXProcedure {
      /// <summary>
      /// Creates and owns a new context, so IsMain is true and cleanup closes that context's
      /// connections when the run ends.
      /// </summary>
      public dpact_tareas( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain is false, so cleanup leaves the shared
      /// connections open for the caller.
      /// </summary>
      public dpact_tareas( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Stores the inputs, creates an empty result collection, builds the buffers and provider in
      /// initialize, runs the query, and only then hands the filled collection to the out
      /// parameter.
      /// </summary>
      public void execute( string aP0_Gx_mode ,
                           DateTime aP1_ActFch ,
                           string aP2_ResUseCod ,
                           out GXBaseCollection<SdtSDTACT_TAREAS> aP3_Gxm2rootcol )
      {
         this.Gx_mode = aP0_Gx_mode;
         this.AV6ActFch = aP1_ActFch;
         this.AV7ResUseCod = aP2_ResUseCod;
         // A new collection on each call keeps items from an earlier call on the same instance out
         // of this result.
         this.Gxm2rootcol = new GXBaseCollection<SdtSDTACT_TAREAS>( context, "SDTACT_TAREAS", "Intranetu8") ;
         initialize();
         executePrivate();
         aP3_Gxm2rootcol=this.Gxm2rootcol;
      }

      public GXBaseCollection<SdtSDTACT_TAREAS> executeUdp( string aP0_Gx_mode ,
                                                            DateTime aP1_ActFch ,
                                                            string aP2_ResUseCod )
      {
         // The out target is a field that is discarded, and the method returns Gxm2rootcol, which
         // execute has just filled.
         execute(aP0_Gx_mode, aP1_ActFch, aP2_ResUseCod, out aP3_Gxm2rootcol);
         return Gxm2rootcol ;
      }

      /// <summary>
      /// Prepares a separate instance with its own context, seeded from this one by
      /// SetSubmitInitialConfig, and runs it on the thread pool, so the call returns without
      /// waiting for the query.
      /// </summary>
      public void executeSubmit( string aP0_Gx_mode ,
                                 DateTime aP1_ActFch ,
                                 string aP2_ResUseCod ,
                                 out GXBaseCollection<SdtSDTACT_TAREAS> aP3_Gxm2rootcol )
      {
         dpact_tareas objdpact_tareas;
         objdpact_tareas = new dpact_tareas();
         objdpact_tareas.Gx_mode = aP0_Gx_mode;
         objdpact_tareas.AV6ActFch = aP1_ActFch;
         objdpact_tareas.AV7ResUseCod = aP2_ResUseCod;
         objdpact_tareas.Gxm2rootcol = new GXBaseCollection<SdtSDTACT_TAREAS>( context, "SDTACT_TAREAS", "Intranetu8") ;
         objdpact_tareas.context.SetSubmitInitialConfig(context);
         objdpact_tareas.initialize();
         // PropagateCulture wraps the callback so the worker thread runs under the caller's
         // culture settings.
         ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objdpact_tareas);
         aP3_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Runs the queued instance; any exception is written to the event log under "Design" and
      /// then rethrown from the worker thread.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((dpact_tareas)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design",e);
            throw ;
         }
      }

      /// <summary>
      /// dynParam gives cursor 0 the values that conditional_P00042 uses to build the SQL text, and
      /// execute passes the four bind values in statement order, with the date twice because the
      /// WHERE clause uses it twice.
      /// </summary>
      void executePrivate( )
      {
         /* Optimized group. */
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              Gx_mode ,
                                              A7ResUseCod ,
                                              AV7ResUseCod ,
                                              A218CactEstado ,
                                              A221CActFchIni ,
                                              AV6ActFch ,
                                              A223CActFchLim } ,
                                              new int[]{
                                              7, 7, 7, 2, 10, 8, 10, 8, 8
                                              }
         });
         /* Using cursor P00042 */
         pr_default.execute(0, new Object[] {Gx_mode, AV6ActFch, AV6ActFch, AV7ResUseCod});
         // Each pass reads the row that the provider has placed in the P00042 buffers; readNext at
         // the bottom moves to the next row, and the loop stops once getStatus returns 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies element 0 of each buffer array into the scalar fields; the n-prefixed flags
            // record whether that column came back NULL.
            A218CactEstado = P00042_A218CactEstado[0];
            n218CactEstado = P00042_n218CactEstado[0];
            A7ResUseCod = P00042_A7ResUseCod[0];
            A223CActFchLim = P00042_A223CActFchLim[0];
            A221CActFchIni = P00042_A221CActFchIni[0];
            n221CActFchIni = P00042_n221CActFchIni[0];
            A1CActCod = P00042_A1CActCod[0];
            A215CActDes = P00042_A215CActDes[0];
            n215CActDes = P00042_n215CActDes[0];
            A219CActFchFin = P00042_A219CActFchFin[0];
            n219CActFchFin = P00042_n219CActFchFin[0];
            A224CActFchRepr = P00042_A224CActFchRepr[0];
            n224CActFchRepr = P00042_n224CActFchRepr[0];
            A218CactEstado = P00042_A218CactEstado[0];
            n218CactEstado = P00042_n218CactEstado[0];
            A223CActFchLim = P00042_A223CActFchLim[0];
            A221CActFchIni = P00042_A221CActFchIni[0];
            n221CActFchIni = P00042_n221CActFchIni[0];
            A215CActDes = P00042_A215CActDes[0];
            n215CActDes = P00042_n215CActDes[0];
            A219CActFchFin = P00042_A219CActFchFin[0];
            n219CActFchFin = P00042_n219CActFchFin[0];
            A224CActFchRepr = P00042_A224CActFchRepr[0];
            n224CActFchRepr = P00042_n224CActFchRepr[0];
            // A new item is made for each row, so the items in the collection never share an
            // instance.
            Gxm1sdtact_tareas = new SdtSDTACT_TAREAS(context);
            Gxm2rootcol.Add(Gxm1sdtact_tareas, 0);
            Gxm1sdtact_tareas.gxTpr_Cactcod = A1CActCod;
            // Joins code and description; for example, code "A01" with description "Plan" gives
            // "A01 - Plan".
            Gxm1sdtact_tareas.gxTpr_Cactdes = A1CActCod + " - " + A215CActDes;
            Gxm1sdtact_tareas.gxTpr_Cactfchini = A221CActFchIni;
            Gxm1sdtact_tareas.gxTpr_Cactfchfin = A219CActFchFin;
            pr_default.readNext(0);
         }
         // Closes the cursor before cleanup, so the provider is not left holding an open result
         // set.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Calls exitApplication after any connections are closed, so this is the last step of a run.
      /// </summary>
      public override void cleanup( )
      {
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

      /// <summary>
      /// Resets the fields and gives each column a one-element buffer, then builds the provider
      /// that writes fetched rows into those buffers.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         A7ResUseCod = "";
         A221CActFchIni = DateTime.MinValue;
         A223CActFchLim = DateTime.MinValue;
         // Each array holds only the current row; executePrivate copies element 0 after every
         // fetch, before readNext overwrites it.
         P00042_A218CactEstado = new short[1] ;
         P00042_n218CactEstado = new bool[] {false} ;
         P00042_A7ResUseCod = new string[] {""} ;
         P00042_A223CActFchLim = new DateTime[] {DateTime.MinValue} ;
         P00042_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
         P00042_n221CActFchIni = new bool[] {false} ;
         P00042_A1CActCod = new string[] {""} ;
         P00042_A215CActDes = new string[] {""} ;
         P00042_n215CActDes = new bool[] {false} ;
         P00042_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
         P00042_n219CActFchFin = new bool[] {false} ;
         P00042_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
         P00042_n224CActFchRepr = new bool[] {false} ;
         A1CActCod = "";
         A215CActDes = "";
         A219CActFchFin = DateTime.MinValue;
         A224CActFchRepr = DateTime.MinValue;
         Gxm1sdtact_tareas = new SdtSDTACT_TAREAS(context);
         // The provider receives the buffers in this exact order, and getResults writes buf[0]
         // through buf[12] in that order, so both lists must be changed together.
         pr_default = new DataStoreProvider(context, new dpact_tareas__default(),
            new Object[][] {
                new Object[] {
               P00042_A218CactEstado, P00042_n218CactEstado, P00042_A7ResUseCod, P00042_A223CActFchLim, P00042_A221CActFchIni, P00042_n221CActFchIni, P00042_A1CActCod, P00042_A215CActDes, P00042_n215CActDes, P00042_A219CActFchFin,
               P00042_n219CActFchFin, P00042_A224CActFchRepr, P00042_n224CActFchRepr
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Null indicators set from wasNull in getResults; each one pairs with the value field of the
      /// same number.
      /// </summary>
      private short A218CactEstado ;
      private bool n218CactEstado ;
      private bool n221CActFchIni ;
      private bool n215CActDes ;
      private bool n219CActFchFin ;
      private bool n224CActFchRepr ;
      /// <summary>
      /// Mode text: "INS" adds the date window and the state filter, "DSP" drops the user filter,
      /// and any other value keeps only the user filter.
      /// </summary>
      private string Gx_mode ;
      private string scmdbuf ;
      private string A7ResUseCod ;
      private string A1CActCod ;
      private string A215CActDes ;
      /// <summary>
      /// Reference date; in "INS" mode a row passes only if this date falls between CActFchIni and
      /// the computed limit.
      /// </summary>
      private DateTime AV6ActFch ;
      private DateTime A221CActFchIni ;
      private DateTime A223CActFchLim ;
      private DateTime A219CActFchFin ;
      private DateTime A224CActFchRepr ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// User code compared with T1.[UseCod] in every mode except "DSP".
      /// </summary>
      private String AV7ResUseCod ;
      private GXBaseCollection<SdtSDTACT_TAREAS> aP3_Gxm2rootcol ;
      /// <summary>
      /// Provider for cursor 0; it is set in initialize and used by executePrivate, so
      /// executePrivate must not run before initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private short[] P00042_A218CactEstado ;
      private bool[] P00042_n218CactEstado ;
      private string[] P00042_A7ResUseCod ;
      private DateTime[] P00042_A223CActFchLim ;
      private DateTime[] P00042_A221CActFchIni ;
      private bool[] P00042_n221CActFchIni ;
      private string[] P00042_A1CActCod ;
      private string[] P00042_A215CActDes ;
      private bool[] P00042_n215CActDes ;
      private DateTime[] P00042_A219CActFchFin ;
      private bool[] P00042_n219CActFchFin ;
      private DateTime[] P00042_A224CActFchRepr ;
      private bool[] P00042_n224CActFchRepr ;
      /// <summary>
      /// Result collection; execute and executeSubmit each create a new one before the query runs.
      /// </summary>
      private GXBaseCollection<SdtSDTACT_TAREAS> Gxm2rootcol ;
      private SdtSDTACT_TAREAS Gxm1sdtact_tareas ;
   }

   /// <summary>
   /// Supplies cursor 0 for dpact_tareas: the SQL built for each call, its parameter list, the
   /// mapping of columns to buffers and the binding of parameters.
   /// </summary>
   public class dpact_tareas__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the SQL for one run and a flag array that tells setParameters which of the four
      /// parameters to skip; only Gx_mode among the constraints changes the text.
      /// </summary>
      protected Object[] conditional_P00042( IGxContext context ,
                                             string Gx_mode ,
                                             string A7ResUseCod ,
                                             string AV7ResUseCod ,
                                             short A218CactEstado ,
                                             DateTime A221CActFchIni ,
                                             DateTime AV6ActFch ,
                                             DateTime A223CActFchLim )
      {
         string sWhereString = "";
         string scmdbuf;
         // One flag per parameter in statement order (mode, date, date, user); 0 means bind it, 1
         // means skip it because its placeholder is absent from the SQL.
         short[] GXv_int1 = new short[4];
         Object[] GXv_Object2 = new Object[2];
         // CActFchLim uses CActFchFin when CActFchRepr is NULL or equals the sentinel date, and
         // uses CActFchRepr when CActFchFin is not later than it; for example, Fin on the 10th and
         // Repr on the 15th gives the 15th, and when Fin is later than Repr no branch matches and
         // the column is NULL.
         scmdbuf = "SELECT T2.[CactEstado], T1.[UseCod], CASE  WHEN (COALESCE( T2.[CActFchRepr], convert( DATETIME, '17530101', 112 )) = convert( DATETIME, '17530101', 112 )) THEN COALESCE( T2.[CActFchFin], convert( DATETIME, '17530101', 112 )) WHEN COALESCE( T2.[CActFchFin], convert( DATETIME, '17530101', 112 )) <= COALESCE( T2.[CActFchRepr], convert( DATETIME, '17530101', 112 )) THEN COALESCE( T2.[CActFchRepr], convert( DATETIME, '17530101', 112 )) END AS CActFchLim, T2.[CActFchIni], T1.[CActCod], T2.[CActDes], T2.[CActFchFin], T2.[CActFchRepr] FROM ([ACMACTI20] T1 INNER JOIN [ACMACTI10] T2 ON T2.[CActCod] = T1.[CActCod])";
         // When @Gx_mode is not 'INS' the first test is true and the date window is ignored; in
         // 'INS' mode the window needs CActFchIni <= date <= CActFchLim, so rows whose limit is
         // NULL drop out.
         scmdbuf += " WHERE (@Gx_mode <> 'INS' or ( T2.[CActFchIni] <= @AV6ActFch and @AV6ActFch <= CASE  WHEN (COALESCE( T2.[CActFchRepr], convert( DATETIME, '17530101', 112 )) = convert( DATETIME, '17530101', 112 )) THEN COALESCE( T2.[CActFchFin], convert( DATETIME, '17530101', 112 )) WHEN COALESCE( T2.[CActFchFin], convert( DATETIME, '17530101', 112 )) <= COALESCE( T2.[CActFchRepr], convert( DATETIME, '17530101', 112 )) THEN COALESCE( T2.[CActFchRepr], convert( DATETIME, '17530101', 112 )) END))";
         // In "DSP" mode rows for every user are returned, so no user clause is added.
         if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
         {
            sWhereString = sWhereString + " and (T1.[UseCod] = @AV7ResUseCod)";
         }
         else
         {
            // Marks the user parameter as skipped, because its placeholder is not in the SQL for
            // "DSP" mode.
            GXv_int1[3] = 1;
         }
         // The state filter is added only in "INS" mode and uses a constant, so it needs no
         // parameter flag.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            sWhereString = sWhereString + " and (T2.[CactEstado] <> 3)";
         }
         scmdbuf = scmdbuf + sWhereString;
         // Orders rows by activity and then user, which sets the order of items in the result
         // collection.
         scmdbuf = scmdbuf + " ORDER BY T1.[CActCod], T1.[UseCod]";
         // The caller reads element 0 as the SQL text and element 1 as the skip flags.
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

       /// <summary>
       /// Sends cursor 0 to conditional_P00042, unboxing the seven constraints in the order
       /// dynParam passed them; other cursor numbers go to the base class.
       /// </summary>
       public override Object[] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object[] dynConstraints )
       {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P00042(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (short)dynConstraints[3] , (DateTime)dynConstraints[4] , (DateTime)dynConstraints[5] , (DateTime)dynConstraints[6] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
       }

      /// <summary>
      /// Builds the cursor definitions on first use and wraps cursor 0 as a ForEachCursor, the
      /// cursor type that executePrivate loops over.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

        private void cursorDefinitions( )
        {
            // def is static, so the definitions are built once and shared by every instance of
            // this helper.
            if ( def == null )
            {
               Object[] prmP00042;
               // Four parameters in the order their placeholders appear in the SQL, with
               // @AV6ActFch listed twice to match its two uses in the date window.
               prmP00042 = new Object[] {
               new Object[] {"@Gx_mode",SqlDbType.NChar,3,0} ,
               new Object[] {"@AV6ActFch",SqlDbType.DateTime,8,0} ,
               new Object[] {"@AV6ActFch",SqlDbType.DateTime,8,0} ,
               new Object[] {"@AV7ResUseCod",SqlDbType.NVarChar,20,0}
               } ;
               // The SQL for this cursor is built for each call by conditional_P00042 from the
               // dynParam constraints.
               def= new CursorDef[] {
                   new CursorDef("P00042", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00042,100, GxCacheFrequency.TIME_TO_TIME ,false,false )
               };
            }
         }

      /// <summary>
      /// Copies one fetched row into the buffer arrays given in initialize; column numbers start at
      /// 1 and follow the SELECT order.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDate(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getString(5, 16);
                  ((string[]) buf[7])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDate(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDate(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  return;
         }
      }

      /// <summary>
      /// parms holds the four skip flags from conditional_P00042 followed by the four execute
      /// values, so flag i decides whether parms[i + 4] is bound. In "DSP" mode the flags are
      /// {0,0,0,1}: mode, date and date take positions 1 to 3, and the user code is not bound.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // sIdx advances only for bound values, so positions stay in step with the
                  // placeholders that are actually in the SQL.
                  short sIdx = 0;
                  if ( (short)parms[0] == 0 )
                  {
                     sIdx = (short)(sIdx+1);
                     stmt.SetParameter(sIdx, (string)parms[4]);
                  }
                  if ( (short)parms[1] == 0 )
                  {
                     sIdx = (short)(sIdx+1);
                     stmt.SetParameter(sIdx, (DateTime)parms[5]);
                  }
                  if ( (short)parms[2] == 0 )
                  {
                     sIdx = (short)(sIdx+1);
                     stmt.SetParameter(sIdx, (DateTime)parms[6]);
                  }
                  if ( (short)parms[3] == 0 )
                  {
                     sIdx = (short)(sIdx+1);
                     stmt.SetParameter(sIdx, (string)parms[7]);
                  }
                  return;
         }
      }

      private static CursorDef[] def;
   }

   /// <summary>
   /// Looks up EstadoEvol for one activity code and user code, and returns 0 when no row matches.
   /// </summary>
   public class pract_consultar_avance : GXProcedure
   {
      public pract_consultar_avance( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      public pract_consultar_avance( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Stores both keys, sets the result to 0, runs the lookup, and returns the value that
      /// executePrivate leaves in AV9EstadoEvol.
      /// </summary>
      public void execute( string aP0_CActCod ,
                           string aP1_ResUseCod ,
                           out short aP2_EstadoEvol )
      {
         this.AV8CActCod = aP0_CActCod;
         this.AV10ResUseCod = aP1_ResUseCod;
         this.AV9EstadoEvol = 0 ;
         initialize();
         executePrivate();
         aP2_EstadoEvol=this.AV9EstadoEvol;
      }

      public short executeUdp( string aP0_CActCod ,
                               string aP1_ResUseCod )
      {
         execute(aP0_CActCod, aP1_ResUseCod, out aP2_EstadoEvol);
         return AV9EstadoEvol ;
      }

      /// <summary>
      /// Runs the lookup on a separate instance on the thread pool; the caller gets control back
      /// before that lookup finishes.
      /// </summary>
      public void executeSubmit( string aP0_CActCod ,
                                 string aP1_ResUseCod ,
                                 out short aP2_EstadoEvol )
      {
         pract_consultar_avance objpract_consultar_avance;
         objpract_consultar_avance = new pract_consultar_avance();
         objpract_consultar_avance.AV8CActCod = aP0_CActCod;
         objpract_consultar_avance.AV10ResUseCod = aP1_ResUseCod;
         objpract_consultar_avance.AV9EstadoEvol = 0 ;
         objpract_consultar_avance.context.SetSubmitInitialConfig(context);
         objpract_consultar_avance.initialize();
         ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objpract_consultar_avance);
         aP2_EstadoEvol=this.AV9EstadoEvol;
      }

      /// <summary>
      /// Logs any failure of the queued lookup under "Design" and rethrows it on the worker thread.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pract_consultar_avance)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design",e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Resets the result first, so 0 is returned when the cursor finds no row.
         AV9EstadoEvol = 0 ;
         /* Using cursor P001J2 */
         pr_default.execute(0, new Object[] {AV8CActCod, AV10ResUseCod});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A7ResUseCod = P001J2_A7ResUseCod[0];
            A1CActCod = P001J2_A1CActCod[0];
            A230EstadoEvol = P001J2_A230EstadoEvol[0];
            n230EstadoEvol = P001J2_n230EstadoEvol[0];
            AV9EstadoEvol = A230EstadoEvol;
            // Only the first matching row is read; its EstadoEvol becomes the result, and any
            // later rows are ignored.
            break;
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance created its own context, then calls
      /// exitApplication.
      /// </summary>
      public override void cleanup( )
      {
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

      /// <summary>
      /// Creates one-element buffers whose order matches buf[0] to buf[3] in
      /// pract_consultar_avance__default.getResults.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P001J2_A7ResUseCod = new string[] {""} ;
         P001J2_A1CActCod = new string[] {""} ;
         P001J2_A230EstadoEvol = new short[1] ;
         P001J2_n230EstadoEvol = new bool[] {false} ;
         A7ResUseCod = "";
         A1CActCod = "";
         pr_default = new DataStoreProvider(context, new pract_consultar_avance__default(),
            new Object[][] {
                new Object[] {
               P001J2_A7ResUseCod, P001J2_A1CActCod, P001J2_A230EstadoEvol, P001J2_n230EstadoEvol
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Output value; it stays 0 unless a matching row is read.
      /// </summary>
      private short AV9EstadoEvol ;
      private short A230EstadoEvol ;
      private bool n230EstadoEvol ;
      private string scmdbuf ;
      private string A7ResUseCod ;
      private string A1CActCod ;
      private string AV8CActCod ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private String AV10ResUseCod ;
      private IDataStoreProvider pr_default ;
      private string[] P001J2_A7ResUseCod ;
      private string[] P001J2_A1CActCod ;
      private short[] P001J2_A230EstadoEvol ;
      private bool[] P001J2_n230EstadoEvol ;
      private short aP2_EstadoEvol ;
   }

   /// <summary>
   /// Supplies the fixed query for pract_consultar_avance, with two parameters and no SQL built per
   /// call.
   /// </summary>
   public class pract_consultar_avance__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
            if ( def == null )
            {
               Object[] prmP001J2;
               prmP001J2 = new Object[] {
               new Object[] {"@AV8CActCod",SqlDbType.NChar,16,0} ,
               new Object[] {"@AV10ResUseCod",SqlDbType.NVarChar,20,0}
               } ;
               // Matches on CActCod and UseCod together; both values are always bound, so the SQL
               // text never changes.
               def= new CursorDef[] {
                   new CursorDef("P001J2", "SELECT [UseCod], [CActCod], [EstadoEvol] FROM [ACMACTI20] WHERE [CActCod] = @AV8CActCod and [UseCod] = @AV10ResUseCod ORDER BY [CActCod], [UseCod] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001J2,1, GxCacheFrequency.TIME_TO_TIME ,false,true )
               };
            }
      }

      /// <summary>
      /// Reads UseCod, a 16-character CActCod, EstadoEvol and its NULL flag, in the same order as
      /// the SELECT columns.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 16);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  return;
         }
      }

      /// <summary>
      /// Binds the activity code to position 1 and the user code to position 2, matching the
      /// placeholder order in the SQL.
      /// </summary>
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
         }
      }

      private static CursorDef[] def;
   }

   /// <summary>
   /// Sends a format request for one attribute name to the class aprc_get_formt_hora, loaded by
   /// name, and returns the script text it produces.
   /// </summary>
   public class prc_get_formt_hora : GXProcedure
   {
      public prc_get_formt_hora( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      public prc_get_formt_hora( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// GxScript starts empty and stays empty unless the loaded class writes a string into the
      /// second argument.
      /// </summary>
      public void execute( string aP0_GxAtributoName ,
                           out string aP1_GxScript )
      {
         this.GxAtributoName = aP0_GxAtributoName;
         this.GxScript = "" ;
         initialize();
         executePrivate();
         aP1_GxScript=this.GxScript;
      }

      public string executeUdp( string aP0_GxAtributoName )
      {
         execute(aP0_GxAtributoName, out aP1_GxScript);
         return GxScript ;
      }

      public void executeSubmit( string aP0_GxAtributoName ,
                                 out string aP1_GxScript )
      {
         prc_get_formt_hora objprc_get_formt_hora;
         objprc_get_formt_hora = new prc_get_formt_hora();
         objprc_get_formt_hora.GxAtributoName = aP0_GxAtributoName;
         objprc_get_formt_hora.GxScript = "" ;
         objprc_get_formt_hora.context.SetSubmitInitialConfig(context);
         objprc_get_formt_hora.initialize();
         ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_get_formt_hora);
         aP1_GxScript=this.GxScript;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_get_formt_hora)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design",e);
            throw ;
         }
      }

      /// <summary>
      /// Packs the name and the current script into args, which the loaded class receives as its
      /// parameters.
      /// </summary>
      void executePrivate( )
      {
         args = new Object[]{ GxAtributoName, GxScript };
         // Loads aprc_get_formt_hora from GeneXus.Programs, builds it with this context, and calls
         // its execute method with args.
         GeneXus.Metadata.ClassLoader.Execute("aprc_get_formt_hora","GeneXus.Programs","aprc_get_formt_hora", new Object[]{ context }, "execute", args);
         // Reads the output back from args[1], because the callee writes the result into that
         // array and not into a field of this class.
         if ( args != null && args.Length > 1 )
         {
            this.GxScript = (string)args[1] ;
         }
         cleanup();
      }

      /// <summary>
      /// Unlike the data procedures above, this cleanup does not call exitApplication; it only
      /// closes connections when the context is its own.
      /// </summary>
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string GxAtributoName ;
      private string GxScript ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private Object[] args ;
      private string aP1_GxScript ;
   }

   /// <summary>
   /// Works like prc_get_formt_hora, but sends the request to aprc_get_formt_fecha and returns the
   /// script text that class produces.
   /// </summary>
   public class prc_get_formt_fecha : GXProcedure
   {
      public prc_get_formt_fecha( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      public prc_get_formt_fecha( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_GxAtributoName ,
                           out string aP1_GxScript )
      {
         this.GxAtributoName = aP0_GxAtributoName;
         this.GxScript = "" ;
         initialize();
         executePrivate();
         aP1_GxScript=this.GxScript;
      }

      public string executeUdp( string aP0_GxAtributoName )
      {
         execute(aP0_GxAtributoName, out aP1_GxScript);
         return GxScript ;
      }

      public void executeSubmit( string aP0_GxAtributoName ,
                                 out string aP1_GxScript )
      {
         prc_get_formt_fecha objprc_get_formt_fecha;
         objprc_get_formt_fecha = new prc_get_formt_fecha();
         objprc_get_formt_fecha.GxAtributoName = aP0_GxAtributoName;
         objprc_get_formt_fecha.GxScript = "" ;
         objprc_get_formt_fecha.context.SetSubmitInitialConfig(context);
         objprc_get_formt_fecha.initialize();
         ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_get_formt_fecha);
         aP1_GxScript=this.GxScript;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_get_formt_fecha)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design",e);
            throw ;
         }
      }

      /// <summary>
      /// Builds args, calls the loaded class, and copies args[1] back into GxScript before cleanup
      /// runs.
      /// </summary>
      void executePrivate( )
      {
         args = new Object[]{ GxAtributoName, GxScript };
         GeneXus.Metadata.ClassLoader.Execute("aprc_get_formt_fecha","GeneXus.Programs","aprc_get_formt_fecha", new Object[]{ context }, "execute", args);
         if ( args != null && args.Length > 1 )
         {
            this.GxScript = (string)args[1] ;
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a context this instance created, and does not call
      /// exitApplication.
      /// </summary>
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string GxAtributoName ;
      private string GxScript ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private Object[] args ;
      private string aP1_GxScript ;
   }

}

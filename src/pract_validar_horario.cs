/*
 * Checks whether a proposed time range for a user on a given date collides with that user's other
 * registered activities. executePrivate reads each ACTACTI10 row with the same ActRegUseCod and
 * ActFch but a different ActEventId, and compares that row's start and end with the proposed ones.
 * On a collision it sets the error code to 1 and builds a message that quotes the existing range.
 * Results leave through out parameters after execute, or as the return value of executeUdp. The
 * procedure only reads, so cleanup has no commit step.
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
   public class pract_validar_horario : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates and loads its own context and sets IsMain, so cleanup
      /// closes those connections.
      /// </summary>
      public pract_validar_horario( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Caller-context constructor: with IsMain false, the shared connections stay open after
      /// cleanup.
      /// </summary>
      public pract_validar_horario( IGxContext context )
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
                           DateTime aP1_ActFch ,
                           DateTime aP2_ActHorIni ,
                           DateTime aP3_ActHorFin ,
                           string aP4_ActRegUseCod ,
                           out string aP5_MsgError ,
                           out short aP6_CodError )
      {
         this.AV16ActEventId = aP0_ActEventId;
         this.AV8ActFch = aP1_ActFch;
         this.AV9ActHorIni = aP2_ActHorIni;
         this.AV10ActHorFin = aP3_ActHorFin;
         this.AV11ActRegUseCod = aP4_ActRegUseCod;
         // The outputs are reset here and again at the start of executePrivate, so a reused
         // instance starts each run with code 0 and an empty message.
         this.AV12MsgError = "" ;
         this.AV13CodError = 0 ;
         initialize();
         executePrivate();
         // These are copied out only after executePrivate returns, so the caller sees the last
         // values the loop set.
         aP5_MsgError=this.AV12MsgError;
         aP6_CodError=this.AV13CodError;
      }

      public short executeUdp( string aP0_ActEventId ,
                               DateTime aP1_ActFch ,
                               DateTime aP2_ActHorIni ,
                               DateTime aP3_ActHorFin ,
                               string aP4_ActRegUseCod ,
                               out string aP5_MsgError )
      {
         // The out code is written into the field aP6_CodError; the same value sits in
         // AV13CodError, which is returned, while the message still comes back through
         // aP5_MsgError.
         execute(aP0_ActEventId, aP1_ActFch, aP2_ActHorIni, aP3_ActHorFin, aP4_ActRegUseCod, out aP5_MsgError, out aP6_CodError);
         return AV13CodError ;
      }

      /// <summary>
      /// Queues the check on a thread-pool thread, using a new instance loaded with these
      /// arguments, and returns immediately.
      /// </summary>
      public void executeSubmit( string aP0_ActEventId ,
                                 DateTime aP1_ActFch ,
                                 DateTime aP2_ActHorIni ,
                                 DateTime aP3_ActHorFin ,
                                 string aP4_ActRegUseCod ,
                                 out string aP5_MsgError ,
                                 out short aP6_CodError )
      {
         pract_validar_horario objpract_validar_horario;
         objpract_validar_horario = new pract_validar_horario();
         objpract_validar_horario.AV16ActEventId = aP0_ActEventId;
         objpract_validar_horario.AV8ActFch = aP1_ActFch;
         objpract_validar_horario.AV9ActHorIni = aP2_ActHorIni;
         objpract_validar_horario.AV10ActHorFin = aP3_ActHorFin;
         objpract_validar_horario.AV11ActRegUseCod = aP4_ActRegUseCod;
         objpract_validar_horario.AV12MsgError = "" ;
         objpract_validar_horario.AV13CodError = 0 ;
         objpract_validar_horario.context.SetSubmitInitialConfig(context);
         objpract_validar_horario.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpract_validar_horario);
         // The out values come from this object's own fields. The queued run writes its results to
         // the separate instance created above.
         aP5_MsgError=this.AV12MsgError;
         aP6_CodError=this.AV13CodError;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pract_validar_horario)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Starts from no error; only an overlapping row changes these values.
         AV13CodError = 0;
         AV12MsgError = "";
         /* Using cursor P001H2 */
         pr_default.execute(0, new Object[] {AV11ActRegUseCod, AV16ActEventId, AV8ActFch});
         // Walks every matching row: readNext at the end of the body advances, and there is no
         // break. When several rows collide, the message names the last colliding one, and the
         // code stays 1 because nothing resets it inside the loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A34ActRegUseCod = P001H2_A34ActRegUseCod[0];
            A38ActFch = P001H2_A38ActFch[0];
            A163ActEventId = P001H2_A163ActEventId[0];
            n163ActEventId = P001H2_n163ActEventId[0];
            A39ActHorIni = P001H2_A39ActHorIni[0];
            A40ActHorFin = P001H2_A40ActHorFin[0];
            A33ActNro = P001H2_A33ActNro[0];
            AV14VAR_ActHorIni = A39ActHorIni;
            AV15VAR_ActHorFin = A40ActHorFin;
            // The first test checks whether the new start or the new end falls strictly inside an
            // existing range. With an existing range of 09:00 to 10:00, a new range of 09:30 to
            // 11:00 matches, because 09:00 < 09:30 < 10:00. The strict comparisons let ranges
            // touch: a new range of 10:00 to 11:00 fails both parts, since 10:00 < 10:00 is false.
            if ( ( ( AV14VAR_ActHorIni < AV9ActHorIni ) && ( AV9ActHorIni < AV15VAR_ActHorFin ) ) || ( ( AV14VAR_ActHorIni < AV10ActHorFin ) && ( AV10ActHorFin < AV15VAR_ActHorFin ) ) )
            {
               AV13CodError = 1;
               // The message trims the formatted start and end times of the existing row, which
               // use "/" and ":" as separators.
               AV12MsgError = "Ya existe una actividad que se cruza en esas horas (Actividad existente desde " + StringUtil.Trim( context.localUtil.TToC( AV14VAR_ActHorIni, 0, 5, 0, 3, "/", ":", " ")) + " hasta " + StringUtil.Trim( context.localUtil.TToC( AV15VAR_ActHorFin, 0, 5, 0, 3, "/", ":", " ")) + " horas)";
            }
            else if ( ( AV9ActHorIni <= AV14VAR_ActHorIni ) && ( AV15VAR_ActHorFin <= AV10ActHorFin ) )
            {
               // Reached when the new range contains or equals the existing one, a case the strict
               // first test misses. An existing range of 09:00 to 10:00 checked against a new
               // range of 08:00 to 12:00 gives 08:00 <= 09:00 and 10:00 <= 12:00, so it collides;
               // an identical range of 09:00 to 10:00 also collides here.
               AV13CodError = 1;
               AV12MsgError = "Ya existe una actividad que se cruza en esas horas (Actividad existente desde " + StringUtil.Trim( context.localUtil.TToC( AV14VAR_ActHorIni, 0, 5, 0, 3, "/", ":", " ")) + " hasta " + StringUtil.Trim( context.localUtil.TToC( AV15VAR_ActHorFin, 0, 5, 0, 3, "/", ":", " ")) + " horas)";
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         // No commit happens here, because this procedure issues only a SELECT.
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
         // One-element row buffers: their order in the provider list below must match the buf
         // indexes that getResults case 0 fills.
         P001H2_A34ActRegUseCod = new string[] {""} ;
         P001H2_A38ActFch = new DateTime[] {DateTime.MinValue} ;
         P001H2_A163ActEventId = new string[] {""} ;
         P001H2_n163ActEventId = new bool[] {false} ;
         P001H2_A39ActHorIni = new DateTime[] {DateTime.MinValue} ;
         P001H2_A40ActHorFin = new DateTime[] {DateTime.MinValue} ;
         P001H2_A33ActNro = new int[1] ;
         A34ActRegUseCod = "";
         A38ActFch = DateTime.MinValue;
         A163ActEventId = "";
         A39ActHorIni = DateTime.MinValue;
         A40ActHorFin = DateTime.MinValue;
         AV14VAR_ActHorIni = DateTime.MinValue;
         AV15VAR_ActHorFin = DateTime.MinValue;
         pr_default = new DataStoreProvider(context, new pract_validar_horario__default(),
            new Object[][] {
                new Object[] {
               P001H2_A34ActRegUseCod, P001H2_A38ActFch, P001H2_A163ActEventId, P001H2_n163ActEventId, P001H2_A39ActHorIni, P001H2_A40ActHorFin, P001H2_A33ActNro
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV13CodError ;
      private int A33ActNro ;
      private string scmdbuf ;
      private DateTime AV9ActHorIni ;
      private DateTime AV10ActHorFin ;
      private DateTime A39ActHorIni ;
      private DateTime A40ActHorFin ;
      private DateTime AV14VAR_ActHorIni ;
      private DateTime AV15VAR_ActHorFin ;
      private DateTime AV8ActFch ;
      private DateTime A38ActFch ;
      private bool n163ActEventId ;
      private string AV16ActEventId ;
      private string AV11ActRegUseCod ;
      private string AV12MsgError ;
      private string A34ActRegUseCod ;
      private string A163ActEventId ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P001H2_A34ActRegUseCod ;
      private DateTime[] P001H2_A38ActFch ;
      private string[] P001H2_A163ActEventId ;
      private bool[] P001H2_n163ActEventId ;
      private DateTime[] P001H2_A39ActHorIni ;
      private DateTime[] P001H2_A40ActHorFin ;
      private int[] P001H2_A33ActNro ;
      private string aP5_MsgError ;
      private short aP6_CodError ;
   }

   public class pract_validar_horario__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
   }

   /// <summary>
   /// Static and built lazily, so one definition array is shared by all helper instances.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP001H2;
         prmP001H2 = new Object[] {
         new Object[] {"@AV11ActRegUseCod",SqlDbType.NVarChar,20,0} ,
         new Object[] {"@AV16ActEventId",SqlDbType.NVarChar,20,0} ,
         new Object[] {"@AV8ActFch",SqlDbType.DateTime,8,0}
         } ;
         // The <> on ActEventId drops the given event's own rows. The ActFch filter is a plain
         // equality on a DateTime parameter, so only rows whose stored value equals the passed
         // date are returned.
         def= new CursorDef[] {
             new CursorDef("P001H2", "SELECT [ActRegUseCod], [ActFch], [ActEventId], [ActHorIni], [ActHorFin], [ActNro] FROM [ACTACTI10] WHERE ([ActRegUseCod] = @AV11ActRegUseCod) AND ([ActEventId] <> @AV16ActEventId) AND ([ActFch] = @AV8ActFch) ORDER BY [ActRegUseCod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001H2,100, GxCacheFrequency.OFF,false,false )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // ActFch is read as a date, but ActHorIni and ActHorFin are read as date-times, so the
            // overlap tests compare full DateTime values. The null flag for ActEventId comes from
            // column 3.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
               ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
               ((int[]) buf[6])[0] = rslt.getInt(6);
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
               // Binds the user code, the excluded event id and the date to positions 1 to 3,
               // which cursorDefinitions declares as NVarChar(20), NVarChar(20) and DateTime.
               stmt.SetParameter(1, (string)parms[0]);
               stmt.SetParameter(2, (string)parms[1]);
               stmt.SetParameter(3, (DateTime)parms[2]);
               return;
      }
   }

 }

}

/*
 * Part of the trnactividad web transaction that saves activity rows: it inserts, updates and
 * deletes them and commits or rolls back the work. Insert1N56, Update1N56 and delete share one
 * pipeline of validation hooks, an optimistic-concurrency check, the write cursor and
 * EndLevel1N56. The shared AnyError flag gates every step: once any step sets it to 1, the later
 * steps are skipped and EndLevel1N56 rolls back instead of committing. Z-prefixed fields are
 * compared with the row re-read from the database to detect edits by other users, while A-prefixed
 * fields carry the values that are written. ScanStart1N56, ScanNext1N56 and ScanEnd1N56 walk
 * activity keys through cursor 30, and DisableAttributes1N56 makes the form read-only.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Services;
using GeneXus.Reports;
using GeneXus.Storage;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace GeneXus.Programs {
   public partial class trnactividad : GXDataArea
   {
      /// <summary>
      /// Delete button handler. The delete only proceeds if the key on screen still matches the key
      /// that was loaded.
      /// </summary>
      protected void btn_delete( )
      {
         // The key was edited after loading, so deleting by A33ActNro could remove a different row
         // than the one the user fetched.
         if ( A33ActNro != Z33ActNro )
         {
            // Restore the loaded key and push it to the client so the form shows the record that
            // would actually be deleted.
            A33ActNro = Z33ActNro;
            AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforedlt", ""), 1, "");
            AnyError = 1;
         }
         else
         {
            // delete runs the whole pipeline and commits or rolls back itself; AfterTrn then runs
            // the post-transaction handling.
            delete( ) ;
            AfterTrn( ) ;
            GX_FocusControl = dynCActCod_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
      }

      /// <summary>
      /// Re-reads the current row by key through cursor 0 and compares every column with its Z
      /// value. It reports a lock or a concurrent change through AnyError. Inserts are skipped
      /// because there is no stored row to compare. Cursor 0 is left open here and is closed by
      /// EndLevel1N56.
      /// </summary>
      protected void CheckOptimisticConcurrency1N56( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor T001N2 */
            pr_default.execute(0, new Object[] {A33ActNro});
            // Status 103 is reported with the RecordIsLocked message, so another session holds the
            // row.
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"ACTACTI10"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            // Gx_longc collects the outcome of three chained comparison groups. Once one group
            // sets it, the later conditions short-circuit on it.
            Gx_longc = false;
            // Status 101, which the scan routines also treat as no row found, counts as a change
            // because the row has vanished since it was loaded.
            if ( (pr_default.getStatus(0) == 101) || ( Z38ActFch != T001N2_A38ActFch[0] ) || ( StringUtil.StrCmp(Z163ActEventId, T001N2_A163ActEventId[0]) != 0 ) || ( Z164ActFchReg != T001N2_A164ActFchReg[0] ) || ( StringUtil.StrCmp(Z162ActDes, T001N2_A162ActDes[0]) != 0 ) || ( Z39ActHorIni != T001N2_A39ActHorIni[0] ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z40ActHorFin != T001N2_A40ActHorFin[0] ) || ( Z165ActPAvan != T001N2_A165ActPAvan[0] ) || ( StringUtil.StrCmp(Z1CActCod, T001N2_A1CActCod[0]) != 0 ) || ( StringUtil.StrCmp(Z37ActUseCod, T001N2_A37ActUseCod[0]) != 0 ) || ( StringUtil.StrCmp(Z34ActRegUseCod, T001N2_A34ActRegUseCod[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            // Any difference leads to one log entry per differing column with its old and current
            // value, then a single RecordWasChanged error.
            if ( Gx_longc || ( StringUtil.StrCmp(Z35TrabCod_ST, T001N2_A35TrabCod_ST[0]) != 0 ) || ( StringUtil.StrCmp(Z36TActCod_ST, T001N2_A36TActCod_ST[0]) != 0 ) )
            {
               if ( Z38ActFch != T001N2_A38ActFch[0] )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActFch");
                  GXUtil.WriteLogRaw("Old: ",Z38ActFch);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A38ActFch[0]);
               }
               if ( StringUtil.StrCmp(Z163ActEventId, T001N2_A163ActEventId[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActEventId");
                  GXUtil.WriteLogRaw("Old: ",Z163ActEventId);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A163ActEventId[0]);
               }
               if ( Z164ActFchReg != T001N2_A164ActFchReg[0] )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActFchReg");
                  GXUtil.WriteLogRaw("Old: ",Z164ActFchReg);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A164ActFchReg[0]);
               }
               if ( StringUtil.StrCmp(Z162ActDes, T001N2_A162ActDes[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActDes");
                  GXUtil.WriteLogRaw("Old: ",Z162ActDes);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A162ActDes[0]);
               }
               if ( Z39ActHorIni != T001N2_A39ActHorIni[0] )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActHorIni");
                  GXUtil.WriteLogRaw("Old: ",Z39ActHorIni);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A39ActHorIni[0]);
               }
               if ( Z40ActHorFin != T001N2_A40ActHorFin[0] )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActHorFin");
                  GXUtil.WriteLogRaw("Old: ",Z40ActHorFin);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A40ActHorFin[0]);
               }
               if ( Z165ActPAvan != T001N2_A165ActPAvan[0] )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActPAvan");
                  GXUtil.WriteLogRaw("Old: ",Z165ActPAvan);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A165ActPAvan[0]);
               }
               if ( StringUtil.StrCmp(Z1CActCod, T001N2_A1CActCod[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"CActCod");
                  GXUtil.WriteLogRaw("Old: ",Z1CActCod);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A1CActCod[0]);
               }
               if ( StringUtil.StrCmp(Z37ActUseCod, T001N2_A37ActUseCod[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActUseCod");
                  GXUtil.WriteLogRaw("Old: ",Z37ActUseCod);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A37ActUseCod[0]);
               }
               if ( StringUtil.StrCmp(Z34ActRegUseCod, T001N2_A34ActRegUseCod[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"ActRegUseCod");
                  GXUtil.WriteLogRaw("Old: ",Z34ActRegUseCod);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A34ActRegUseCod[0]);
               }
               if ( StringUtil.StrCmp(Z35TrabCod_ST, T001N2_A35TrabCod_ST[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"TrabCod_ST");
                  GXUtil.WriteLogRaw("Old: ",Z35TrabCod_ST);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A35TrabCod_ST[0]);
               }
               if ( StringUtil.StrCmp(Z36TActCod_ST, T001N2_A36TActCod_ST[0]) != 0 )
               {
                  GXUtil.WriteLog("trnactividad:[seudo value changed for attri]"+"TActCod_ST");
                  GXUtil.WriteLogRaw("Old: ",Z36TActCod_ST);
                  GXUtil.WriteLogRaw("Current: ",T001N2_A36TActCod_ST[0]);
               }
               // After the per-column logging, one user-facing message is added and AnyError stops
               // the caller's pipeline.
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"ACTACTI10"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
      }

      /// <summary>
      /// Insert pipeline: validate, check the extended table, run the concurrency hook, run the
      /// confirm and insert rules, execute insert cursor 20, then end the level.
      /// CloseExtendedTableCursors1N56 runs on every path, including early failures.
      /// </summary>
      protected void Insert1N56( )
      {
         BeforeValidate1N56( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable1N56( ) ;
         }
         if ( AnyError == 0 )
         {
            // ZM1N56 is called with 0 before the concurrency check, so the Z fields are prepared
            // for the insert case first.
            ZM1N56( 0) ;
            CheckOptimisticConcurrency1N56( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm1N56( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert1N56( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor T001N22 */
                     pr_default.execute(20, new Object[] {A38ActFch, n163ActEventId, A163ActEventId, A164ActFchReg, A162ActDes, A39ActHorIni, A40ActHorFin, n165ActPAvan, A165ActPAvan, A1CActCod, A37ActUseCod, A34ActRegUseCod, A35TrabCod_ST, n36TActCod_ST, A36TActCod_ST});
                     // The database generates the key, and the insert cursor returns it. A33ActNro
                     // holds the new number only after this read.
                     A33ActNro = T001N22_A33ActNro[0];
                     pr_default.close(20);
                     // Marks ACTACTI10 as changed in the smart cache so cached query results for
                     // the table are not reused.
                     dsDefault.SmartCacheProvider.SetUpdated("ACTACTI10");
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // nUserReturn = 1 is set only when the mode is insert, update or delete
                           // and no error has occurred, which signals a completed transaction.
                           if ( ( IsIns( ) || IsUpd( ) || IsDlt( ) ) && ( AnyError == 0 ) )
                           {
                              context.nUserReturn = 1;
                           }
                        }
                     }
                  }
                  else
                  {
                     // Reached when BeforeInsert1N56 raised an error, so the row was never
                     // written.
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // After a concurrency failure the row is reloaded so the form shows the current
               // database values.
               Load1N56( ) ;
            }
            // EndLevel1N56 runs whenever the first checks passed, even if a later hook failed, so
            // that it can roll back.
            EndLevel1N56( ) ;
         }
         CloseExtendedTableCursors1N56( ) ;
      }

      /// <summary>
      /// Update pipeline, like Insert1N56 but using cursor 21. The key is passed last as the WHERE
      /// value and is never changed.
      /// </summary>
      protected void Update1N56( )
      {
         BeforeValidate1N56( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable1N56( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1N56( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm1N56( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate1N56( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor T001N23 */
                     pr_default.execute(21, new Object[] {A38ActFch, n163ActEventId, A163ActEventId, A164ActFchReg, A162ActDes, A39ActHorIni, A40ActHorFin, n165ActPAvan, A165ActPAvan, A1CActCod, A37ActUseCod, A34ActRegUseCod, A35TrabCod_ST, n36TActCod_ST, A36TActCod_ST, A33ActNro});
                     pr_default.close(21);
                     dsDefault.SmartCacheProvider.SetUpdated("ACTACTI10");
                     // Status 103 on the update cursor is reported as a lock.
                     if ( (pr_default.getStatus(21) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"ACTACTI10"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // DeferredUpdate1N56 is an empty hook. The AnyError test that follows also
                     // catches a lock, so a lock adds both the lock message and the
                     // unexpected-error message.
                     DeferredUpdate1N56( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           if ( ( IsIns( ) || IsUpd( ) || IsDlt( ) ) && ( AnyError == 0 ) )
                           {
                              context.nUserReturn = 1;
                           }
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel1N56( ) ;
         }
         CloseExtendedTableCursors1N56( ) ;
      }

      /// <summary>
      /// Empty hook in the update pipeline; it has no effect on the write.
      /// </summary>
      protected void DeferredUpdate1N56( )
      {
      }

      /// <summary>
      /// Delete pipeline. It skips the extended-table check but runs OnDeleteControls1N56 first, so
      /// the derived values that BeforeComplete1N56 checks are loaded for the row being removed.
      /// </summary>
      protected void delete( )
      {
         BeforeValidate1N56( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1N56( ) ;
         }
         if ( AnyError == 0 )
         {
            // OnDeleteControls1N56 checks AnyError again after standaloneModal, so it may load
            // nothing. The AfterConfirm1N56 result is tested only after it runs.
            OnDeleteControls1N56( ) ;
            AfterConfirm1N56( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete1N56( ) ;
               if ( AnyError == 0 )
               {
                  /* No cascading delete specified. */
                  /* Using cursor T001N24 */
                  pr_default.execute(22, new Object[] {A33ActNro});
                  pr_default.close(22);
                  dsDefault.SmartCacheProvider.SetUpdated("ACTACTI10");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        if ( ( IsIns( ) || IsUpd( ) || IsDlt( ) ) && ( AnyError == 0 ) )
                        {
                           context.nUserReturn = 1;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // Gx_mode is forced to DLT around EndLevel1N56 so the completion rules run in delete
         // mode. The caller's mode is then restored. This happens whether or not an error
         // occurred.
         sMode56 = Gx_mode;
         Gx_mode = "DLT";
         AssignAttri("", false, "Gx_mode", Gx_mode);
         EndLevel1N56( ) ;
         Gx_mode = sMode56;
         AssignAttri("", false, "Gx_mode", Gx_mode);
      }

      /// <summary>
      /// Recomputes the descriptive and derived attributes for the current row from lookup cursors
      /// 23 to 29 and pushes each one to the client with AssignAttri. BeforeComplete1N56 depends on
      /// A221CActFchIni, A223CActFchLim and AV24Var_Hora_Ini, which are set here.
      /// </summary>
      protected void OnDeleteControls1N56( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            AV31Pgmdesc = "Actividad realizada";
            AssignAttri("", false, "AV31Pgmdesc", AV31Pgmdesc);
            AV30Pgmname = "TrnActividad";
            AssignAttri("", false, "AV30Pgmname", AV30Pgmname);
            /* Using cursor T001N25 */
            pr_default.execute(23, new Object[] {A1CActCod});
            A215CActDes = T001N25_A215CActDes[0];
            n215CActDes = T001N25_n215CActDes[0];
            A221CActFchIni = T001N25_A221CActFchIni[0];
            AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
            n221CActFchIni = T001N25_n221CActFchIni[0];
            A219CActFchFin = T001N25_A219CActFchFin[0];
            AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
            n219CActFchFin = T001N25_n219CActFchFin[0];
            A224CActFchRepr = T001N25_A224CActFchRepr[0];
            n224CActFchRepr = T001N25_n224CActFchRepr[0];
            A6ActSupUseCod = T001N25_A6ActSupUseCod[0];
            A3TTraCod = T001N25_A3TTraCod[0];
            n3TTraCod = T001N25_n3TTraCod[0];
            A4TrabCod = T001N25_A4TrabCod[0];
            AssignAttri("", false, "A4TrabCod", A4TrabCod);
            n4TrabCod = T001N25_n4TrabCod[0];
            pr_default.close(23);
            // Builds the display text "Desde <start> hasta <end>" from the task dates in
            // day/month/year order.
            A225CActFechaProg = "Desde " + StringUtil.Trim( context.localUtil.DToC( A221CActFchIni, 2, "/")) + " hasta " + StringUtil.Trim( context.localUtil.DToC( A219CActFchFin, 2, "/"));
            AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
            // Derives the limit date. With no reprogram date the task end date is used. If the end
            // is on day 10 and the reprogram date is day 15, the limit becomes day 15. If the
            // reprogram date (day 5) is before the end, the limit is MinValue, and
            // BeforeComplete1N56 then rejects any activity date.
            if ( DateTime.MinValue == A224CActFchRepr )
            {
               A223CActFchLim = A219CActFchFin;
               AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
            }
            else if ( A219CActFchFin <= A224CActFchRepr )
            {
               A223CActFchLim = A224CActFchRepr;
               AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
            }
            else
            {
               A223CActFchLim = DateTime.MinValue;
               AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
            }
            /* Using cursor T001N26 */
            pr_default.execute(24, new Object[] {n3TTraCod, A3TTraCod});
            A658TTraDes = T001N26_A658TTraDes[0];
            AssignAttri("", false, "A658TTraDes", A658TTraDes);
            pr_default.close(24);
            // Code and description are trimmed and joined as "code - description". The same
            // pattern is used for the worker and both users below.
            A657TTraCodDes = StringUtil.Trim( A3TTraCod) + " - " + StringUtil.Trim( A658TTraDes);
            AssignAttri("", false, "A657TTraCodDes", A657TTraCodDes);
            /* Using cursor T001N27 */
            pr_default.execute(25, new Object[] {n4TrabCod, A4TrabCod});
            A651TrabDes = T001N27_A651TrabDes[0];
            AssignAttri("", false, "A651TrabDes", A651TrabDes);
            pr_default.close(25);
            A650TrabCodDes = StringUtil.Trim( A4TrabCod) + " - " + StringUtil.Trim( A651TrabDes);
            AssignAttri("", false, "A650TrabCodDes", A650TrabCodDes);
            // Copies the task's worker code into AV8TrabCod_ST and rebuilds the activity-type
            // dropdown for that worker.
            AV8TrabCod_ST = A4TrabCod;
            AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
            GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
            // Unlike the neighbouring composites, this one concatenates A1CActCod and A215CActDes
            // without trimming.
            A214CActCodDes = A1CActCod + " - " + A215CActDes;
            AssignAttri("", false, "A214CActCodDes", A214CActCodDes);
            // Rebuilds the task dropdown from AV19mode2, the activity date and AV18ResUseCod.
            GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
            // Builds 07:00:00 on the activity's year, month and day and passes it through
            // DateTimeUtil.ResetDate. BeforeComplete1N56 uses the result as the earliest allowed
            // start time.
            AV24Var_Hora_Ini = DateTimeUtil.ResetDate(context.localUtil.YMDHMSToT( (short)(DateTimeUtil.Year( A38ActFch)), (short)(DateTimeUtil.Month( A38ActFch)), (short)(DateTimeUtil.Day( A38ActFch)), 7, 0, 0));
            AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "));
            /* Using cursor T001N28 */
            pr_default.execute(26, new Object[] {A37ActUseCod});
            A181ActUseApePat = T001N28_A181ActUseApePat[0];
            n181ActUseApePat = T001N28_n181ActUseApePat[0];
            A180ActUseApeMat = T001N28_A180ActUseApeMat[0];
            n180ActUseApeMat = T001N28_n180ActUseApeMat[0];
            A182ActUseNom = T001N28_A182ActUseNom[0];
            n182ActUseNom = T001N28_n182ActUseNom[0];
            pr_default.close(26);
            // Full-name text: code, name, paternal surname and maternal surname, each trimmed and
            // separated by spaces.
            A183ActUseNomC = StringUtil.Trim( A37ActUseCod) + " - " + StringUtil.Trim( A182ActUseNom) + " " + StringUtil.Trim( A181ActUseApePat) + " " + StringUtil.Trim( A180ActUseApeMat);
            AssignAttri("", false, "A183ActUseNomC", A183ActUseNomC);
            /* Using cursor T001N29 */
            pr_default.execute(27, new Object[] {A34ActRegUseCod});
            A167ActRegUseApePat = T001N29_A167ActRegUseApePat[0];
            n167ActRegUseApePat = T001N29_n167ActRegUseApePat[0];
            A166ActRegUseApeMat = T001N29_A166ActRegUseApeMat[0];
            n166ActRegUseApeMat = T001N29_n166ActRegUseApeMat[0];
            A168ActRegUseNom = T001N29_A168ActRegUseNom[0];
            n168ActRegUseNom = T001N29_n168ActRegUseNom[0];
            pr_default.close(27);
            A169ActRegUseNomC = StringUtil.Trim( A34ActRegUseCod) + " - " + StringUtil.Trim( A168ActRegUseNom) + " " + StringUtil.Trim( A167ActRegUseApePat) + " " + StringUtil.Trim( A166ActRegUseApeMat);
            AssignAttri("", false, "A169ActRegUseNomC", A169ActRegUseNomC);
            /* Using cursor T001N30 */
            pr_default.execute(28, new Object[] {A35TrabCod_ST});
            A652TrabDes_ST = T001N30_A652TrabDes_ST[0];
            pr_default.close(28);
            /* Using cursor T001N31 */
            pr_default.execute(29, new Object[] {A35TrabCod_ST, n36TActCod_ST, A36TActCod_ST});
            A578TActDes_ST = T001N31_A578TActDes_ST[0];
            pr_default.close(29);
            // In display mode the prompt link is empty. Otherwise it opens the gx00e1.aspx prompt
            // filtered by TrabCod_ST, with single quotes escaped for the JavaScript string, and
            // writes the chosen value into TACTCOD_ST.
            imgprompt_36_Link = (StringUtil.StrCmp(Gx_mode, "DSP")==0 ? "" : "javascript:gx.popup.openPrompt('gx00e1.aspx',['" + GXUtil.ValueEncode( StringUtil.StringReplace( StringUtil.RTrim( A35TrabCod_ST), "'", "\\'")) + "',{Ctrl:gx.dom.el('TACTCOD_ST'), id:'TACTCOD_ST',IOType:'out'}],null,'', false,false);");
         }
      }

      /// <summary>
      /// Ends the transaction level: closes cursors, runs the completion rules, then commits or
      /// rolls back on the pr_default data store depending on AnyError.
      /// </summary>
      protected void EndLevel1N56( )
      {
         // Cursor 0 was opened by CheckOptimisticConcurrency1N56, which runs only for non-insert
         // modes.
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            // BeforeComplete1N56 can still set AnyError here and turn a commit into a rollback.
            BeforeComplete1N56( ) ;
         }
         if ( AnyError == 0 )
         {
            pr_default.close(1);
            pr_default.close(23);
            pr_default.close(26);
            pr_default.close(27);
            pr_default.close(28);
            pr_default.close(29);
            pr_default.close(25);
            pr_default.close(24);
            context.CommitDataStores( "trnactividad",pr_default);
            if ( AnyError == 0 )
            {
               ConfirmValues1N0( ) ;
            }
            // trnEnded = 1 is set only on the commit path.
            trnEnded = 1;
         }
         else
         {
            pr_default.close(1);
            pr_default.close(23);
            pr_default.close(26);
            pr_default.close(27);
            pr_default.close(28);
            pr_default.close(29);
            pr_default.close(25);
            pr_default.close(24);
            context.RollbackDataStores( "trnactividad",pr_default);
         }
         /* Execute After Confirm Rules Done */
         IsModified = 0;
         // On failure the redirect target and the return flag are cleared so the page stays on the
         // form and shows the messages.
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens key scan cursor 30 and loads the first key. RcdFound56 is 1 when a row was read and
      /// 0 when there are none. Call ScanNext1N56 repeatedly while RcdFound56 is 1, then
      /// ScanEnd1N56.
      /// </summary>
      public void ScanStart1N56( )
      {
         /* Scan By routine */
         /* Using cursor T001N32 */
         pr_default.execute(30);
         RcdFound56 = 0;
         if ( (pr_default.getStatus(30) != 101) )
         {
            RcdFound56 = 1;
            A33ActNro = T001N32_A33ActNro[0];
         }
         /* Load Subordinate Levels */
      }

      /// <summary>
      /// Advances cursor 30. When no row is left, RcdFound56 becomes 0 and A33ActNro keeps the last
      /// key read.
      /// </summary>
      protected void ScanNext1N56( )
      {
         /* Scan next routine */
         pr_default.readNext(30);
         RcdFound56 = 0;
         if ( (pr_default.getStatus(30) != 101) )
         {
            RcdFound56 = 1;
            A33ActNro = T001N32_A33ActNro[0];
         }
      }

      /// <summary>
      /// Releases cursor 30. Call it after ScanStart1N56 even if no row was found.
      /// </summary>
      protected void ScanEnd1N56( )
      {
         pr_default.close(30);
      }

      /// <summary>
      /// Empty rule hook in the pipelines; an error raised here would stop the write.
      /// </summary>
      protected void AfterConfirm1N56( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert1N56( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate1N56( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete1N56( )
      {
         /* Before Delete Rules */
      }

      /// <summary>
      /// Completion rules, run from EndLevel1N56 before the commit. Every failing check adds its
      /// own message and sets AnyError, so several errors can be reported at once, and a failure
      /// here leads to a rollback.
      /// </summary>
      protected void BeforeComplete1N56( )
      {
         /* Before Complete Rules */
         if ( ( A38ActFch < A221CActFchIni ) || ( A223CActFchLim < A38ActFch ) )
         {
            GX_msglist.addItem("La actividad esta fuera de la fecha indicada en la tarea", 1, "");
            AnyError = 1;
         }
         // The start time must not be earlier than the 07:00 value built in AV24Var_Hora_Ini.
         if ( A39ActHorIni < AV24Var_Hora_Ini )
         {
            GX_msglist.addItem("Debe ingresar horas mas de las 07:00", 1, "");
            AnyError = 1;
         }
         // MinValue means no time was chosen. When both times are empty, focus ends on the
         // end-time field because its check runs last.
         if ( DateTime.MinValue == A39ActHorIni )
         {
            GX_msglist.addItem("Seleccione la hora de inicio de la Actividad ", 1, "ACTHORINI");
            AnyError = 1;
            GX_FocusControl = edtActHorIni_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( DateTime.MinValue == A40ActHorFin )
         {
            GX_msglist.addItem("Seleccione la hora fin de la Actividad", 1, "ACTHORFIN");
            AnyError = 1;
            GX_FocusControl = edtActHorFin_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
      }

      protected void BeforeValidate1N56( )
      {
         /* Before Validate Rules */
      }

      /// <summary>
      /// Sets Enabled to 0 on each listed input and dropdown and sends the change to the client
      /// with AssignProp, which makes the form read-only.
      /// </summary>
      protected void DisableAttributes1N56( )
      {
         edtavMode2_Enabled = 0;
         AssignProp("", false, edtavMode2_Internalname, "Enabled", StringUtil.LTrimStr( edtavMode2_Enabled, 5, 0), true);
         edtavVar_hora_ini_Enabled = 0;
         AssignProp("", false, edtavVar_hora_ini_Internalname, "Enabled", StringUtil.LTrimStr( edtavVar_hora_ini_Enabled, 5, 0), true);
         edtavCoderror_Enabled = 0;
         AssignProp("", false, edtavCoderror_Internalname, "Enabled", StringUtil.LTrimStr( edtavCoderror_Enabled, 5, 0), true);
         edtActUseNomC_Enabled = 0;
         AssignProp("", false, edtActUseNomC_Internalname, "Enabled", StringUtil.LTrimStr( edtActUseNomC_Enabled, 5, 0), true);
         dynCActCod.Enabled = 0;
         AssignProp("", false, dynCActCod_Internalname, "Enabled", StringUtil.LTrimStr( dynCActCod.Enabled, 5, 0), true);
         edtCActFechaProg_Enabled = 0;
         AssignProp("", false, edtCActFechaProg_Internalname, "Enabled", StringUtil.LTrimStr( edtCActFechaProg_Enabled, 5, 0), true);
         edtActPAvan_Enabled = 0;
         AssignProp("", false, edtActPAvan_Internalname, "Enabled", StringUtil.LTrimStr( edtActPAvan_Enabled, 5, 0), true);
         edtCActFchIni_Enabled = 0;
         AssignProp("", false, edtCActFchIni_Internalname, "Enabled", StringUtil.LTrimStr( edtCActFchIni_Enabled, 5, 0), true);
         edtCActFchFin_Enabled = 0;
         AssignProp("", false, edtCActFchFin_Internalname, "Enabled", StringUtil.LTrimStr( edtCActFchFin_Enabled, 5, 0), true);
         edtTrabCod_Enabled = 0;
         AssignProp("", false, edtTrabCod_Internalname, "Enabled", StringUtil.LTrimStr( edtTrabCod_Enabled, 5, 0), true);
         edtTrabDes_Enabled = 0;
         AssignProp("", false, edtTrabDes_Internalname, "Enabled", StringUtil.LTrimStr( edtTrabDes_Enabled, 5, 0), true);
         edtavTrabcod_st_Enabled = 0;
         AssignProp("", false, edtavTrabcod_st_Internalname, "Enabled", StringUtil.LTrimStr( edtavTrabcod_st_Enabled, 5, 0), true);
         edtTrabCod_ST_Enabled = 0;
         AssignProp("", false, edtTrabCod_ST_Internalname, "Enabled", StringUtil.LTrimStr( edtTrabCod_ST_Enabled, 5, 0), true);
         edtTTraDes_Enabled = 0;
         AssignProp("", false, edtTTraDes_Internalname, "Enabled", StringUtil.LTrimStr( edtTTraDes_Enabled, 5, 0), true);
         dynTActCod_ST.Enabled = 0;
         AssignProp("", false, dynTActCod_ST_Internalname, "Enabled", StringUtil.LTrimStr( dynTActCod_ST.Enabled, 5, 0), true);
         edtActFch_Enabled = 0;
         AssignProp("", false, edtActFch_Internalname, "Enabled", StringUtil.LTrimStr( edtActFch_Enabled, 5, 0), true);
         edtActHorIni_Enabled = 0;
         AssignProp("", false, edtActHorIni_Internalname, "Enabled", StringUtil.LTrimStr( edtActHorIni_Enabled, 5, 0), true);
         edtActHorFin_Enabled = 0;
         AssignProp("", false, edtActHorFin_Internalname, "Enabled", StringUtil.LTrimStr( edtActHorFin_Enabled, 5, 0), true);
         edtActDes_Enabled = 0;
         AssignProp("", false, edtActDes_Internalname, "Enabled", StringUtil.LTrimStr( edtActDes_Enabled, 5, 0), true);
      }

      /// <summary>
      /// Empty hook.
      /// </summary>
      protected void send_integrity_lvl_hashes1N56( )
      {
      }

      protected void assign_properties_default( )
      {
      }

      /// <summary>
      /// Empty hook, called by EndLevel1N56 after a successful commit.
      /// </summary>
      protected void ConfirmValues1N0( )
      {
      }

      /// <summary>
      /// Writes the standard HTML head for the page, including the form's meta and http-equiv
      /// entries.
      /// </summary>
      public override void RenderHtmlHeaders( )
      {
         GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
      }
   }

}

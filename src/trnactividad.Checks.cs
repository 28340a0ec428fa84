/*
 * Validates, looks up, navigates and saves activity rows for a web transaction form.
 * CheckExtendedTable1N56 checks the current row: it calls pract_validar_horario for time overlaps,
 * resolves each foreign key through a numbered cursor on pr_default, builds the display attributes
 * derived from those lookups and pushes changed values to the client with AssignAttri. The
 * gxLoad_NN methods answer single client-side lookups by writing a small bracketed array with
 * AddString. GetKey1N56, getByPrimaryKey, move_next and move_previous locate rows by A33ActNro and
 * report through RcdFound56. btn_enter uses that flag, Gx_mode and the loaded key Z33ActNro to
 * choose insert, update or delete. All of them share AnyError, GX_msglist and the attribute
 * fields, and each opens a cursor by index and closes that same index before returning.
 */
using System;
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Security;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Http.Client;
using GeneXus.Resources;
namespace GeneXus.Programs {
	public partial class trnactividad : GeneXus.Http.GXDataArea
   {
      /// <summary>
      /// Checks run one after another and none returns early: each failure adds a message to
      /// GX_msglist and sets AnyError to 1, so the user sees every problem at once. Cursor indexes
      /// 2 to 8 are executed and closed here in the order 2, 8, 7, 6, 3, 4, 5, which
      /// CloseExtendedTableCursors1N56 repeats.
      /// </summary>
      protected void CheckExtendedTable1N56( )
      {
         nIsDirty_56 = 0;
         // Gx_BScreen is set and published before standaloneModal, so that call sees the value 1.
         Gx_BScreen = 1;
         AssignAttri("", false, "Gx_BScreen", StringUtil.Str( Gx_BScreen, 1, 0));
         standaloneModal( ) ;
         AV31Pgmdesc = "Actividad realizada";
         AssignAttri("", false, "AV31Pgmdesc", AV31Pgmdesc);
         AV30Pgmname = "TrnActividad";
         AssignAttri("", false, "AV30Pgmname", AV30Pgmname);
         // The procedure returns the error code through a short out parameter. GXt_int3 receives
         // it and is then copied back into AV20CodError, together with the message in
         // AV17MsgError.
         GXt_int3 = (short)(AV20CodError);
         new pract_validar_horario(context ).execute(  AV16ActEventId,  A38ActFch,  A39ActHorIni,  A40ActHorFin,  A34ActRegUseCod, out  AV17MsgError, out  GXt_int3) ;
         AV20CodError = GXt_int3;
         AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
         AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
         AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
         AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
         AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
         AssignAttri("", false, "AV17MsgError", AV17MsgError);
         AssignAttri("", false, "AV20CodError", StringUtil.LTrimStr( AV20CodError, 8, 0));
         // Only code 1 produces the overlap message here. Any other code is published to the
         // client but adds no error.
         if ( AV20CodError == 1 )
         {
            GX_msglist.addItem("Ya existe una actividad que se cruza entre esas horas", 1, "");
            AnyError = 1;
         }
         // Runs before the Tareas lookup, with the mode variable AV19mode2, the activity date and
         // AV18ResUseCod as inputs.
         GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
         /* Using cursor T001N4 */
         pr_default.execute(2, new Object[] {A1CActCod});
         // The cursor status is compared with 101, which the code treats as "no row". The CACTCOD
         // control then gets focus so the user lands on the bad code.
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No existe 'Tareas'.", "ForeignKeyNotFound", 1, "CACTCOD");
            AnyError = 1;
            GX_FocusControl = dynCActCod_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Every looked-up column is copied into attributes, along with its null flag where it has
         // one. Only the two dates and A4TrabCod are sent to the client here; the rest stay on the
         // server for the derived values below.
         A215CActDes = T001N4_A215CActDes[0];
         n215CActDes = T001N4_n215CActDes[0];
         A221CActFchIni = T001N4_A221CActFchIni[0];
         AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
         n221CActFchIni = T001N4_n221CActFchIni[0];
         A219CActFchFin = T001N4_A219CActFchFin[0];
         AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
         n219CActFchFin = T001N4_n219CActFchFin[0];
         A224CActFchRepr = T001N4_A224CActFchRepr[0];
         n224CActFchRepr = T001N4_n224CActFchRepr[0];
         A6ActSupUseCod = T001N4_A6ActSupUseCod[0];
         A3TTraCod = T001N4_A3TTraCod[0];
         n3TTraCod = T001N4_n3TTraCod[0];
         A4TrabCod = T001N4_A4TrabCod[0];
         AssignAttri("", false, "A4TrabCod", A4TrabCod);
         n4TrabCod = T001N4_n4TrabCod[0];
         pr_default.close(2);
         nIsDirty_56 = 1;
         // Joins the task's start and end dates, each turned to text with DToC format 2, "/"
         // separators and trimming, into the text "Desde <start> hasta <end>".
         A225CActFechaProg = "Desde " + StringUtil.Trim( context.localUtil.DToC( A221CActFchIni, 2, "/")) + " hasta " + StringUtil.Trim( context.localUtil.DToC( A219CActFchFin, 2, "/"));
         AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
         // Chooses the limit date. An empty reprogramming date (DateTime.MinValue) gives the task
         // end date. A reprogramming date on or after the end date gives that reprogramming date.
         // A reprogramming date earlier than the end date gives an empty date. For example, an end
         // date on day 10 and a reprogramming date on day 15 of the same month give day 15; day 5
         // instead gives an empty limit.
         if ( (DateTime.MinValue==A224CActFchRepr) )
         {
            nIsDirty_56 = 1;
            A223CActFchLim = A219CActFchFin;
            AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
         }
         else if ( (A219CActFchFin<=A224CActFchRepr) )
         {
            nIsDirty_56 = 1;
            A223CActFchLim = A224CActFchRepr;
            AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
         }
         else
         {
            nIsDirty_56 = 1;
            A223CActFchLim = DateTime.MinValue;
            AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
         }
         /* Using cursor T001N10 */
         pr_default.execute(8, new Object[] {n3TTraCod, A3TTraCod});
         // The lookup passes the null flag n3TTraCod with the code. A missing row is an error only
         // when the code is not blank, so an unset type of work passes.
         if ( (pr_default.getStatus(8) == 101) )
         {
            if ( ! ( (String.IsNullOrEmpty(StringUtil.RTrim( A3TTraCod ))) ) )
            {
               GX_msglist.addItem("No existe 'Tipo de Trabajo'.", "ForeignKeyNotFound", 1, "");
               AnyError = 1;
            }
         }
         A658TTraDes = T001N10_A658TTraDes[0];
         AssignAttri("", false, "A658TTraDes", A658TTraDes);
         pr_default.close(8);
         nIsDirty_56 = 1;
         // Builds "code - description" from trimmed parts, e.g. "T1 - Campo" from code "T1" and
         // description "Campo".
         A657TTraCodDes = StringUtil.Trim( A3TTraCod) + " - " + StringUtil.Trim( A658TTraDes);
         AssignAttri("", false, "A657TTraCodDes", A657TTraCodDes);
         /* Using cursor T001N9 */
         pr_default.execute(7, new Object[] {n4TrabCod, A4TrabCod});
         // Same rule as the type-of-work check: a blank A4TrabCod with no matching row adds no
         // error.
         if ( (pr_default.getStatus(7) == 101) )
         {
            if ( ! ( (String.IsNullOrEmpty(StringUtil.RTrim( A4TrabCod ))) ) )
            {
               GX_msglist.addItem("No existe 'Trabajo'.", "ForeignKeyNotFound", 1, "");
               AnyError = 1;
            }
         }
         A651TrabDes = T001N9_A651TrabDes[0];
         AssignAttri("", false, "A651TrabDes", A651TrabDes);
         pr_default.close(7);
         nIsDirty_56 = 1;
         A650TrabCodDes = StringUtil.Trim( A4TrabCod) + " - " + StringUtil.Trim( A651TrabDes);
         AssignAttri("", false, "A650TrabCodDes", A650TrabCodDes);
         // A35TrabCod_ST is copied from the task's work code only when inserting. In update or
         // delete it keeps the value loaded from the row.
         if ( IsIns( ) )
         {
            nIsDirty_56 = 1;
            A35TrabCod_ST = A4TrabCod;
            AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
         }
         // Unlike A35TrabCod_ST, the variable copy is refreshed in every mode and passed to the
         // TActCod_ST dynamic control.
         AV8TrabCod_ST = A4TrabCod;
         AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
         GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
         nIsDirty_56 = 1;
         // These two parts are joined without Trim, unlike the other code-description pairs in
         // this method.
         A214CActCodDes = A1CActCod + " - " + A215CActDes;
         AssignAttri("", false, "A214CActCodDes", A214CActCodDes);
         /* Using cursor T001N8 */
         pr_default.execute(6, new Object[] {A35TrabCod_ST, n36TActCod_ST, A36TActCod_ST});
         // The lookup key is the pair (A35TrabCod_ST, A36TActCod_ST). A missing row is reported
         // only when both parts are non-blank; a blank type is reported separately below.
         if ( (pr_default.getStatus(6) == 101) )
         {
            if ( ! ( (String.IsNullOrEmpty(StringUtil.RTrim( A35TrabCod_ST ))) || (String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST ))) ) )
            {
               GX_msglist.addItem("No existe 'SubType Trabajo Usuario'.", "ForeignKeyNotFound", 1, "TACTCOD_ST");
               AnyError = 1;
               GX_FocusControl = dynTActCod_ST_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         A578TActDes_ST = T001N8_A578TActDes_ST[0];
         pr_default.close(6);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST)) )
         {
            GX_msglist.addItem("Seleccione el tipo de la Tarea", 1, "TACTCOD_ST");
            AnyError = 1;
            GX_FocusControl = dynTActCod_ST_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A162ActDes)) )
         {
            GX_msglist.addItem("Ingrese la descripción de la Actividad", 1, "ACTDES");
            AnyError = 1;
            GX_FocusControl = edtActDes_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Equal times fail too, so the start must be strictly earlier than the end. For example,
         // 09:00 to 09:00 is rejected.
         if ( A39ActHorIni >= A40ActHorFin )
         {
            GX_msglist.addItem("La hora de inicio debe ser menor a la hora de fin", 1, "ACTHORINI");
            AnyError = 1;
            GX_FocusControl = edtActHorIni_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // The range is inclusive: 0 and 100 pass, and -1 or 101 fail.
         if ( ( A165ActPAvan < 0 ) || ( A165ActPAvan > 100 ) )
         {
            GX_msglist.addItem("El porcentaje esta fuera del rango [0-100 %]", 1, "ACTPAVAN");
            AnyError = 1;
            GX_FocusControl = edtActPAvan_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         // Built from the activity date's year, month and day at 07:00:00, then passed through
         // DateTimeUtil.ResetDate. This runs before the empty-date check below, so an empty date
         // still feeds its parts into this call.
         AV24Var_Hora_Ini = DateTimeUtil.ResetDate(context.localUtil.YMDHMSToT( (short)(DateTimeUtil.Year( A38ActFch)), (short)(DateTimeUtil.Month( A38ActFch)), (short)(DateTimeUtil.Day( A38ActFch)), 7, 0, 0));
         AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "));
         // DateTime.MinValue stands for an unset date. The message has no control name, so no
         // field gets focus.
         if ( (DateTime.MinValue==A38ActFch) )
         {
            GX_msglist.addItem("Seleccione la fecha de realización de la Actividad", 1, "");
            AnyError = 1;
         }
         /* Using cursor T001N5 */
         pr_default.execute(3, new Object[] {A37ActUseCod});
         // This key has no null flag, so a missing user row is an error whatever the code's value.
         if ( (pr_default.getStatus(3) == 101) )
         {
            GX_msglist.addItem("No existe 'Usuario por Actividad'.", "ForeignKeyNotFound", 1, "");
            AnyError = 1;
         }
         A181ActUseApePat = T001N5_A181ActUseApePat[0];
         n181ActUseApePat = T001N5_n181ActUseApePat[0];
         A180ActUseApeMat = T001N5_A180ActUseApeMat[0];
         n180ActUseApeMat = T001N5_n180ActUseApeMat[0];
         A182ActUseNom = T001N5_A182ActUseNom[0];
         n182ActUseNom = T001N5_n182ActUseNom[0];
         pr_default.close(3);
         nIsDirty_56 = 1;
         // Builds "code - name paternal maternal" from trimmed parts, e.g. "U7 - Name A B". A
         // blank part still leaves its separating space.
         A183ActUseNomC = StringUtil.Trim( A37ActUseCod) + " - " + StringUtil.Trim( A182ActUseNom) + " " + StringUtil.Trim( A181ActUseApePat) + " " + StringUtil.Trim( A180ActUseApeMat);
         AssignAttri("", false, "A183ActUseNomC", A183ActUseNomC);
         /* Using cursor T001N6 */
         pr_default.execute(4, new Object[] {A34ActRegUseCod});
         // The registering user follows the same rules as the activity user above: no null flag,
         // and a missing row is always an error.
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem("No existe 'Registrada Por'.", "ForeignKeyNotFound", 1, "");
            AnyError = 1;
         }
         A167ActRegUseApePat = T001N6_A167ActRegUseApePat[0];
         n167ActRegUseApePat = T001N6_n167ActRegUseApePat[0];
         A166ActRegUseApeMat = T001N6_A166ActRegUseApeMat[0];
         n166ActRegUseApeMat = T001N6_n166ActRegUseApeMat[0];
         A168ActRegUseNom = T001N6_A168ActRegUseNom[0];
         n168ActRegUseNom = T001N6_n168ActRegUseNom[0];
         pr_default.close(4);
         nIsDirty_56 = 1;
         A169ActRegUseNomC = StringUtil.Trim( A34ActRegUseCod) + " - " + StringUtil.Trim( A168ActRegUseNom) + " " + StringUtil.Trim( A167ActRegUseApePat) + " " + StringUtil.Trim( A166ActRegUseApeMat);
         AssignAttri("", false, "A169ActRegUseNomC", A169ActRegUseNomC);
         /* Using cursor T001N7 */
         pr_default.execute(5, new Object[] {A35TrabCod_ST});
         // This check of the work subtype alone has no blank-code exemption, unlike the composite
         // check on the same code.
         if ( (pr_default.getStatus(5) == 101) )
         {
            GX_msglist.addItem("No existe 'SubType Trabajo Usuario'.", "ForeignKeyNotFound", 1, "");
            AnyError = 1;
         }
         A652TrabDes_ST = T001N7_A652TrabDes_ST[0];
         pr_default.close(5);
         // In display mode ("DSP") the prompt link is empty, so no prompt can be opened. Otherwise
         // it is a JavaScript call that opens gx00e1.aspx with A35TrabCod_ST. Single quotes are
         // escaped with a backslash so the value stays inside its quoted literal, and the result
         // goes into the TACTCOD_ST control.
         imgprompt_36_Link = ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? "" : "javascript:gx.popup.openPrompt('gx00e1.aspx',["+"'"+GXUtil.ValueEncode(StringUtil.StringReplace( StringUtil.RTrim( A35TrabCod_ST), "'", "\\'"))+"'"+",{Ctrl:gx.dom.el('TACTCOD_ST'), id:'TACTCOD_ST',IOType:'out'}],null,'', false,false);");
      }

      /// <summary>
      /// Closes the same seven cursor indexes that CheckExtendedTable1N56 opens, in the same order.
      /// </summary>
      protected void CloseExtendedTableCursors1N56( )
      {
         pr_default.close(2);
         pr_default.close(8);
         pr_default.close(7);
         pr_default.close(6);
         pr_default.close(3);
         pr_default.close(4);
         pr_default.close(5);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Answers a client lookup of a task code. The response has the form
      /// [["desc","start","end","reprog","sup","type","work"]]; when the row is missing, ",101" is
      /// added inside the outer brackets, giving [[...],101]. Errors also go to GX_msglist and
      /// AnyError as in the full check.
      /// </summary>
      protected void gxLoad_39( string A1CActCod )
      {
         /* Using cursor T001N12 */
         pr_default.execute(10, new Object[] {A1CActCod});
         if ( (pr_default.getStatus(10) == 101) )
         {
            GX_msglist.addItem("No existe 'Tareas'.", "ForeignKeyNotFound", 1, "CACTCOD");
            AnyError = 1;
            GX_FocusControl = dynCActCod_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         A215CActDes = T001N12_A215CActDes[0];
         n215CActDes = T001N12_n215CActDes[0];
         A221CActFchIni = T001N12_A221CActFchIni[0];
         AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
         n221CActFchIni = T001N12_n221CActFchIni[0];
         A219CActFchFin = T001N12_A219CActFchFin[0];
         AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
         n219CActFchFin = T001N12_n219CActFchFin[0];
         A224CActFchRepr = T001N12_A224CActFchRepr[0];
         n224CActFchRepr = T001N12_n224CActFchRepr[0];
         A6ActSupUseCod = T001N12_A6ActSupUseCod[0];
         A3TTraCod = T001N12_A3TTraCod[0];
         n3TTraCod = T001N12_n3TTraCod[0];
         A4TrabCod = T001N12_A4TrabCod[0];
         AssignAttri("", false, "A4TrabCod", A4TrabCod);
         n4TrabCod = T001N12_n4TrabCod[0];
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         // Each value is escaped with EncodeJSConstant before quoting. Dates use the 99/99/9999
         // mask and code fields are right-trimmed, so the client gets the same text the form
         // shows.
         AddString( "\""+GXUtil.EncodeJSConstant( A215CActDes)+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format( A221CActFchIni, "99/99/9999"))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format( A219CActFchFin, "99/99/9999"))+"\""+","+"\""+GXUtil.EncodeJSConstant( context.localUtil.Format( A224CActFchRepr, "99/99/9999"))+"\""+","+"\""+GXUtil.EncodeJSConstant( A6ActSupUseCod)+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A3TTraCod))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A4TrabCod))+"\"");
         AddString( "]");
         // The status is read again after the fields have been written, so the 101 marker follows
         // the payload rather than replacing it.
         if ( (pr_default.getStatus(10) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(10);
      }

      /// <summary>
      /// The null flag comes from the field n3TTraCod, not from a parameter, so it reflects
      /// whatever the form last set.
      /// </summary>
      protected void gxLoad_45( string A3TTraCod )
      {
         /* Using cursor T001N13 */
         pr_default.execute(11, new Object[] {n3TTraCod, A3TTraCod});
         // A blank code with no row adds no error, yet the response still carries the 101 marker.
         if ( (pr_default.getStatus(11) == 101) )
         {
            if ( ! ( (String.IsNullOrEmpty(StringUtil.RTrim( A3TTraCod ))) ) )
            {
               GX_msglist.addItem("No existe 'Tipo de Trabajo'.", "ForeignKeyNotFound", 1, "");
               AnyError = 1;
            }
         }
         A658TTraDes = T001N13_A658TTraDes[0];
         AssignAttri("", false, "A658TTraDes", A658TTraDes);
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         AddString( "\""+GXUtil.EncodeJSConstant( A658TTraDes)+"\"");
         AddString( "]");
         if ( (pr_default.getStatus(11) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(11);
      }

      /// <summary>
      /// Mirrors gxLoad_45 for the work code. The reply carries only the description, with the 101
      /// marker when the row is missing.
      /// </summary>
      protected void gxLoad_44( string A4TrabCod )
      {
         /* Using cursor T001N14 */
         pr_default.execute(12, new Object[] {n4TrabCod, A4TrabCod});
         if ( (pr_default.getStatus(12) == 101) )
         {
            if ( ! ( (String.IsNullOrEmpty(StringUtil.RTrim( A4TrabCod ))) ) )
            {
               GX_msglist.addItem("No existe 'Trabajo'.", "ForeignKeyNotFound", 1, "");
               AnyError = 1;
            }
         }
         A651TrabDes = T001N14_A651TrabDes[0];
         AssignAttri("", false, "A651TrabDes", A651TrabDes);
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         AddString( "\""+GXUtil.EncodeJSConstant( A651TrabDes)+"\"");
         AddString( "]");
         if ( (pr_default.getStatus(12) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(12);
      }

      /// <summary>
      /// Composite lookup of (A35TrabCod_ST, A36TActCod_ST). An error is raised only when both are
      /// non-blank, but the 101 marker is sent whenever no row matches.
      /// </summary>
      protected void gxLoad_43( string A35TrabCod_ST ,
                                string A36TActCod_ST )
      {
         /* Using cursor T001N15 */
         pr_default.execute(13, new Object[] {A35TrabCod_ST, n36TActCod_ST, A36TActCod_ST});
         if ( (pr_default.getStatus(13) == 101) )
         {
            if ( ! ( (String.IsNullOrEmpty(StringUtil.RTrim( A35TrabCod_ST ))) || (String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST ))) ) )
            {
               GX_msglist.addItem("No existe 'SubType Trabajo Usuario'.", "ForeignKeyNotFound", 1, "TACTCOD_ST");
               AnyError = 1;
               GX_FocusControl = dynTActCod_ST_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         A578TActDes_ST = T001N15_A578TActDes_ST[0];
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         AddString( "\""+GXUtil.EncodeJSConstant( A578TActDes_ST)+"\"");
         AddString( "]");
         if ( (pr_default.getStatus(13) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(13);
      }

      /// <summary>
      /// The reply lists paternal surname, maternal surname and name in that order, each
      /// right-trimmed. This order differs from the order used to build A183ActUseNomC in the full
      /// check.
      /// </summary>
      protected void gxLoad_40( string A37ActUseCod )
      {
         /* Using cursor T001N16 */
         pr_default.execute(14, new Object[] {A37ActUseCod});
         if ( (pr_default.getStatus(14) == 101) )
         {
            GX_msglist.addItem("No existe 'Usuario por Actividad'.", "ForeignKeyNotFound", 1, "");
            AnyError = 1;
         }
         A181ActUseApePat = T001N16_A181ActUseApePat[0];
         n181ActUseApePat = T001N16_n181ActUseApePat[0];
         A180ActUseApeMat = T001N16_A180ActUseApeMat[0];
         n180ActUseApeMat = T001N16_n180ActUseApeMat[0];
         A182ActUseNom = T001N16_A182ActUseNom[0];
         n182ActUseNom = T001N16_n182ActUseNom[0];
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A181ActUseApePat))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A180ActUseApeMat))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A182ActUseNom))+"\"");
         AddString( "]");
         if ( (pr_default.getStatus(14) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(14);
      }

      /// <summary>
      /// Same reply layout as gxLoad_40, for the user who registered the activity.
      /// </summary>
      protected void gxLoad_41( string A34ActRegUseCod )
      {
         /* Using cursor T001N17 */
         pr_default.execute(15, new Object[] {A34ActRegUseCod});
         if ( (pr_default.getStatus(15) == 101) )
         {
            GX_msglist.addItem("No existe 'Registrada Por'.", "ForeignKeyNotFound", 1, "");
            AnyError = 1;
         }
         A167ActRegUseApePat = T001N17_A167ActRegUseApePat[0];
         n167ActRegUseApePat = T001N17_n167ActRegUseApePat[0];
         A166ActRegUseApeMat = T001N17_A166ActRegUseApeMat[0];
         n166ActRegUseApeMat = T001N17_n166ActRegUseApeMat[0];
         A168ActRegUseNom = T001N17_A168ActRegUseNom[0];
         n168ActRegUseNom = T001N17_n168ActRegUseNom[0];
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         AddString( "\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A167ActRegUseApePat))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A166ActRegUseApeMat))+"\""+","+"\""+GXUtil.EncodeJSConstant( StringUtil.RTrim( A168ActRegUseNom))+"\"");
         AddString( "]");
         if ( (pr_default.getStatus(15) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(15);
      }

      /// <summary>
      /// Work-subtype lookup with no blank-code exemption, matching the check in
      /// CheckExtendedTable1N56.
      /// </summary>
      protected void gxLoad_42( string A35TrabCod_ST )
      {
         /* Using cursor T001N18 */
         pr_default.execute(16, new Object[] {A35TrabCod_ST});
         if ( (pr_default.getStatus(16) == 101) )
         {
            GX_msglist.addItem("No existe 'SubType Trabajo Usuario'.", "ForeignKeyNotFound", 1, "");
            AnyError = 1;
         }
         A652TrabDes_ST = T001N18_A652TrabDes_ST[0];
         GxWebStd.set_html_headers( context, 0, "", "");
         AddString( "[[");
         AddString( "\""+GXUtil.EncodeJSConstant( A652TrabDes_ST)+"\"");
         AddString( "]");
         if ( (pr_default.getStatus(16) == 101) )
         {
            AddString( ","+"101");
         }
         AddString("]");
         pr_default.close(16);
      }

      /// <summary>
      /// Only tests whether a row with A33ActNro exists and sets RcdFound56 to 1 or 0. It loads no
      /// attributes, so btn_enter can call it before deciding what to write.
      /// </summary>
      protected void GetKey1N56( )
      {
         /* Using cursor T001N19 */
         pr_default.execute(17, new Object[] {A33ActNro});
         if ( (pr_default.getStatus(17) != 101) )
         {
            RcdFound56 = 1;
         }
         else
         {
            RcdFound56 = 0;
         }
         pr_default.close(17);
      }

      /// <summary>
      /// Loads the whole row for A33ActNro. ZM1N56(38) runs before the fields are overwritten.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor T001N3 */
         pr_default.execute(1, new Object[] {A33ActNro});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM1N56( 38) ;
            RcdFound56 = 1;
            A33ActNro = T001N3_A33ActNro[0];
            A38ActFch = T001N3_A38ActFch[0];
            AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
            A163ActEventId = T001N3_A163ActEventId[0];
            n163ActEventId = T001N3_n163ActEventId[0];
            A164ActFchReg = T001N3_A164ActFchReg[0];
            A162ActDes = T001N3_A162ActDes[0];
            AssignAttri("", false, "A162ActDes", A162ActDes);
            A39ActHorIni = T001N3_A39ActHorIni[0];
            AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
            A40ActHorFin = T001N3_A40ActHorFin[0];
            AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
            A165ActPAvan = T001N3_A165ActPAvan[0];
            AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
            n165ActPAvan = T001N3_n165ActPAvan[0];
            A1CActCod = T001N3_A1CActCod[0];
            AssignAttri("", false, "A1CActCod", A1CActCod);
            A37ActUseCod = T001N3_A37ActUseCod[0];
            A34ActRegUseCod = T001N3_A34ActRegUseCod[0];
            A35TrabCod_ST = T001N3_A35TrabCod_ST[0];
            AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
            A36TActCod_ST = T001N3_A36TActCod_ST[0];
            AssignAttri("", false, "A36TActCod_ST", A36TActCod_ST);
            n36TActCod_ST = T001N3_n36TActCod_ST[0];
            // Z33ActNro keeps the key as loaded; btn_enter compares it with A33ActNro to notice
            // the user editing the key.
            Z33ActNro = A33ActNro;
            sMode56 = Gx_mode;
            // Load1N56 runs with the mode set to "DSP", and the saved mode is put back afterwards
            // in both branches.
            Gx_mode = "DSP";
            AssignAttri("", false, "Gx_mode", Gx_mode);
            Load1N56( ) ;
            // If loading the related data fails, the row is treated as not found and its non-key
            // attributes are cleared, so the form shows no partial data.
            if ( AnyError == 1 )
            {
               RcdFound56 = 0;
               InitializeNonKey1N56( ) ;
            }
            Gx_mode = sMode56;
            AssignAttri("", false, "Gx_mode", Gx_mode);
         }
         else
         {
            // Not found: non-key fields are reset and standaloneModal runs in display mode to set
            // defaults, then the previous mode returns.
            RcdFound56 = 0;
            InitializeNonKey1N56( ) ;
            sMode56 = Gx_mode;
            Gx_mode = "DSP";
            AssignAttri("", false, "Gx_mode", Gx_mode);
            standaloneModal( ) ;
            Gx_mode = sMode56;
            AssignAttri("", false, "Gx_mode", Gx_mode);
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Runs the existence test and then the full load, so RcdFound56 ends up with the value set
      /// by getByPrimaryKey.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey1N56( ) ;
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Passes over returned rows whose key is below the current one. The first remaining row is
      /// taken only if its key is strictly greater. For example, with current key 8 and the next
      /// remaining row at 12, A33ActNro becomes 12 and RcdFound56 becomes 1. Only the key changes;
      /// the caller must load the row.
      /// </summary>
      protected void move_next( )
      {
         RcdFound56 = 0;
         /* Using cursor T001N20 */
         pr_default.execute(18, new Object[] {A33ActNro});
         if ( (pr_default.getStatus(18) != 101) )
         {
            while ( (pr_default.getStatus(18) != 101) && ( ( T001N20_A33ActNro[0] < A33ActNro ) ) )
            {
               pr_default.readNext(18);
            }
            if ( (pr_default.getStatus(18) != 101) && ( ( T001N20_A33ActNro[0] > A33ActNro ) ) )
            {
               A33ActNro = T001N20_A33ActNro[0];
               RcdFound56 = 1;
            }
         }
         pr_default.close(18);
      }

      /// <summary>
      /// Mirror of move_next: it passes over larger keys and accepts the first strictly smaller
      /// one. For example, from 8 with a remaining row at 5, the key becomes 5.
      /// </summary>
      protected void move_previous( )
      {
         RcdFound56 = 0;
         /* Using cursor T001N21 */
         pr_default.execute(19, new Object[] {A33ActNro});
         if ( (pr_default.getStatus(19) != 101) )
         {
            while ( (pr_default.getStatus(19) != 101) && ( ( T001N21_A33ActNro[0] > A33ActNro ) ) )
            {
               pr_default.readNext(19);
            }
            if ( (pr_default.getStatus(19) != 101) && ( ( T001N21_A33ActNro[0] < A33ActNro ) ) )
            {
               A33ActNro = T001N21_A33ActNro[0];
               RcdFound56 = 1;
            }
         }
         pr_default.close(19);
      }

      /// <summary>
      /// Chooses the write from the mode, RcdFound56 and whether the key still matches Z33ActNro.
      /// Focus goes back to the task code after a write attempt and is cleared when an insert
      /// fails.
      /// </summary>
      protected void btn_enter( )
      {
         nKeyPressed = 1;
         GetKey1N56( ) ;
         if ( IsIns( )  )
         {
            GX_FocusControl = dynCActCod_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            Insert1N56( ) ;
            if ( AnyError == 1 )
            {
               GX_FocusControl = "";
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            }
         }
         else
         {
            if ( RcdFound56 == 1 )
            {
               // The row exists but the key was edited after loading. The loaded key is restored
               // and an error is raised, so the record that was read is never overwritten under
               // another key.
               if ( A33ActNro != Z33ActNro )
               {
                  A33ActNro = Z33ActNro;
                  AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  delete( ) ;
                  AfterTrn( ) ;
                  GX_FocusControl = dynCActCod_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               }
               else
               {
                  Update1N56( ) ;
                  GX_FocusControl = dynCActCod_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               }
            }
            else
            {
               // No row was found and the key differs from the loaded one, so the entered key is
               // treated as new and inserted.
               if ( A33ActNro != Z33ActNro )
               {
                  GX_FocusControl = dynCActCod_Internalname;
                  AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  Insert1N56( ) ;
                  if ( AnyError == 1 )
                  {
                     GX_FocusControl = "";
                     AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                  }
               }
               else
               {
                  // In update mode, an unchanged key whose row no longer exists means the row was
                  // deleted after it was read, so the write is refused. Other modes insert
                  // instead.
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     GX_FocusControl = dynCActCod_Internalname;
                     AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                     Insert1N56( ) ;
                     if ( AnyError == 1 )
                     {
                        GX_FocusControl = "";
                        AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
                     }
                  }
               }
            }
         }
         AfterTrn( ) ;
         // nUserReturn is set only when a write mode finished with no error, which lets the caller
         // close or return from the form.
         if ( IsIns( ) || IsUpd( ) || IsDlt( ) )
         {
            if ( AnyError == 0 )
            {
               context.nUserReturn = 1;
            }
         }
      }
   }

}

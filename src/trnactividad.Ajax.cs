/*
 * Server-side handlers fill the form's two dependent dropdowns and validate its fields. Each list
 * is built in two steps. A _data method fills the shared 1-based parallel lists gxdynajaxctrlcodr
 * and gxdynajaxctrldescr. An _html method then copies those lists into dynCActCod or
 * dynTActCod_ST, while GXDSACACTCOD1N56 writes them out as JSON. The Valid* methods read the
 * current dropdown values, run lookups through pr_default cursors or helper procedures, log errors
 * in GX_msglist with AnyError = 1, and send changed fields and lists back with AssignAttri and
 * AssignProp. The shared lists are cleared by every _data call, so each _html method reads them
 * straight after its own _data call.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.XML;
using System;

namespace GeneXus.Programs
{
	public partial class trnactividad : GXDataArea
	{
		protected void GXATACTCOD_ST_html1N56( string AV8TrabCod_ST )
		{
			// The lists must be filled first; the loop below reads them by 1-based index up to
			// Count.
			GXDLATACTCOD_ST_data1N56( AV8TrabCod_ST) ;
			gxdynajaxindex = 1;
			// While controls are being refreshed in an ajax request, the old items are kept and
			// the new ones are appended; otherwise the dropdown is emptied first so rows are not
			// duplicated.
			if ( ( gxdyncontrolsrefreshing ) && ( this.context.isAjaxRequest() ) )
			{
			}
			else
			{
				dynTActCod_ST.removeAllItems();
			}
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				string sValue = gxdynajaxctrlcodr.Item(gxdynajaxindex);
				dynTActCod_ST.addItem(sValue, gxdynajaxctrldescr.Item(gxdynajaxindex), 0);
				gxdynajaxindex = gxdynajaxindex+1;
			}
		}

		protected void GXDLATACTCOD_ST_data1N56( string AV8TrabCod_ST )
		{
			// Both lists are cleared together so the code at index i and the description at index
			// i stay paired.
			gxdynajaxctrlcodr.Clear();
			gxdynajaxctrldescr.Clear();
			/* Using cursor T001N33 */
			pr_default.execute(31, new Object[] {AV8TrabCod_ST});
			// Status 101 ends the loop once the cursor has no more rows; an empty result leaves
			// both lists empty, with no placeholder entry.
			while ( (pr_default.getStatus(31) != 101) )
			{
				// Trailing blanks are trimmed from the code so it matches the trimmed values the
				// dropdown holds as CurrentValue.
				gxdynajaxctrlcodr.Add(StringUtil.RTrim( T001N33_A31TActCod[0]));
				gxdynajaxctrldescr.Add(T001N33_A577TActDes[0]);
				pr_default.readNext(31);
			}
			pr_default.close(31);
		}

		protected void GXDSACACTCOD1N56( string AV19mode2 ,
		                                 DateTime A38ActFch ,
		                                 string AV18ResUseCod )
		{
			// Only non-ajax responses get the no-store header.
			if ( ! context.isAjaxRequest( ) )
			{
				context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
			}
			// The opening brackets start a JSON array whose first element is the array of items.
			AddString( "[[");
			GXDSACACTCOD_data1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			gxdynajaxindex = 1;
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				// Each item becomes an object with "c" for the code and "d" for the description,
				// both escaped as JS constants. The prefix is gxwrpcisep, which is set to a comma
				// after each item, so every later item is comma-separated; the first item gets
				// whatever gxwrpcisep held on entry.
				AddString( gxwrpcisep + "{" + "\"c\":\"" + GXUtil.EncodeJSConstant( gxdynajaxctrlcodr.Item(gxdynajaxindex))+"\""+",");
				AddString( "\"d\":\"" + GXUtil.EncodeJSConstant( gxdynajaxctrldescr.Item(gxdynajaxindex))+"\"");
				AddString( "}");
				gxdynajaxindex = gxdynajaxindex+1;
				gxwrpcisep = ",";
			}
			AddString( "]");
			if ( gxdynajaxctrlcodr.Count == 0 )
			{
				AddString( ",101");
			}
			AddString( "]");
		}

		protected void GXACACTCOD_html1N56( string AV19mode2 ,
		                                    DateTime A38ActFch ,
		                                    string AV18ResUseCod )
		{
			// Same fill pattern as the TActCod_ST list, but the source is the dpact_tareas
			// procedure, filtered by mode, activity date and user code.
			GXDSACACTCOD_data1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			gxdynajaxindex = 1;
			if ( ( gxdyncontrolsrefreshing ) && ( this.context.isAjaxRequest() ) )
			{
			}
			else
			{
				dynCActCod.removeAllItems();
			}
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				string sValue = gxdynajaxctrlcodr.Item(gxdynajaxindex);
				dynCActCod.addItem(sValue, gxdynajaxctrldescr.Item(gxdynajaxindex), 0);
				gxdynajaxindex = gxdynajaxindex+1;
			}
		}

		protected void GXDSACACTCOD_data1N56( string AV19mode2 ,
		                                      DateTime A38ActFch ,
		                                      string AV18ResUseCod )
		{
			// The placeholder code "" with the "[--SELECCIONAR--]" label is added before any task,
			// so it is always item 1. Even when the procedure returns nothing, the list holds this
			// one entry.
			gxdynajaxctrlcodr.Clear();
			gxdynajaxctrldescr.Clear();
			gxdynajaxctrlcodr.Add("");
			gxdynajaxctrldescr.Add("[--SELECCIONAR--]");
			GXBaseCollection<SdtSDTACT_TAREAS> gxrAV21TAreas;
			new dpact_tareas(context ).execute(  AV19mode2,  A38ActFch,  AV18ResUseCod, out  gxrAV21TAreas) ;
			AssignAttri("", false, "AV19mode2", AV19mode2);
			// The inputs are echoed back to the client, with the date formatted as 99/99/9999.
			AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
			AssignAttri("", false, "AV18ResUseCod", AV18ResUseCod);
			// Sorting by description happens before the copy loop, so the placeholder stays first.
			// Tasks described "B" then "A" give the list "", "A", "B".
			gxrAV21TAreas.Sort("Cactdes");
			SdtSDTACT_TAREAS AV14TAreas;
			int idx = 1;
			while ( idx <= gxrAV21TAreas.Count )
			{
				AV14TAreas = gxrAV21TAreas.Item(idx);
				gxdynajaxctrlcodr.Add(AV14TAreas.gxTpr_Cactcod);
				gxdynajaxctrldescr.Add(AV14TAreas.gxTpr_Cactdes);
				idx = idx+1;
			}
		}

		protected void GX8ASAACTNRO1N56( string Gx_mode ,
		                                 string AV16ActEventId )
		{
			// Outside insert mode, the number is fetched from pract_retornar_id for the event id
			// and replaces A33ActNro. In insert mode, the current A33ActNro is returned unchanged.
			if ( ! IsIns( ) )
			{
				GXt_int1 = A33ActNro;
				new pract_retornar_id(context ).execute(  AV16ActEventId, out  GXt_int1) ;
				AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
				A33ActNro = GXt_int1;
				AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[" );
			// The number is formatted to 8 digits with no decimals and then left-trimmed, so 42 is
			// sent as "42".
			AddString( "\"" + GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( A33ActNro, 8, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			// The reply has the shape [["value"],101]: a one-value array followed by the status
			// 101.
			AddString( "101");
			AddString( "]");
		}

		protected void XC_35_1N56( string AV16ActEventId ,
		                           DateTime A38ActFch ,
		                           DateTime A39ActHorIni ,
		                           DateTime A40ActHorFin ,
		                           string A34ActRegUseCod )
		{
			// The error code comes back through a short, so AV20CodError receives a value in the
			// short range.
			GXt_int3 = (short)(AV20CodError);
			// pract_validar_horario checks the date, start and end times for this event and user,
			// returning a message and a numeric code.
			new pract_validar_horario(context ).execute(  AV16ActEventId,  A38ActFch,  A39ActHorIni,  A40ActHorFin,  A34ActRegUseCod, out  AV17MsgError, out  GXt_int3) ;
			AV20CodError = GXt_int3;
			AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
			AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
			AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
			AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
			AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
			AssignAttri("", false, "AV17MsgError", AV17MsgError);
			AssignAttri("", false, "AV20CodError", StringUtil.LTrimStr( AV20CodError, 8, 0));
			GxWebStd.set_html_headers( context, 0, "", "");
			AddString( "[[" );
			// The reply is [["message","code"],101], with both values escaped as JS constants; the
			// code is formatted like ActNro, for example 3 becomes "3".
			AddString( "\"" + GXUtil.EncodeJSConstant( AV17MsgError)+"\"" + "," + "\"" + GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( AV20CodError, 8, 0, ".", "")))+"\"");
			AddString( "]");
			AddString( ",");
			AddString( "101");
			AddString( "]");
		}

		protected void init_web_controls( )
		{
			// These names are the field ids that the validation errors below attach their messages
			// to ("CACTCOD" and "TACTCOD_ST").
			dynCActCod.Name = "CACTCOD";
			dynCActCod.WebTags = "";
			dynTActCod_ST.Name = "TACTCOD_ST";
			dynTActCod_ST.WebTags = "";
		}

		protected bool IsIns( )
		{
			// Each of these predicates compares the Gx_mode field with one fixed mode string and
			// is true only on an exact match.
			if ( (StringUtil.StrCmp(Gx_mode, "INS")==0) )
			{
				return true ;
			}
			return false ;
		}

		protected bool IsDlt( )
		{
			if ( (StringUtil.StrCmp(Gx_mode, "DLT")==0) )
			{
				return true ;
			}
			return false ;
		}

		protected bool IsUpd( )
		{
			if ( (StringUtil.StrCmp(Gx_mode, "UPD")==0) )
			{
				return true ;
			}
			return false ;
		}

		protected bool IsDsp( )
		{
			if ( (StringUtil.StrCmp(Gx_mode, "DSP")==0) )
			{
				return true ;
			}
			return false ;
		}

		public void Validv_Mode2( )
		{
			// Every handler first copies both dropdowns' current values into A1CActCod and
			// A36TActCod_ST, so later steps work on what the user has selected.
			A1CActCod = dynCActCod.CurrentValue;
			n36TActCod_ST = false;
			A36TActCod_ST = dynTActCod_ST.CurrentValue;
			n36TActCod_ST = false;
			// The list is rebuilt for the new mode before the selected value is checked against
			// it, so the check sees the refreshed items.
			GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			dynload_actions( ) ;
			if ( dynCActCod.ItemCount > 0 )
			{
				// getValidValue is asked only when the rebuilt list has items, passing in the
				// previously selected code.
				A1CActCod = dynCActCod.getValidValue(A1CActCod);
			}
			if ( this.context.isAjaxRequest() )
			{
				dynCActCod.CurrentValue = StringUtil.RTrim( A1CActCod);
			}
			AssignAttri("", false, "A1CActCod", StringUtil.RTrim( A1CActCod));
			dynCActCod.CurrentValue = StringUtil.RTrim( A1CActCod);
			// The full item list is sent along with the value, so the client dropdown shows the
			// rebuilt choices.
			AssignProp("", false, dynCActCod_Internalname, "Values", dynCActCod.ToJavascriptSource(), true);
		}

		public void Valid_Cactcod( )
		{
			// The null indicators are reset before the lookups overwrite them from the cursor
			// results.
			n221CActFchIni = false;
			n219CActFchFin = false;
			n224CActFchRepr = false;
			n3TTraCod = false;
			n4TrabCod = false;
			n215CActDes = false;
			A1CActCod = dynCActCod.CurrentValue;
			n36TActCod_ST = false;
			A36TActCod_ST = dynTActCod_ST.CurrentValue;
			n36TActCod_ST = false;
			/* Using cursor T001N34 */
			pr_default.execute(32, new Object[] {A1CActCod});
			// Status 101 here means no row matched A1CActCod. The error is attached to CACTCOD and
			// focus moves to that dropdown.
			if ( (pr_default.getStatus(32) == 101) )
			{
				GX_msglist.addItem("No existe 'Tareas'.", "ForeignKeyNotFound", 1, "CACTCOD");
				AnyError = 1;
				GX_FocusControl = dynCActCod_Internalname;
			}
			A215CActDes = T001N34_A215CActDes[0];
			n215CActDes = T001N34_n215CActDes[0];
			A221CActFchIni = T001N34_A221CActFchIni[0];
			n221CActFchIni = T001N34_n221CActFchIni[0];
			A219CActFchFin = T001N34_A219CActFchFin[0];
			n219CActFchFin = T001N34_n219CActFchFin[0];
			A224CActFchRepr = T001N34_A224CActFchRepr[0];
			n224CActFchRepr = T001N34_n224CActFchRepr[0];
			A6ActSupUseCod = T001N34_A6ActSupUseCod[0];
			A3TTraCod = T001N34_A3TTraCod[0];
			n3TTraCod = T001N34_n3TTraCod[0];
			A4TrabCod = T001N34_A4TrabCod[0];
			n4TrabCod = T001N34_n4TrabCod[0];
			pr_default.close(32);
			// Builds a readable range such as "Desde <start> hasta <end>" from the two dates,
			// formatted with "/" and trimmed.
			A225CActFechaProg = "Desde " + StringUtil.Trim( context.localUtil.DToC( A221CActFchIni, 2, "/")) + " hasta " + StringUtil.Trim( context.localUtil.DToC( A219CActFchFin, 2, "/"));
			// The limit date is the planned end when there is no reprogrammed date. When the
			// reprogrammed date is on or after the end, it becomes the limit. When it falls before
			// the end, the limit is left empty. For example, an end on day 10 with a reprogrammed
			// day 15 gives day 15, and a reprogrammed day 5 gives an empty limit.
			if ( DateTime.MinValue == A224CActFchRepr )
			{
				A223CActFchLim = A219CActFchFin;
			}
			else
			{
				if ( A219CActFchFin <= A224CActFchRepr )
				{
					A223CActFchLim = A224CActFchRepr;
				}
				else
				{
					A223CActFchLim = DateTime.MinValue;
				}
			}
			/* Using cursor T001N35 */
			pr_default.execute(33, new Object[] {n3TTraCod, A3TTraCod});
			// A missing row counts as an error only when A3TTraCod is not blank, so an activity
			// with no work type passes.
			if ( (pr_default.getStatus(33) == 101) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A3TTraCod)) ) )
			{
				GX_msglist.addItem("No existe 'Tipo de Trabajo'.", "ForeignKeyNotFound", 1, "");
				AnyError = 1;
			}
			A658TTraDes = T001N35_A658TTraDes[0];
			pr_default.close(33);
			// Joins the trimmed code and description, for example "T1 - Desc".
			A657TTraCodDes = StringUtil.Trim( A3TTraCod) + " - " + StringUtil.Trim( A658TTraDes);
			/* Using cursor T001N36 */
			pr_default.execute(34, new Object[] {n4TrabCod, A4TrabCod});
			if ( (pr_default.getStatus(34) == 101) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A4TrabCod)) ) )
			{
				GX_msglist.addItem("No existe 'Trabajo'.", "ForeignKeyNotFound", 1, "");
				AnyError = 1;
			}
			A651TrabDes = T001N36_A651TrabDes[0];
			pr_default.close(34);
			A650TrabCodDes = StringUtil.Trim( A4TrabCod) + " - " + StringUtil.Trim( A651TrabDes);
			// Only inserts take A35TrabCod_ST from the activity's A4TrabCod; other modes keep the
			// stored value.
			if ( IsIns( ) )
			{
				A35TrabCod_ST = A4TrabCod;
			}
			/* Using cursor T001N37 */
			pr_default.execute(35, new Object[] {A35TrabCod_ST});
			// Unlike the two lookups above, this one reports a missing row even when A35TrabCod_ST
			// is blank.
			if ( (pr_default.getStatus(35) == 101) )
			{
				GX_msglist.addItem("No existe 'SubType Trabajo Usuario'.", "ForeignKeyNotFound", 1, "");
				AnyError = 1;
			}
			A652TrabDes_ST = T001N37_A652TrabDes_ST[0];
			pr_default.close(35);
			// The subtype list is rebuilt for the activity's A4TrabCod, then the selected
			// A36TActCod_ST is checked against the new items.
			AV8TrabCod_ST = A4TrabCod;
			GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
			A214CActCodDes = A1CActCod + " - " + A215CActDes;
			dynload_actions( ) ;
			if ( dynTActCod_ST.ItemCount > 0 )
			{
				A36TActCod_ST = dynTActCod_ST.getValidValue(A36TActCod_ST);
				n36TActCod_ST = false;
			}
			if ( this.context.isAjaxRequest() )
			{
				dynTActCod_ST.CurrentValue = StringUtil.RTrim( A36TActCod_ST);
			}
			AssignAttri("", false, "A215CActDes", A215CActDes);
			AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
			AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
			AssignAttri("", false, "A224CActFchRepr", context.localUtil.Format(A224CActFchRepr, "99/99/9999"));
			AssignAttri("", false, "A6ActSupUseCod", A6ActSupUseCod);
			AssignAttri("", false, "A3TTraCod", StringUtil.RTrim( A3TTraCod));
			AssignAttri("", false, "A4TrabCod", StringUtil.RTrim( A4TrabCod));
			AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
			AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
			AssignAttri("", false, "A658TTraDes", A658TTraDes);
			AssignAttri("", false, "A657TTraCodDes", A657TTraCodDes);
			AssignAttri("", false, "A651TrabDes", A651TrabDes);
			AssignAttri("", false, "A650TrabCodDes", A650TrabCodDes);
			AssignAttri("", false, "A35TrabCod_ST", StringUtil.RTrim( A35TrabCod_ST));
			AssignAttri("", false, "A652TrabDes_ST", A652TrabDes_ST);
			AssignAttri("", false, "AV8TrabCod_ST", StringUtil.RTrim( AV8TrabCod_ST));
			AssignAttri("", false, "A36TActCod_ST", StringUtil.RTrim( A36TActCod_ST));
			dynTActCod_ST.CurrentValue = StringUtil.RTrim( A36TActCod_ST);
			AssignProp("", false, dynTActCod_ST_Internalname, "Values", dynTActCod_ST.ToJavascriptSource(), true);
			AssignAttri("", false, "A214CActCodDes", A214CActCodDes);
		}

		public void Validv_Trabcod_st( )
		{
			A1CActCod = dynCActCod.CurrentValue;
			n36TActCod_ST = false;
			A36TActCod_ST = dynTActCod_ST.CurrentValue;
			n36TActCod_ST = false;
			// Rebuilds the subtype list for the current AV8TrabCod_ST and checks the selection
			// against it, without the other lookups that Valid_Cactcod runs.
			GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
			dynload_actions( ) ;
			if ( dynTActCod_ST.ItemCount > 0 )
			{
				A36TActCod_ST = dynTActCod_ST.getValidValue(A36TActCod_ST);
				n36TActCod_ST = false;
			}
			if ( this.context.isAjaxRequest() )
			{
				dynTActCod_ST.CurrentValue = StringUtil.RTrim( A36TActCod_ST);
			}
			AssignAttri("", false, "A36TActCod_ST", StringUtil.RTrim( A36TActCod_ST));
			dynTActCod_ST.CurrentValue = StringUtil.RTrim( A36TActCod_ST);
			AssignProp("", false, dynTActCod_ST_Internalname, "Values", dynTActCod_ST.ToJavascriptSource(), true);
		}

		public void Valid_Tactcod_st( )
		{
			A1CActCod = dynCActCod.CurrentValue;
			n36TActCod_ST = false;
			A36TActCod_ST = dynTActCod_ST.CurrentValue;
			n36TActCod_ST = false;
			/* Using cursor T001N38 */
			pr_default.execute(36, new Object[] {A35TrabCod_ST, n36TActCod_ST, A36TActCod_ST});
			// A foreign-key error is raised only when both codes are filled in. A blank subtype
			// falls through to the "Seleccione el tipo de la Tarea" check below instead.
			if ( (pr_default.getStatus(36) == 101) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A35TrabCod_ST)) ) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST)) ) )
			{
				GX_msglist.addItem("No existe 'SubType Trabajo Usuario'.", "ForeignKeyNotFound", 1, "TACTCOD_ST");
				AnyError = 1;
				GX_FocusControl = dynTActCod_ST_Internalname;
			}
			A578TActDes_ST = T001N38_A578TActDes_ST[0];
			pr_default.close(36);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST)) )
			{
				GX_msglist.addItem("Seleccione el tipo de la Tarea", 1, "TACTCOD_ST");
				AnyError = 1;
				GX_FocusControl = dynTActCod_ST_Internalname;
			}
			dynload_actions( ) ;
			AssignAttri("", false, "A578TActDes_ST", A578TActDes_ST);
		}

		public void Valid_Actfch( )
		{
			A1CActCod = dynCActCod.CurrentValue;
			n36TActCod_ST = false;
			A36TActCod_ST = dynTActCod_ST.CurrentValue;
			n36TActCod_ST = false;
			// Builds a timestamp at 07:00:00 on A38ActFch's day and passes it through ResetDate.
			// This runs before the empty-date check.
			AV24Var_Hora_Ini = DateTimeUtil.ResetDate(context.localUtil.YMDHMSToT( (short)(DateTimeUtil.Year( A38ActFch)), (short)(DateTimeUtil.Month( A38ActFch)), (short)(DateTimeUtil.Day( A38ActFch)), 7, 0, 0));
			if ( DateTime.MinValue == A38ActFch )
			{
				GX_msglist.addItem("Seleccione la fecha de realización de la Actividad", 1, "ACTFCH");
				AnyError = 1;
				GX_FocusControl = edtActFch_Internalname;
			}
			// The task list depends on the date, so it is rebuilt and the selected A1CActCod is
			// checked against the new items.
			GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			dynload_actions( ) ;
			if ( dynCActCod.ItemCount > 0 )
			{
				A1CActCod = dynCActCod.getValidValue(A1CActCod);
			}
			if ( this.context.isAjaxRequest() )
			{
				dynCActCod.CurrentValue = StringUtil.RTrim( A1CActCod);
			}
			AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 10, 8, 0, 3, "/", ":", " "));
			AssignAttri("", false, "A1CActCod", StringUtil.RTrim( A1CActCod));
			dynCActCod.CurrentValue = StringUtil.RTrim( A1CActCod);
			AssignProp("", false, dynCActCod_Internalname, "Values", dynCActCod.ToJavascriptSource(), true);
		}

		public override bool SupportAjaxEvent( )
		{
			// Declares to the framework that this form handles ajax events.
			return true ;
		}
	}
}

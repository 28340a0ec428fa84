/*
 * Serves a web form for one activity record tied to a task, built on the GeneXus web runtime.
 * webExecute creates the controls once per instance and runs environment and transaction setup on
 * every request. It then hands rendering to a master page, which gets this instance as its data
 * area and lays out the form that Draw writes. Load1N56 reads one activity by A33ActNro, snapshots
 * it through ZM1N56, and then has OnLoadActions1N56 recompute the display fields. standaloneModal
 * fills insert defaults and, in INS mode, the same joined values. Enablement and visibility fields
 * are shared state: the standalone methods set them and Draw reads them, so changes only show if
 * made before Draw runs.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Security;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
	public partial class trnactividad : GXDataArea
	{
		/// <summary>
		/// Builds the two combobox objects that Draw renders. webExecute calls this before
		/// initialize, and only on the first request handled by this instance.
		/// </summary>
		protected void createObjects( )
		{
			// Task selector bound to A1CActCod in Draw; standaloneModal disables it whenever the
			// mode is not insert.
			dynCActCod = new GXCombobox();
			// Type selector bound to A36TActCod_ST; GXATACTCOD_ST_html1N56 refills it using
			// AV8TrabCod_ST.
			dynTActCod_ST = new GXCombobox();
		}

		/// <summary>
		/// Entry point for each request: one-time setup, then environment and transaction setup,
		/// then page or Ajax output, then cleanup.
		/// </summary>
		public override void webExecute( )
		{
			// The initialized flag guards one-time control creation, so later calls on the same
			// instance reuse the existing controls.
			if ( initialized == 0 )
			{
				createObjects();
				initialize();
			}
			// These two setup calls run on every request, Ajax callbacks included, before any
			// output is produced.
			INITENV( ) ;
			INITTRN( ) ;
			// Full page rendering is skipped for Ajax callback mode, and also when the setup steps
			// have set GxWebError.
			if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
			{
				// The master page wraps this form; setDataArea passes this instance so the master
				// page can place the form body inside its layout.
				MasterPageObj = new rwdmasterpage();
				MasterPageObj.setDataArea(this,false);
				MasterPageObj.webExecute();
				// When an Ajax request still reaches page rendering, output is re-enabled and the
				// JSON response is appended after the page.
				if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
				{
					enableOutput();
					AddString( context.getJSONResponse( )) ;
				}
			}
			// Reached on every path, so cleanup runs whether or not an error was flagged.
			this.cleanup();
		}

		/// <summary>
		/// Writes the form body as nested divs. Each field's Visible and Enabled values come from
		/// fields set by the standalone methods, and its displayed value comes from the A, AV and
		/// Z-backed state.
		/// </summary>
		protected void Draw( )
		{
			/* Div Control */
			GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, "Table");
			/* Single line edit */
			ClassString = "Attribute";
			// ClassString and StyleString stay unchanged until the button section, so every input
			// shares the Attribute class.
			StyleString = "";
			// The Visible flag is passed to both the group div and the label, so hiding a field
			// removes the whole form group.
			GxWebStd.gx_div_start( context, "", edtavMode2_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtavMode2_Internalname, "Modo", edtavMode2_Visible, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtavMode2_Internalname, StringUtil.RTrim( AV19mode2), TempTags, edtavMode2_Jsonclick, edtavMode2_Visible, edtavMode2_Enabled, 3, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtavVar_hora_ini_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtavVar_hora_ini_Internalname, "Hora mínima", edtavVar_hora_ini_Visible, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtavVar_hora_ini_Internalname, context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "), TempTags, edtavVar_hora_ini_Jsonclick, edtavVar_hora_ini_Visible, edtavVar_hora_ini_Enabled, 5, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtavCoderror_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtavCoderror_Internalname, "Código de error", edtavCoderror_Visible, "AttributeLabel");
			// CodError is written with 8 integer digits and no decimals, then left-trimmed so no
			// padding reaches the input.
			GxWebStd.gx_single_line_edit( context, edtavCoderror_Internalname, StringUtil.LTrim( StringUtil.NToC( AV20CodError, 8, 0, ".", "")), TempTags, edtavCoderror_Jsonclick, edtavCoderror_Visible, edtavCoderror_Enabled, 8, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtActUseNomC_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtActUseNomC_Internalname, "Usuario", edtActUseNomC_Visible, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtActUseNomC_Internalname, StringUtil.RTrim( A183ActUseNomC), TempTags, edtActUseNomC_Jsonclick, edtActUseNomC_Visible, edtActUseNomC_Enabled, 0, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Text block */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_ctrl( context, lblTextblock1_Internalname, "Tarea", 1, "Label", 0);
			/* ComboBox */
			GxWebStd.gx_combobox_ctrl1( context, dynCActCod, dynCActCod_Internalname, StringUtil.RTrim( A1CActCod), 1, dynCActCod_Jsonclick, dynCActCod.Enabled, TempTags, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_element( context, edtCActFechaProg_Internalname, "Programada", 1, "AttributeLabel");
			// Shows the "Desde ... hasta ..." text built from the task's planned dates. It passes
			// a fixed Visible of 1 and an empty click handler, so it always renders.
			GxWebStd.gx_single_line_edit( context, edtCActFechaProg_Internalname, StringUtil.RTrim( A225CActFechaProg), TempTags, "", 1, edtCActFechaProg_Enabled, 0, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_element( context, edtActPAvan_Internalname, "% Avance", 1, "AttributeLabel");
			// Percent progress is formatted with 3 integer digits and 0 decimals.
			GxWebStd.gx_single_line_edit( context, edtActPAvan_Internalname, StringUtil.LTrim( StringUtil.NToC( A165ActPAvan, 3, 0, ".", "")), TempTags, edtActPAvan_Jsonclick, 1, edtActPAvan_Enabled, 3, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtCActFchIni_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtCActFchIni_Internalname, "Inicio de la tarea", edtCActFchIni_Visible, "AttributeLabel");
			// Dates use the 99/99/9999 picture, the same picture used when these values are sent
			// to the client in the load and modal methods.
			GxWebStd.gx_single_line_edit( context, edtCActFchIni_Internalname, context.localUtil.Format(A221CActFchIni, "99/99/9999"), TempTags, edtCActFchIni_Jsonclick, edtCActFchIni_Visible, edtCActFchIni_Enabled, 10, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtCActFchFin_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtCActFchFin_Internalname, "Fin de la tarea", edtCActFchFin_Visible, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtCActFchFin_Internalname, context.localUtil.Format(A219CActFchFin, "99/99/9999"), TempTags, edtCActFchFin_Jsonclick, edtCActFchFin_Visible, edtCActFchFin_Enabled, 10, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtTrabCod_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtTrabCod_Internalname, "Trabajo", edtTrabCod_Visible, "AttributeLabel");
			// standaloneNotModal sets edtTrabCod_Visible to 0, so this group renders hidden unless
			// something sets the flag back later.
			GxWebStd.gx_single_line_edit( context, edtTrabCod_Internalname, StringUtil.RTrim( A4TrabCod), TempTags, edtTrabCod_Jsonclick, edtTrabCod_Visible, edtTrabCod_Enabled, 10, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtTrabDes_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtTrabDes_Internalname, "Trabajo", edtTrabDes_Visible, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtTrabDes_Internalname, StringUtil.RTrim( A651TrabDes), TempTags, edtTrabDes_Jsonclick, edtTrabDes_Visible, edtTrabDes_Enabled, 0, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtavTrabcod_st_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtavTrabcod_st_Internalname, "Trabajo", edtavTrabcod_st_Visible, "AttributeLabel");
			// Also hidden by standaloneNotModal; it displays AV8TrabCod_ST, which mirrors the
			// task's work code.
			GxWebStd.gx_single_line_edit( context, edtavTrabcod_st_Internalname, StringUtil.RTrim( AV8TrabCod_ST), TempTags, edtavTrabcod_st_Jsonclick, edtavTrabcod_st_Visible, edtavTrabcod_st_Enabled, 10, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtTrabCod_ST_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtTrabCod_ST_Internalname, "Trabajo", edtTrabCod_ST_Visible, "AttributeLabel");
			// Hidden and read-only through standaloneNotModal; it holds the stored A35TrabCod_ST
			// value.
			GxWebStd.gx_single_line_edit( context, edtTrabCod_ST_Internalname, StringUtil.RTrim( A35TrabCod_ST), TempTags, edtTrabCod_ST_Jsonclick, edtTrabCod_ST_Visible, edtTrabCod_ST_Enabled, 10, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", edtTTraDes_Visible, "form-group");
			GxWebStd.gx_label_element( context, edtTTraDes_Internalname, "Tipo de trabajo", edtTTraDes_Visible, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtTTraDes_Internalname, StringUtil.RTrim( A658TTraDes), TempTags, edtTTraDes_Jsonclick, edtTTraDes_Visible, edtTTraDes_Enabled, 0, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Text block */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, "Tipo", 1, "Label", 0);
			/* ComboBox */
			GxWebStd.gx_combobox_ctrl1( context, dynTActCod_ST, dynTActCod_ST_Internalname, StringUtil.RTrim( A36TActCod_ST), 1, dynTActCod_ST_Jsonclick, dynTActCod_ST.Enabled, TempTags, ClassString, StyleString);
			/* Static images/pictures */
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( imgprompt_36_Link)) )
			{
				GxWebStd.gx_link( context, imgprompt_36_Internalname, imgprompt_36_Link, "...", imgprompt_36_Visible, "gx-prompt");
			}
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_element( context, edtActFch_Internalname, "Fecha", 1, "AttributeLabel");
			// ActFch is read-only because of standaloneNotModal; on insert its value comes from
			// AV14FchDesde.
			GxWebStd.gx_single_line_edit( context, edtActFch_Internalname, context.localUtil.Format(A38ActFch, "99/99/9999"), TempTags, edtActFch_Jsonclick, 1, edtActFch_Enabled, 10, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_element( context, edtActHorIni_Internalname, "Hora inicio", 1, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtActHorIni_Internalname, context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "), TempTags, edtActHorIni_Jsonclick, 1, edtActHorIni_Enabled, 5, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Single line edit */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_element( context, edtActHorFin_Internalname, "Hora fin", 1, "AttributeLabel");
			GxWebStd.gx_single_line_edit( context, edtActHorFin_Internalname, context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "), TempTags, edtActHorFin_Jsonclick, 1, edtActHorFin_Enabled, 5, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Multiple line edit */
			GxWebStd.gx_div_start( context, "", 1, "form-group");
			GxWebStd.gx_label_element( context, edtActDes_Internalname, "Descripción", 1, "AttributeLabel");
			GxWebStd.gx_html_textarea( context, edtActDes_Internalname, A162ActDes, 1, edtActDes_Enabled, 4, 80, TempTags, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Div Control */
			GxWebStd.gx_div_start( context, divTable2_Internalname, 1, "Table");
			/* Standard buttons */
			ClassString = "BtnDefault";
			// Cancel never posts back; it only steps back in the browser history.
			bttBtn_cancel_Jsonclick = "history.back();";
			GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "", bttBtn_cancel_Jsonclick, bttBtn_cancel_Visible, 1, TempTags, ClassString, StyleString);
			ClassString = "BtnEnter";
			// Enter raises the EENTER. event, and its Enabled state comes from standaloneModal,
			// which sets it to 0 in DSP mode.
			GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, bttBtn_enter_Caption, "EENTER.", bttBtn_enter_Jsonclick, bttBtn_enter_Visible, bttBtn_enter_Enabled, TempTags, ClassString, StyleString);
			GxWebStd.gx_div_end( context);
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblTexthtml3_Internalname, lblTexthtml3_Caption, 1, "TextBlock", 1);
			GxWebStd.gx_div_end( context);
		}


		/// <summary>
		/// Copies the activity's values into the Z fields. GX_JID selects both the source and how
		/// many fields are copied.
		/// </summary>
		protected void ZM1N56(short GX_JID)
		{
			// JID 38 or 0 refreshes only the activity's own stored columns, not the joined names
			// or descriptions.
			if ( ( GX_JID == 38 ) || ( GX_JID == 0 ) )
			{
				// Outside insert, values come from the first row of the T001N3 buffers, so that
				// cursor must have been read before this call.
				if ( ! IsIns( )  )
				{
					Z38ActFch = T001N3_A38ActFch[0];
					Z163ActEventId = T001N3_A163ActEventId[0];
					Z164ActFchReg = T001N3_A164ActFchReg[0];
					Z162ActDes = T001N3_A162ActDes[0];
					Z39ActHorIni = T001N3_A39ActHorIni[0];
					Z40ActHorFin = T001N3_A40ActHorFin[0];
					Z165ActPAvan = T001N3_A165ActPAvan[0];
					Z1CActCod = T001N3_A1CActCod[0];
					Z37ActUseCod = T001N3_A37ActUseCod[0];
					Z34ActRegUseCod = T001N3_A34ActRegUseCod[0];
					Z35TrabCod_ST = T001N3_A35TrabCod_ST[0];
					Z36TActCod_ST = T001N3_A36TActCod_ST[0];
				}
				else
				{
					// On insert there is no stored row, so the current A values serve as the
					// snapshot.
					Z38ActFch = A38ActFch;
					Z163ActEventId = A163ActEventId;
					Z164ActFchReg = A164ActFchReg;
					Z162ActDes = A162ActDes;
					Z39ActHorIni = A39ActHorIni;
					Z40ActHorFin = A40ActHorFin;
					Z165ActPAvan = A165ActPAvan;
					Z1CActCod = A1CActCod;
					Z37ActUseCod = A37ActUseCod;
					Z34ActRegUseCod = A34ActRegUseCod;
					Z35TrabCod_ST = A35TrabCod_ST;
					Z36TActCod_ST = A36TActCod_ST;
				}
			}
			// Load1N56 passes -38 after a successful read. This branch also copies the key
			// A33ActNro and every joined field, such as user names, task dates and descriptions.
			if ( GX_JID == -38 )
			{
				Z33ActNro = A33ActNro;
				Z38ActFch = A38ActFch;
				Z163ActEventId = A163ActEventId;
				Z164ActFchReg = A164ActFchReg;
				Z162ActDes = A162ActDes;
				Z39ActHorIni = A39ActHorIni;
				Z40ActHorFin = A40ActHorFin;
				Z165ActPAvan = A165ActPAvan;
				Z1CActCod = A1CActCod;
				Z37ActUseCod = A37ActUseCod;
				Z34ActRegUseCod = A34ActRegUseCod;
				Z35TrabCod_ST = A35TrabCod_ST;
				Z36TActCod_ST = A36TActCod_ST;
				Z181ActUseApePat = A181ActUseApePat;
				Z180ActUseApeMat = A180ActUseApeMat;
				Z182ActUseNom = A182ActUseNom;
				Z167ActRegUseApePat = A167ActRegUseApePat;
				Z166ActRegUseApeMat = A166ActRegUseApeMat;
				Z168ActRegUseNom = A168ActRegUseNom;
				Z652TrabDes_ST = A652TrabDes_ST;
				Z215CActDes = A215CActDes;
				Z221CActFchIni = A221CActFchIni;
				Z219CActFchFin = A219CActFchFin;
				Z224CActFchRepr = A224CActFchRepr;
				Z6ActSupUseCod = A6ActSupUseCod;
				Z3TTraCod = A3TTraCod;
				Z4TrabCod = A4TrabCod;
				Z658TTraDes = A658TTraDes;
				Z651TrabDes = A651TrabDes;
				Z578TActDes_ST = A578TActDes_ST;
			}
		}

		/// <summary>
		/// Applies the mode-independent control states: it hides the work-code fields, makes
		/// TrabCod_ST and ActFch read-only, and resets Gx_BScreen.
		/// </summary>
		protected void standaloneNotModal( )
		{
			// TrabCod_ST can never be edited in the form; its value is set in code from A4TrabCod
			// on insert.
			edtTrabCod_ST_Enabled = 0;
			AssignProp("", false, edtTrabCod_ST_Internalname, "Enabled", StringUtil.LTrimStr( edtTrabCod_ST_Enabled, 5, 0), true);
			// The work code field and both of its copies are hidden, so the form shows the work
			// only through the TrabDes and TTraDes descriptions.
			edtTrabCod_Visible = 0;
			AssignProp("", false, edtTrabCod_Internalname, "Visible", StringUtil.LTrimStr( edtTrabCod_Visible, 5, 0), true);
			edtavTrabcod_st_Visible = 0;
			AssignProp("", false, edtavTrabcod_st_Internalname, "Visible", StringUtil.LTrimStr( edtavTrabcod_st_Visible, 5, 0), true);
			edtTrabCod_ST_Visible = 0;
			AssignProp("", false, edtTrabCod_ST_Internalname, "Visible", StringUtil.LTrimStr( edtTrabCod_ST_Visible, 5, 0), true);
			edtActFch_Enabled = 0;
			AssignProp("", false, edtActFch_Internalname, "Enabled", StringUtil.LTrimStr( edtActFch_Enabled, 5, 0), true);
			// Resetting Gx_BScreen to 0 makes the default-value blocks in standaloneModal apply.
			Gx_BScreen = 0;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( Gx_BScreen, 1, 0));
			// This second pair repeats the assignments above and leaves the same state.
			edtTrabCod_ST_Enabled = 0;
			AssignProp("", false, edtTrabCod_ST_Internalname, "Enabled", StringUtil.LTrimStr( edtTrabCod_ST_Enabled, 5, 0), true);
			edtActFch_Enabled = 0;
			AssignProp("", false, edtActFch_Internalname, "Enabled", StringUtil.LTrimStr( edtActFch_Enabled, 5, 0), true);
		}

		/// <summary>
		/// Applies the mode-dependent rules: it locks the task on existing rows, sets keys and
		/// defaults on insert, and in INS mode also loads every joined and derived value.
		/// </summary>
		protected void standaloneModal( )
		{
			// Once the activity exists, its task can no longer be changed through the combo.
			if ( ! (IsIns()) )
			{
				dynCActCod.Enabled = 0;
				AssignProp("", false, dynCActCod_Internalname, "Enabled", StringUtil.LTrimStr( dynCActCod.Enabled, 5, 0), true);
			}
			if ( IsIns( )  )
			{
				// ResetTime keeps only the date of AV14FchDesde. For example, an afternoon
				// timestamp becomes midnight of the same day.
				A38ActFch = DateTimeUtil.ResetTime(AV14FchDesde);
				AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
			}
			if ( ! (IsIns()) )
			{
				// Outside insert, the key A33ActNro is looked up from the event id AV16ActEventId
				// through pract_retornar_id. GXt_int1 is an out argument, so its starting value is
				// overwritten by the call.
				GXt_int1 = A33ActNro;
				new pract_retornar_id(context ).execute(  AV16ActEventId, out  GXt_int1) ;
				AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
				A33ActNro = GXt_int1;
				AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
			}
			if ( IsIns( )  )
			{
				// On insert, the event id is stored on the new row and its null flag is cleared so
				// it is written as a value rather than null.
				A163ActEventId = AV16ActEventId;
				n163ActEventId = false;
				AssignAttri("", false, "A163ActEventId", A163ActEventId);
			}
			// The only mode that disables Enter is DSP; every other mode turns it back on.
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
			{
				bttBtn_enter_Enabled = 0;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( bttBtn_enter_Enabled, 5, 0), true);
			}
			else
			{
				bttBtn_enter_Enabled = 1;
				AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( bttBtn_enter_Enabled, 5, 0), true);
			}
			// Default start time is the time part of AV14FchDesde. It is applied only on insert,
			// only while the field is still empty, and only when Gx_BScreen is 0, so a value
			// already entered is kept.
			if ( IsIns( )  && (DateTime.MinValue==A39ActHorIni) && ( Gx_BScreen == 0 ) )
			{
				A39ActHorIni = DateTimeUtil.ResetDate(AV14FchDesde);
				AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
			}
			if ( IsIns( )  && (DateTime.MinValue==A40ActHorFin) && ( Gx_BScreen == 0 ) )
			{
				// The end time defaults the same way, from the time part of AV13FchHasta.
				A40ActHorFin = DateTimeUtil.ResetDate(AV13FchHasta);
				AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
			}
			if ( IsIns( )  && (DateTime.MinValue==A164ActFchReg) && ( Gx_BScreen == 0 ) )
			{
				// The registration timestamp defaults to the current time given by the context,
				// under the same empty-and-insert conditions.
				A164ActFchReg = DateTimeUtil.Now( context);
				AssignAttri("", false, "A164ActFchReg", context.localUtil.TToC( A164ActFchReg, 10, 8, 0, 3, "/", ":", " "));
			}
			if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A37ActUseCod)) && ( Gx_BScreen == 0 ) )
			{
				// The owner and the registering user both default to the same SES_CODIGO_USUARIO
				// session value, each only if still empty.
				A37ActUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
				AssignAttri("", false, "A37ActUseCod", A37ActUseCod);
			}
			if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A34ActRegUseCod)) && ( Gx_BScreen == 0 ) )
			{
				A34ActRegUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
				AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
			}
			// The joined lookups below run only in INS mode with Gx_BScreen at 0, since no row
			// read has supplied these values.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
			{
				// Builds 07:00:00 on the activity date and then drops the date, so Var_Hora_Ini
				// holds only the time 07:00.
				AV24Var_Hora_Ini = DateTimeUtil.ResetDate(context.localUtil.YMDHMSToT( (short)(DateTimeUtil.Year( A38ActFch)), (short)(DateTimeUtil.Month( A38ActFch)), (short)(DateTimeUtil.Day( A38ActFch)), 7, 0, 0));
				AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "));
				/* Using cursor T001N5 */
				pr_default.execute(3, new Object[] {A37ActUseCod});
				A181ActUseApePat = T001N5_A181ActUseApePat[0];
				n181ActUseApePat = T001N5_n181ActUseApePat[0];
				A180ActUseApeMat = T001N5_A180ActUseApeMat[0];
				n180ActUseApeMat = T001N5_n180ActUseApeMat[0];
				A182ActUseNom = T001N5_A182ActUseNom[0];
				n182ActUseNom = T001N5_n182ActUseNom[0];
				pr_default.close(3);
				// Each part is trimmed before joining. For example, code X1, name N and surnames P
				// and M give "X1 - N P M".
				A183ActUseNomC = StringUtil.Trim( A37ActUseCod) + " - " + StringUtil.Trim( A182ActUseNom) + " " + StringUtil.Trim( A181ActUseApePat) + " " + StringUtil.Trim( A180ActUseApeMat);
				AssignAttri("", false, "A183ActUseNomC", A183ActUseNomC);
				/* Using cursor T001N6 */
				pr_default.execute(4, new Object[] {A34ActRegUseCod});
				A167ActRegUseApePat = T001N6_A167ActRegUseApePat[0];
				n167ActRegUseApePat = T001N6_n167ActRegUseApePat[0];
				A166ActRegUseApeMat = T001N6_A166ActRegUseApeMat[0];
				n166ActRegUseApeMat = T001N6_n166ActRegUseApeMat[0];
				A168ActRegUseNom = T001N6_A168ActRegUseNom[0];
				n168ActRegUseNom = T001N6_n168ActRegUseNom[0];
				pr_default.close(4);
				A169ActRegUseNomC = StringUtil.Trim( A34ActRegUseCod) + " - " + StringUtil.Trim( A168ActRegUseNom) + " " + StringUtil.Trim( A167ActRegUseApePat) + " " + StringUtil.Trim( A166ActRegUseApeMat);
				AssignAttri("", false, "A169ActRegUseNomC", A169ActRegUseNomC);
				// Refills the task combo from AV19mode2, the activity date and AV18ResUseCod,
				// before the selected task's details are read.
				GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
				/* Using cursor T001N4 */
				pr_default.execute(2, new Object[] {A1CActCod});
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
				// Produces "Desde <start> hasta <end>", with both dates trimmed after DToC
				// formatting.
				A225CActFechaProg = "Desde " + StringUtil.Trim( context.localUtil.DToC( A221CActFchIni, 2, "/")) + " hasta " + StringUtil.Trim( context.localUtil.DToC( A219CActFchFin, 2, "/"));
				AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
				// Limit date rule: with no reprogram date the limit is the planned end; a
				// reprogram date on or after the end replaces it; an earlier reprogram date leaves
				// the limit empty (MinValue). For example, end day 10 with reprogram day 15 gives
				// day 15, while end day 20 with reprogram day 15 gives empty.
				if ( (DateTime.MinValue==A224CActFchRepr) )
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
				/* Using cursor T001N10 */
				pr_default.execute(8, new Object[] {n3TTraCod, A3TTraCod});
				A658TTraDes = T001N10_A658TTraDes[0];
				AssignAttri("", false, "A658TTraDes", A658TTraDes);
				pr_default.close(8);
				A657TTraCodDes = StringUtil.Trim( A3TTraCod) + " - " + StringUtil.Trim( A658TTraDes);
				AssignAttri("", false, "A657TTraCodDes", A657TTraCodDes);
				/* Using cursor T001N9 */
				pr_default.execute(7, new Object[] {n4TrabCod, A4TrabCod});
				A651TrabDes = T001N9_A651TrabDes[0];
				AssignAttri("", false, "A651TrabDes", A651TrabDes);
				pr_default.close(7);
				A650TrabCodDes = StringUtil.Trim( A4TrabCod) + " - " + StringUtil.Trim( A651TrabDes);
				AssignAttri("", false, "A650TrabCodDes", A650TrabCodDes);
				// AV8TrabCod_ST mirrors the task's work code, and the type combo is refilled from
				// it on the next line.
				AV8TrabCod_ST = A4TrabCod;
				AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
				GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
				// Unlike the other combined labels, this one joins the code and description
				// without trimming.
				A214CActCodDes = A1CActCod + " - " + A215CActDes;
				AssignAttri("", false, "A214CActCodDes", A214CActCodDes);
			}
		}

		/// <summary>
		/// Reads the activity whose key is A33ActNro into the A fields and sends the displayed ones
		/// to the client. It snapshots them on success and then always recomputes the derived
		/// values.
		/// </summary>
		protected void Load1N56( )
		{
			/* Using cursor T001N11 */
			pr_default.execute(9, new Object[] {A33ActNro});
			// Status 101 means no row was found; any other status copies the fields and sets
			// RcdFound56 to 1. RcdFound56 is not cleared here when the read misses.
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound56 = 1;
				A38ActFch = T001N11_A38ActFch[0];
				AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
				A163ActEventId = T001N11_A163ActEventId[0];
				n163ActEventId = T001N11_n163ActEventId[0];
				A164ActFchReg = T001N11_A164ActFchReg[0];
				A181ActUseApePat = T001N11_A181ActUseApePat[0];
				n181ActUseApePat = T001N11_n181ActUseApePat[0];
				A180ActUseApeMat = T001N11_A180ActUseApeMat[0];
				n180ActUseApeMat = T001N11_n180ActUseApeMat[0];
				A182ActUseNom = T001N11_A182ActUseNom[0];
				n182ActUseNom = T001N11_n182ActUseNom[0];
				A215CActDes = T001N11_A215CActDes[0];
				n215CActDes = T001N11_n215CActDes[0];
				A221CActFchIni = T001N11_A221CActFchIni[0];
				AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
				n221CActFchIni = T001N11_n221CActFchIni[0];
				A219CActFchFin = T001N11_A219CActFchFin[0];
				AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
				n219CActFchFin = T001N11_n219CActFchFin[0];
				A651TrabDes = T001N11_A651TrabDes[0];
				AssignAttri("", false, "A651TrabDes", A651TrabDes);
				A658TTraDes = T001N11_A658TTraDes[0];
				AssignAttri("", false, "A658TTraDes", A658TTraDes);
				A652TrabDes_ST = T001N11_A652TrabDes_ST[0];
				A578TActDes_ST = T001N11_A578TActDes_ST[0];
				A162ActDes = T001N11_A162ActDes[0];
				AssignAttri("", false, "A162ActDes", A162ActDes);
				A39ActHorIni = T001N11_A39ActHorIni[0];
				AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
				A40ActHorFin = T001N11_A40ActHorFin[0];
				AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
				A167ActRegUseApePat = T001N11_A167ActRegUseApePat[0];
				n167ActRegUseApePat = T001N11_n167ActRegUseApePat[0];
				A166ActRegUseApeMat = T001N11_A166ActRegUseApeMat[0];
				n166ActRegUseApeMat = T001N11_n166ActRegUseApeMat[0];
				A168ActRegUseNom = T001N11_A168ActRegUseNom[0];
				n168ActRegUseNom = T001N11_n168ActRegUseNom[0];
				A165ActPAvan = T001N11_A165ActPAvan[0];
				AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
				n165ActPAvan = T001N11_n165ActPAvan[0];
				A224CActFchRepr = T001N11_A224CActFchRepr[0];
				n224CActFchRepr = T001N11_n224CActFchRepr[0];
				A1CActCod = T001N11_A1CActCod[0];
				AssignAttri("", false, "A1CActCod", A1CActCod);
				A37ActUseCod = T001N11_A37ActUseCod[0];
				A34ActRegUseCod = T001N11_A34ActRegUseCod[0];
				A35TrabCod_ST = T001N11_A35TrabCod_ST[0];
				AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
				A36TActCod_ST = T001N11_A36TActCod_ST[0];
				AssignAttri("", false, "A36TActCod_ST", A36TActCod_ST);
				n36TActCod_ST = T001N11_n36TActCod_ST[0];
				A6ActSupUseCod = T001N11_A6ActSupUseCod[0];
				A3TTraCod = T001N11_A3TTraCod[0];
				n3TTraCod = T001N11_n3TTraCod[0];
				A4TrabCod = T001N11_A4TrabCod[0];
				AssignAttri("", false, "A4TrabCod", A4TrabCod);
				n4TrabCod = T001N11_n4TrabCod[0];
				// Snapshots every loaded value, the joined ones included, into the Z fields.
				ZM1N56( -38) ;
			}
			// The cursor is closed and the derived fields are recomputed whether or not a row was
			// found.
			pr_default.close(9);
			OnLoadActions1N56( ) ;
		}

		/// <summary>
		/// Recomputes every derived or joined display value from the current A fields and also
		/// builds the prompt link. Load1N56 calls it after each read.
		/// </summary>
		protected void OnLoadActions1N56( )
		{
			AV31Pgmdesc = "Actividad realizada";
			AssignAttri("", false, "AV31Pgmdesc", AV31Pgmdesc);
			AV30Pgmname = "TrnActividad";
			AssignAttri("", false, "AV30Pgmname", AV30Pgmname);
			// The task combo is refilled here as well, so it matches the loaded activity date.
			GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			A225CActFechaProg = "Desde " + StringUtil.Trim( context.localUtil.DToC( A221CActFchIni, 2, "/")) + " hasta " + StringUtil.Trim( context.localUtil.DToC( A219CActFchFin, 2, "/"));
			AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
			if ( (DateTime.MinValue==A224CActFchRepr) )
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
			// These derivations match the ones in standaloneModal, but here they use the values
			// read by Load1N56 instead of fresh lookups.
			A657TTraCodDes = StringUtil.Trim( A3TTraCod) + " - " + StringUtil.Trim( A658TTraDes);
			AssignAttri("", false, "A657TTraCodDes", A657TTraCodDes);
			A650TrabCodDes = StringUtil.Trim( A4TrabCod) + " - " + StringUtil.Trim( A651TrabDes);
			AssignAttri("", false, "A650TrabCodDes", A650TrabCodDes);
			if ( IsIns( )  )
			{
				// Only on insert is the stored copy TrabCod_ST overwritten from the task's work
				// code.
				A35TrabCod_ST = A4TrabCod;
				AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
			}
			AV8TrabCod_ST = A4TrabCod;
			AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
			GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
			A214CActCodDes = A1CActCod + " - " + A215CActDes;
			AssignAttri("", false, "A214CActCodDes", A214CActCodDes);
			// Var_Hora_Ini is reset to 07:00 here in every mode, not only in INS.
			AV24Var_Hora_Ini = DateTimeUtil.ResetDate(context.localUtil.YMDHMSToT( (short)(DateTimeUtil.Year( A38ActFch)), (short)(DateTimeUtil.Month( A38ActFch)), (short)(DateTimeUtil.Day( A38ActFch)), 7, 0, 0));
			AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "));
			A183ActUseNomC = StringUtil.Trim( A37ActUseCod) + " - " + StringUtil.Trim( A182ActUseNom) + " " + StringUtil.Trim( A181ActUseApePat) + " " + StringUtil.Trim( A180ActUseApeMat);
			AssignAttri("", false, "A183ActUseNomC", A183ActUseNomC);
			A169ActRegUseNomC = StringUtil.Trim( A34ActRegUseCod) + " - " + StringUtil.Trim( A168ActRegUseNom) + " " + StringUtil.Trim( A167ActRegUseApePat) + " " + StringUtil.Trim( A166ActRegUseApeMat);
			AssignAttri("", false, "A169ActRegUseNomC", A169ActRegUseNomC);
			// In DSP mode the link is empty, so Draw leaves it out. Otherwise it is a script that
			// opens gx00e1.aspx with A35TrabCod_ST, its single quotes escaped and the value
			// encoded, and sends the choice to the TACTCOD_ST control.
			imgprompt_36_Link = (StringUtil.StrCmp(Gx_mode, "DSP") == 0 ? "" : "javascript:gx.popup.openPrompt('"+"gx00e1.aspx"+"',["+"'"+GXUtil.ValueEncode( StringUtil.StringReplace( StringUtil.RTrim( A35TrabCod_ST), "'", "\\'"))+"'"+",{Ctrl:gx.dom.el('"+"TACTCOD_ST"+"'), id:'"+"TACTCOD_ST"+"'"+",IOType:'out'}"+"],null,'', false,false);");
		}

	}
}

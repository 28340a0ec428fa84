/*
 * Handles the request cycle of a data-entry web form for activity records. standaloneStartup runs
 * server startup, button disabling, enableDisable and Process, in that order. On a POST,
 * standaloneStartupServer reads the saved and current field values from the form and checks the
 * numeric and time inputs. It then verifies a hash over the protected hidden values before Process
 * dispatches the named user event. On other requests it loads the record for the current mode.
 * Every step shares Gx_mode, AnyError, IsConfirmed and the A-, Z- and n-prefixed fields, and the
 * E-routines update progress and write audit entries.
 */
using GeneXus.Configuration;
using GeneXus.Data.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
namespace GeneXus.Programs
{
	public partial class trnactividad : GXDataArea
	{
		protected void UserMain( )
		{
			standaloneStartup( ) ;
		}

		/// <summary>
		/// Full-AJAX entry point: the environment and transaction are initialised before UserMain
		/// runs the startup chain. The form is drawn, and only then are the closing hidden fields
		/// sent.
		/// </summary>
		protected void UserMainFullajax( )
		{
			INITENV();
			INITTRN();
			UserMain();
			Draw();
			SendCloseFormHiddens();
		}

		/// <summary>
		/// Order matters: startup loads values and mode first, so disable_std_buttons and
		/// enableDisable act on the final mode before Process handles the posted event.
		/// </summary>
		protected void standaloneStartup( )
		{
			standaloneStartupServer( ) ;
			disable_std_buttons( ) ;
			enableDisable( ) ;
			Process();
		}

		protected void standaloneStartupServer( )
		{
			// E111N2 runs while wbGlbDoneStart is 0, and the flag is set to 1 before the default
			// properties are assigned.
			context.wbGlbDoneStart = 0;
			E111N2 ();
			context.wbGlbDoneStart = 1;
			assign_properties_default( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
				{
					/* Read saved values. */
					Z33ActNro = (int)(context.localUtil.CToN( cgiGet( "Z33ActNro"), ".", ","));
					Z38ActFch = context.localUtil.CToD( cgiGet( "Z38ActFch"), 0);
					Z163ActEventId = cgiGet( "Z163ActEventId");
					n163ActEventId = String.IsNullOrEmpty(StringUtil.RTrim( A163ActEventId));
					Z164ActFchReg = context.localUtil.CToT( cgiGet( "Z164ActFchReg"), 0);
					Z162ActDes = cgiGet( "Z162ActDes");
					Z39ActHorIni = DateTimeUtil.ResetDate(context.localUtil.CToT( cgiGet( "Z39ActHorIni"), 0));
					Z40ActHorFin = DateTimeUtil.ResetDate(context.localUtil.CToT( cgiGet( "Z40ActHorFin"), 0));
					Z165ActPAvan = (short)(context.localUtil.CToN( cgiGet( "Z165ActPAvan"), ".", ","));
					n165ActPAvan = (A165ActPAvan==0);
					Z1CActCod = cgiGet( "Z1CActCod");
					Z37ActUseCod = cgiGet( "Z37ActUseCod");
					Z34ActRegUseCod = cgiGet( "Z34ActRegUseCod");
					Z35TrabCod_ST = cgiGet( "Z35TrabCod_ST");
					Z36TActCod_ST = cgiGet( "Z36TActCod_ST");
					n36TActCod_ST = String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST));
					A163ActEventId = cgiGet( "Z163ActEventId");
					n163ActEventId = false;
					n163ActEventId = String.IsNullOrEmpty(StringUtil.RTrim( A163ActEventId));
					A164ActFchReg = context.localUtil.CToT( cgiGet( "Z164ActFchReg"), 0);
					A37ActUseCod = cgiGet( "Z37ActUseCod");
					A34ActRegUseCod = cgiGet( "Z34ActRegUseCod");
					IsConfirmed = (short)(context.localUtil.CToN( cgiGet( "IsConfirmed"), ".", ","));
					IsModified = (short)(context.localUtil.CToN( cgiGet( "IsModified"), ".", ","));
					Gx_mode = cgiGet( "Mode");
					A37ActUseCod = cgiGet( "ACTUSECOD");
					A182ActUseNom = cgiGet( "ACTUSENOM");
					n182ActUseNom = false;
					A181ActUseApePat = cgiGet( "ACTUSEAPEPAT");
					n181ActUseApePat = false;
					A180ActUseApeMat = cgiGet( "ACTUSEAPEMAT");
					n180ActUseApeMat = false;
					A215CActDes = cgiGet( "CACTDES");
					n215CActDes = false;
					A214CActCodDes = cgiGet( "CACTCODDES");
					A224CActFchRepr = context.localUtil.CToD( cgiGet( "CACTFCHREPR"), 0);
					n224CActFchRepr = false;
					A223CActFchLim = context.localUtil.CToD( cgiGet( "CACTFCHLIM"), 0);
					A650TrabCodDes = cgiGet( "TRABCODDES");
					A3TTraCod = cgiGet( "TTRACOD");
					A657TTraCodDes = cgiGet( "TTRACODDES");
					A34ActRegUseCod = cgiGet( "ACTREGUSECOD");
					A168ActRegUseNom = cgiGet( "ACTREGUSENOM");
					n168ActRegUseNom = false;
					A167ActRegUseApePat = cgiGet( "ACTREGUSEAPEPAT");
					n167ActRegUseApePat = false;
					A166ActRegUseApeMat = cgiGet( "ACTREGUSEAPEMAT");
					n166ActRegUseApeMat = false;
					A169ActRegUseNomC = cgiGet( "ACTREGUSENOMC");
					AV16ActEventId = cgiGet( "vACTEVENTID");
					A33ActNro = (int)(context.localUtil.CToN( cgiGet( "ACTNRO"), ".", ","));
					AV14FchDesde = context.localUtil.CToT( cgiGet( "vFCHDESDE"), 0);
					A163ActEventId = cgiGet( "ACTEVENTID");
					n163ActEventId = String.IsNullOrEmpty(StringUtil.RTrim( A163ActEventId));
					Gx_BScreen = (short)(context.localUtil.CToN( cgiGet( "vGXBSCREEN"), ".", ","));
					AV13FchHasta = context.localUtil.CToT( cgiGet( "vFCHHASTA"), 0);
					A164ActFchReg = context.localUtil.CToT( cgiGet( "ACTFCHREG"), 0);
					AV18ResUseCod = cgiGet( "vRESUSECOD");
					AV17MsgError = cgiGet( "vMSGERROR");
					A6ActSupUseCod = cgiGet( "ACTSUPUSECOD");
					A652TrabDes_ST = cgiGet( "TRABDES_ST");
					A578TActDes_ST = cgiGet( "TACTDES_ST");
					AV31Pgmdesc = cgiGet( "vPGMDESC");
					AV30Pgmname = cgiGet( "vPGMNAME");
					AV19mode2 = cgiGet( edtavMode2_Internalname);
					// AssignAttri pushes each value read back to the client so the page state
					// matches what the server now holds.
					AssignAttri("", false, "AV19mode2", AV19mode2);
					// ResetDate drops the date part, so only the time of day is kept for the hour
					// fields.
					AV24Var_Hora_Ini = DateTimeUtil.ResetDate(context.localUtil.CToT( cgiGet( edtavVar_hora_ini_Internalname)));
					AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "));
					AV20CodError = (int)(context.localUtil.CToN( cgiGet( edtavCoderror_Internalname), ".", ","));
					AssignAttri("", false, "AV20CodError", StringUtil.LTrimStr( AV20CodError, 8, 0));
					A183ActUseNomC = cgiGet( edtActUseNomC_Internalname);
					AssignAttri("", false, "A183ActUseNomC", A183ActUseNomC);
					dynCActCod.CurrentValue = cgiGet( dynCActCod_Internalname);
					A1CActCod = cgiGet( dynCActCod_Internalname);
					AssignAttri("", false, "A1CActCod", A1CActCod);
					A225CActFechaProg = cgiGet( edtCActFechaProg_Internalname);
					AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
					// Progress must parse to a number from 0 to 999. For example "1200" adds
					// GXM_badnum, sets AnyError, focuses the field and stores 0, while "45" is
					// stored as 45.
					if ( ( context.localUtil.CToN( cgiGet( edtActPAvan_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtActPAvan_Internalname), ".", ",") > Convert.ToDecimal( 999 )) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "ACTPAVAN");
						AnyError = 1;
						GX_FocusControl = edtActPAvan_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						wbErr = true;
						A165ActPAvan = 0;
						n165ActPAvan = false;
						AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
					}
					else
					{
						A165ActPAvan = (short)(context.localUtil.CToN( cgiGet( edtActPAvan_Internalname), ".", ","));
						n165ActPAvan = false;
						AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
					}
					// The null flag follows the value, so a progress of 0 is treated as null
					// whether it was typed or came from a rejected input.
					n165ActPAvan = (A165ActPAvan==0);
					A221CActFchIni = context.localUtil.CToD( cgiGet( edtCActFchIni_Internalname), 2);
					n221CActFchIni = false;
					AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
					A219CActFchFin = context.localUtil.CToD( cgiGet( edtCActFchFin_Internalname), 2);
					n219CActFchFin = false;
					AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
					A4TrabCod = cgiGet( edtTrabCod_Internalname);
					n4TrabCod = false;
					AssignAttri("", false, "A4TrabCod", A4TrabCod);
					A651TrabDes = StringUtil.Upper( cgiGet( edtTrabDes_Internalname));
					AssignAttri("", false, "A651TrabDes", A651TrabDes);
					AV8TrabCod_ST = cgiGet( edtavTrabcod_st_Internalname);
					AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
					A35TrabCod_ST = cgiGet( edtTrabCod_ST_Internalname);
					AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
					A658TTraDes = cgiGet( edtTTraDes_Internalname);
					AssignAttri("", false, "A658TTraDes", A658TTraDes);
					dynTActCod_ST.CurrentValue = cgiGet( dynTActCod_ST_Internalname);
					A36TActCod_ST = cgiGet( dynTActCod_ST_Internalname);
					n36TActCod_ST = false;
					AssignAttri("", false, "A36TActCod_ST", A36TActCod_ST);
					n36TActCod_ST = String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST));
					A38ActFch = context.localUtil.CToD( cgiGet( edtActFch_Internalname), 2);
					AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
					// VCDate returns 0 when the text is not a valid time. The field then gets a
					// GXM_badtime message naming it and is reset to DateTime.MinValue.
					if ( context.localUtil.VCDate( cgiGet( edtActHorIni_Internalname), 2) == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_badtime", new   object[]  {"Hora de Inicio de Actividad"}), 1, "ACTHORINI");
						AnyError = 1;
						GX_FocusControl = edtActHorIni_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						wbErr = true;
						A39ActHorIni = DateTime.MinValue;
						AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
					}
					else
					{
						A39ActHorIni = DateTimeUtil.ResetDate(context.localUtil.CToT( cgiGet( edtActHorIni_Internalname)));
						AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
					}
					if ( context.localUtil.VCDate( cgiGet( edtActHorFin_Internalname), 2) == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_badtime", new   object[]  {"Hora Fin de Actividad"}), 1, "ACTHORFIN");
						AnyError = 1;
						GX_FocusControl = edtActHorFin_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						wbErr = true;
						A40ActHorFin = DateTime.MinValue;
						AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
					}
					else
					{
						A40ActHorFin = DateTimeUtil.ResetDate(context.localUtil.CToT( cgiGet( edtActHorFin_Internalname)));
						AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
					}
					A162ActDes = cgiGet( edtActDes_Internalname);
					AssignAttri("", false, "A162ActDes", A162ActDes);
					/* Read hidden variables. */
					GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ) );
					// The property string is rebuilt from the values just read, starting with a
					// fixed salt entry. Each entry is formatted as on the client, for example
					// ActNro with "ZZZZZZZ9" and ActFch with "99/99/9999", so that the same values
					// give the same string.
					forbiddenHiddens = new GXProperties();
					forbiddenHiddens.Add("hshsalt", "hshTrnActividad");
					forbiddenHiddens.Add("Gx_mode", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")));
					forbiddenHiddens.Add("ActNro", context.localUtil.Format( A33ActNro, "ZZZZZZZ9"));
					// ActFch is read again from its control right before it is hashed, so the
					// hashed text is the date currently in the form.
					A38ActFch = context.localUtil.CToD( cgiGet( edtActFch_Internalname), 2);
					AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
					forbiddenHiddens.Add("ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
					forbiddenHiddens.Add("ActEventId", StringUtil.RTrim( context.localUtil.Format( A163ActEventId, "")));
					forbiddenHiddens.Add("ActFchReg", context.localUtil.Format( A164ActFchReg, "99/99/9999 99:99:99"));
					forbiddenHiddens.Add("ActUseCod", StringUtil.RTrim( context.localUtil.Format( A37ActUseCod, "")));
					forbiddenHiddens.Add("ActRegUseCod", StringUtil.RTrim( context.localUtil.Format( A34ActRegUseCod, "")));
					hsh = cgiGet( "hsh");
					// If the posted "hsh" does not match, the failure is logged and a 403 page is
					// written. AnyError is set and the method returns before standaloneNotModal,
					// so no event in this request sees the record as valid.
					if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
					{
						GXUtil.WriteLog("trnactividad:[ SecurityCheckFailed value for]"+forbiddenHiddens.ToJSonString());
						GxWebError = 1;
						context.HttpContext.Response.StatusCode = 403;
						context.WriteHtmlText( "<title>403 Forbidden</title>") ;
						context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
						context.WriteHtmlText( "<p /><hr />") ;
						GXUtil.WriteLog("send_http_error_code " + 403.ToString());
						AnyError = 1;
						return  ;
					}
					standaloneNotModal( ) ;
				}
				else
				{
					standaloneNotModal( ) ;
					// In "viewer" mode the key is taken from the next URL parameter and the mode
					// is forced to display. The record is then fetched with getEqualNoModal.
					if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") == 0 )
					{
						Gx_mode = "DSP";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						A33ActNro = (int)(NumberUtil.Val( GetNextPar( ), "."));
						AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
						getEqualNoModal( ) ;
						// Outside insert mode the record number is replaced by the out value of
						// pract_retornar_id, which is given AV16ActEventId.
						if ( ! ( IsIns() ) )
						{
							GXt_int1 = A33ActNro;
							new pract_retornar_id(context ).execute(  AV16ActEventId, out  GXt_int1) ;
							AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
							A33ActNro = GXt_int1;
							AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
						}
						/* Using cursor T001N6 */
						pr_default.execute(3, new Object[] {A37ActUseCod});
						pr_default.close(3);
						/* Using cursor T001N7 */
						pr_default.execute(4, new Object[] {A34ActRegUseCod});
						pr_default.close(4);
						/* Using cursor T001N8 */
						pr_default.execute(5, new Object[] {A35TrabCod_ST});
						pr_default.close(5);
						Gx_mode = "DSP";
						AssignAttri("", false, "Gx_mode", Gx_mode);
						disable_std_buttons( ) ;
						standaloneModal( ) ;
					}
					else
					{
						// In display mode the mode is switched to UPD while the same key and
						// cursor steps run, then restored from sMode56.
						if ( IsDsp() )
						{
							sMode56 = Gx_mode;
							Gx_mode = "UPD";
							AssignAttri("", false, "Gx_mode", Gx_mode);
							if ( ! ( IsIns() ) )
							{
								GXt_int1 = A33ActNro;
								new pract_retornar_id(context ).execute(  AV16ActEventId, out  GXt_int1) ;
								AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
								A33ActNro = GXt_int1;
								AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
							}
							/* Using cursor T001N6 */
							pr_default.execute(3, new Object[] {A37ActUseCod});
							pr_default.close(3);
							/* Using cursor T001N7 */
							pr_default.execute(4, new Object[] {A34ActRegUseCod});
							pr_default.close(4);
							/* Using cursor T001N8 */
							pr_default.execute(5, new Object[] {A35TrabCod_ST});
							pr_default.close(5);
							Gx_mode = sMode56;
							AssignAttri("", false, "Gx_mode", Gx_mode);
						}
						standaloneModal( ) ;
						// For any mode but insert the record is read by primary key. A missing
						// record adds GXM_noinsert. A found record in delete mode is confirmed at
						// once and, if that passes, focus moves to the enter button.
						if ( ! ( IsIns() ) )
						{
							getByPrimaryKey( ) ;
							if ( RcdFound56 == 1 )
							{
								if ( IsDlt() )
								{
									/* Confirm record */
									CONFIRM_1N0( ) ;
									if ( AnyError == 0 )
									{
										GX_FocusControl = bttBtn_enter_Internalname;
										AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
									}
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noinsert", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the user event posted in _EventName. The first character is the event type; "M"
		/// events are skipped here. For "E" the rest must end with ".", which is cut off: "ESTART."
		/// gives type "E", then "START." and finally "START", which runs E111N2.
		/// </summary>
		protected void Process( )
		{
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read Designer variables. */
				sEvt = cgiGet( "_EventName");
				EvtGridId = cgiGet( "_EventGridId");
				EvtRowId = cgiGet( "_EventRowId");
				if ( StringUtil.Len( sEvt) > 0 )
				{
					sEvtType = StringUtil.Left( sEvt, 1);
					sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
					if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
					{
						if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
						{
							sEvtType = StringUtil.Right( sEvt, 1);
							if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
							{
								sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
								if ( StringUtil.StrCmp(sEvt, "START") == 0 )
								{
									context.wbHandled = 1;
									dynload_actions( ) ;
									E111N2 ();
								}
								else if ( StringUtil.StrCmp(sEvt, "CACTCOD.CLICK") == 0 )
								{
									context.wbHandled = 1;
									dynload_actions( ) ;
									E121N2 ();
								}
								else if ( StringUtil.StrCmp(sEvt, "AFTER TRN") == 0 )
								{
									context.wbHandled = 1;
									dynload_actions( ) ;
									E131N2 ();
								}
								else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
								{
									context.wbHandled = 1;
									// Enter is ignored in display mode, so a posted ENTER cannot
									// save a record that is only being viewed.
									if ( ! IsDsp() )
									{
										/* Execute user event: Enter */
										btn_enter( ) ;
									}
								}
							}
						}
						// Every posted event that is not of type "M" is marked handled, even when
						// no branch above matched its name.
						context.wbHandled = 1;
					}
				}
			}
		}

		/// <summary>
		/// Only acts after a finished transaction, when trnEnded is 1. It runs the
		/// after-transaction routine, clears the flag and re-applies the mode rules. In insert mode
		/// it also blanks all fields and re-applies the rules so the form is ready for the next new
		/// record.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E131N2 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if (IsIns( ))
				{
					/* Clear variables for new insertion. */
					InitAll1N56( ) ;
					standaloneNotModal( ) ;
					standaloneModal( ) ;
				}
			}
		}

		public override string ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return  null ;
		}

		/// <summary>
		/// Display mode hides the enter button. Display and delete both lock the record attributes.
		/// The Enabled state of the four variable fields is then always sent to the client.
		/// </summary>
		protected void disable_std_buttons( )
		{
			if ( IsDsp() || IsDlt() )
			{
				if ( IsDsp() )
				{
					bttBtn_enter_Visible = 0;
					AssignProp("", false, bttBtn_enter_Internalname, "Visible", StringUtil.LTrimStr( bttBtn_enter_Visible, 5, 0), true);
				}
				DisableAttributes1N56( ) ;
			}
			/*  Sending validation outputs */
			AssignProp("", false, edtavMode2_Internalname, "Enabled", StringUtil.LTrimStr( edtavMode2_Enabled, 5, 0), true);
			AssignProp("", false, edtavVar_hora_ini_Internalname, "Enabled", StringUtil.LTrimStr( edtavVar_hora_ini_Enabled, 5, 0), true);
			AssignProp("", false, edtavCoderror_Internalname, "Enabled", StringUtil.LTrimStr( edtavCoderror_Enabled, 5, 0), true);
			AssignProp("", false, edtavTrabcod_st_Internalname, "Enabled", StringUtil.LTrimStr( edtavTrabcod_st_Enabled, 5, 0), true);
		}

		/// <summary>
		/// Messages are added only when the record is confirmed and no error is pending. Delete
		/// asks for delete confirmation; every other mode gets the generic must-confirm text.
		/// </summary>
		protected void set_caption( )
		{
			if ( ( IsConfirmed == 1 ) && ( AnyError == 0 ) )
			{
				if ( IsDlt() )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_confdelete", ""), 0, "", true);
				}
				else
				{
					GX_msglist.addItem(context.GetMessage( "GXM_mustconfirm", ""), 0, "", true);
				}
			}
		}

		/// <summary>
		/// BeforeValidate1N56 runs first. Delete mode then checks delete controls, and the other
		/// modes check the extended table and close its cursors. IsConfirmed becomes 1 only if none
		/// of these set AnyError.
		/// </summary>
		protected void CONFIRM_1N0( )
		{
			BeforeValidate1N56( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt() )
				{
					OnDeleteControls1N56( ) ;
				}
				else
				{
					CheckExtendedTable1N56( ) ;
					CloseExtendedTableCursors1N56( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
				AssignAttri("", false, "IsConfirmed", StringUtil.LTrimStr( IsConfirmed, 4, 0));
			}
		}

		protected void ResetCaption1N0( )
		{
		}

		/// <summary>
		/// Start routine: hides helper and description fields, copies the mode into AV19mode2 and
		/// reads the user code from the web session. On a GET it also writes an audit entry for
		/// entering the screen.
		/// </summary>
		protected void E111N2( )
		{
			/* Start Routine */
			edtavVar_hora_ini_Visible = 0;
			AssignProp("", false, edtavVar_hora_ini_Internalname, "Visible", StringUtil.LTrimStr( edtavVar_hora_ini_Visible, 5, 0), true);
			AV19mode2 = Gx_mode;
			AssignAttri("", false, "AV19mode2", AV19mode2);
			edtavMode2_Visible = 0;
			AssignProp("", false, edtavMode2_Internalname, "Visible", StringUtil.LTrimStr( edtavMode2_Visible, 5, 0), true);
			AV18ResUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			AssignAttri("", false, "AV18ResUseCod", AV18ResUseCod);
			edtCActFchIni_Visible = 0;
			AssignProp("", false, edtCActFchIni_Internalname, "Visible", StringUtil.LTrimStr( edtCActFchIni_Visible, 5, 0), true);
			edtCActFchFin_Visible = 0;
			AssignProp("", false, edtCActFchFin_Internalname, "Visible", StringUtil.LTrimStr( edtCActFchFin_Visible, 5, 0), true);
			edtTTraDes_Visible = 0;
			AssignProp("", false, edtTTraDes_Internalname, "Visible", StringUtil.LTrimStr( edtTTraDes_Visible, 5, 0), true);
			edtTrabDes_Visible = 0;
			AssignProp("", false, edtTrabDes_Internalname, "Visible", StringUtil.LTrimStr( edtTrabDes_Visible, 5, 0), true);
			edtActUseNomC_Visible = 0;
			AssignProp("", false, edtActUseNomC_Internalname, "Visible", StringUtil.LTrimStr( edtActUseNomC_Visible, 5, 0), true);
			edtavCoderror_Visible = 0;
			AssignProp("", false, edtavCoderror_Internalname, "Visible", StringUtil.LTrimStr( edtavCoderror_Visible, 5, 0), true);
			// Delete mode relabels the enter button so the action reads as a confirmation.
			if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
			{
				bttBtn_enter_Caption = "Confirmar";
				AssignProp("", false, bttBtn_enter_Internalname, "Caption", bttBtn_enter_Caption, true);
			}
			if ( StringUtil.StrCmp(AV25HTTPREQUEST.Method, "GET") == 0 )
			{
				AV26AActDes = "Se ha ingresado a la transación de registro de actividades";
				AssignAttri("", false, "AV26AActDes", AV26AActDes);
				AV27AActUsu = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
				AssignAttri("", false, "AV27AActUsu", AV27AActUsu);
				AV28AActUsuNom = AV15WEBSESSION.Get("SES_NOMBRE_USUARIO");
				AssignAttri("", false, "AV28AActUsuNom", AV28AActUsuNom);
				new pract_guardar_auditoria(context ).executeSubmit(  AV27AActUsu,  AV28AActUsuNom,  AV30Pgmname,  AV31Pgmdesc,  AV26AActDes) ;
			}
			// The label caption is reset, then the output of three procedures is appended: one for
			// the date control and one for each hour control. Without the reset, repeated runs of
			// the start routine would keep appending to the caption.
			lblTexthtml3_Caption = "";
			AssignProp("", false, lblTexthtml3_Internalname, "Caption", lblTexthtml3_Caption, true);
			GXt_char2 = "";
			new prc_get_formt_fecha(context).execute(  edtActFch_Internalname, out  GXt_char2) ;
			lblTexthtml3_Caption += GXt_char2;
			AssignProp("", false, lblTexthtml3_Internalname, "Caption", lblTexthtml3_Caption, true);
			GXt_char2 = "";
			new prc_get_formt_hora(context).execute(  edtActHorIni_Internalname, out  GXt_char2) ;
			lblTexthtml3_Caption += GXt_char2;
			AssignProp("", false, lblTexthtml3_Internalname, "Caption", lblTexthtml3_Caption, true);
			GXt_char2 = "";
			new prc_get_formt_hora(context).execute(  edtActHorFin_Internalname, out  GXt_char2) ;
			lblTexthtml3_Caption += GXt_char2;
			AssignProp("", false, lblTexthtml3_Internalname, "Caption", lblTexthtml3_Caption, true);
		}

		/// <summary>
		/// Click on the activity code: the progress field is filled from pract_consultar_avance
		/// using the activity code and the user code. A result of 0 marks it null.
		/// </summary>
		protected void E121N2( )
		{
			/* Cactcod_Click Routine */
			new pract_consultar_avance(context ).execute(  A1CActCod,  A37ActUseCod, out  A165ActPAvan) ;
			AssignAttri("", false, "A1CActCod", A1CActCod);
			AssignAttri("", false, "A37ActUseCod", A37ActUseCod);
			AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
			n165ActPAvan = (A165ActPAvan==0);
		}

		/// <summary>
		/// After-transaction routine. Insert and update each call pract_actualiza_estado_tarea and
		/// write an audit entry whose text includes the activity description.
		/// </summary>
		protected void E131N2( )
		{
			/* After Trn Routine */
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				new pract_actualiza_estado_tarea(context ).execute(  A1CActCod) ;
				AssignAttri("", false, "A1CActCod", A1CActCod);
				AV26AActDes = "Se ha ingresado la actividad " + A162ActDes;
				AssignAttri("", false, "AV26AActDes", AV26AActDes);
				AV27AActUsu = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
				AssignAttri("", false, "AV27AActUsu", AV27AActUsu);
				AV28AActUsuNom = AV15WEBSESSION.Get("SES_NOMBRE_USUARIO");
				AssignAttri("", false, "AV28AActUsuNom", AV28AActUsuNom);
				new pract_guardar_auditoria(context ).executeSubmit(  AV27AActUsu,  AV28AActUsuNom,  AV30Pgmname,  AV31Pgmdesc,  AV26AActDes) ;
			}
			else if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				new pract_actualiza_estado_tarea(context ).execute(  A1CActCod) ;
				AssignAttri("", false, "A1CActCod", A1CActCod);
				AV26AActDes = "Se ha actualizado la actividad " + A162ActDes;
				AssignAttri("", false, "AV26AActDes", AV26AActDes);
				AV27AActUsu = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
				AssignAttri("", false, "AV27AActUsu", AV27AActUsu);
				AV28AActUsuNom = AV15WEBSESSION.Get("SES_NOMBRE_USUARIO");
				AssignAttri("", false, "AV28AActUsuNom", AV28AActUsuNom);
				new pract_guardar_auditoria(context ).executeSubmit(  AV27AActUsu,  AV28AActUsuNom,  AV30Pgmname,  AV31Pgmdesc,  AV26AActDes) ;
			}
			// This progress update sits outside the mode checks, so it runs for every mode that
			// reaches this routine, delete included.
			new pract_actualizar_avance(context ).execute(  A1CActCod,  A37ActUseCod,  A165ActPAvan) ;
			AssignAttri("", false, "A1CActCod", A1CActCod);
			AssignAttri("", false, "A37ActUseCod", A37ActUseCod);
			AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
		}

	}
}

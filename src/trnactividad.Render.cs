/*
 * Renders the activity transaction page and supplies its page-level settings. RenderHtmlOpenForm
 * writes the head, the body tag and the opening form tag, RenderHtmlContent wraps Draw in a body
 * div, and RenderHtmlCloseForm writes the hidden fields, state and scripts before closing the
 * form. Between the opening and closing calls, the hidden fields carry the Z-prefixed attribute
 * copies, the parameter variables and a session-keyed hash back on the next post. InitAll1N56 and
 * InitializeNonKey1N56 reset the record's attributes to defaults and push each one to the client.
 * initialize_properties and init_default_properties set the control ids and the default enabled
 * and visible flags, and GXDLATACTCOD_ST1N56 answers a combo request with a JSON list.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.WebControls;
using GeneXus.Encryption;
using System;
using System.Xml.XPath;
namespace GeneXus.Programs
{
	public partial class trnactividad : GXDataArea
	{
		/// <summary>
		/// In an SPA request, output is switched on only around the title, and again around the
		/// calendar scripts and header HTML, so the other head content is written only on full page
		/// loads. The form action carries four comma-separated parameters: mode, event id,
		/// from-date and to-date, in the same order GetSelfLink builds them.
		/// </summary>
		public override void RenderHtmlOpenForm( )
		{
			if ( this.context.isSpaRequest( ) )
			{
				enableOutput();
			}
			context.WriteHtmlText( "<title>") ;
			context.SendWebValue( Form.Caption) ;
			context.WriteHtmlTextNl( "</title>") ;
			if ( this.context.isSpaRequest( ) )
			{
				disableOutput();
			}
			// The BASE element is written only when sDynURL is not empty; otherwise relative URLs
			// resolve against the page's own address.
			if ( StringUtil.Len( sDynURL) > 0 )
			{
				context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
			}
			define_styles( ) ;
			MasterPageObj.master_styles();
			// json2.js is added only for browser types 1 or 5 whose version string is exactly
			// "7.0"; any other version string, such as "7.1", skips it.
			if ( ( context.GetBrowserType( ) == 1 ) || ( context.GetBrowserType( ) == 5 ) )
			{
				if ( StringUtil.StrCmp(context.GetBrowserVersion( ), "7.0") == 0 )
				{
					context.AddJavascriptSource("json2.js", "?"+context.GetBuildNumber( 139369), false, true);
				}
			}
			// These three scripts are added while SPA output is still switched off, so an SPA
			// request does not write them here.
			context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("gxcfg.js", "?20208610352058", false, true);
			if ( this.context.isSpaRequest( ) )
			{
				enableOutput();
			}
			context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.WriteHtmlText( Form.Headerrawhtml) ;
			context.CloseHtmlHeader( );
			if ( this.context.isSpaRequest( ) )
			{
				disableOutput();
			}
			FormProcess = " data-HasEnter=\"true\" data-Skiponenter=\"false\"";
			context.WriteHtmlText( "<body ") ;
			// The body style starts from the form's background and text colours and then sets
			// opacity 0, so the body is written fully transparent.
			bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
			bodyStyle += "-moz-opacity:0;opacity:0;";
			// A background image is appended only when Form.Background still has content after its
			// trailing spaces are trimmed.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
			{
				bodyStyle += " background-image:url(" + context.convertURL( Form.Background) + ")";
			}
			context.WriteHtmlText( " "+"class=\"form-horizontal Form\""+" style='"+""+bodyStyle+"'") ;
			context.WriteHtmlText( FormProcess+">") ;
			context.skipLines(1);
			// Each parameter is URL-encoded separately before the values are joined with commas.
			// Mode and event id are right-trimmed first, so a mode padded as "INS " is sent as
			// "INS". Both dates go through FormatDateTimeParm.
			context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  "+"class=\"form-horizontal Form\""+" data-gx-class=\"form-horizontal Form\" novalidate action=\"" + formatLink("trnactividad.aspx")+ "?" + UrlEncode(StringUtil.RTrim(Gx_mode)) + "," + UrlEncode(StringUtil.RTrim(AV16ActEventId)) + "," + UrlEncode(DateTimeUtil.FormatDateTimeParm(AV14FchDesde)) + "," + UrlEncode(DateTimeUtil.FormatDateTimeParm(AV13FchHasta)) + "\">") ;
			GxWebStd.gx_hidden_field( context, "_EventName", "");
			GxWebStd.gx_hidden_field( context, "_EventGridId", "");
			GxWebStd.gx_hidden_field( context, "_EventRowId", "");
			context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
			AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
			// Saves whether JS output was on before an SPA request switches it off.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
		}

		/// <summary>
		/// Builds the integrity hash over the key and read-only values: a salt entry, mode, ActNro,
		/// ActFch, event id, registration timestamp and both user codes. Each value is formatted
		/// with a fixed picture, so equal values always give the same text. The hashing key is the
		/// GX_SESSION_ID cookie decrypted with the server key, which ties the "hsh" field to the
		/// session. Adding, removing or reformatting an entry changes the hashed string.
		/// </summary>
		protected void send_integrity_footer_hashes( )
		{
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			forbiddenHiddens = new GXProperties();
			forbiddenHiddens.Add("hshsalt", "hshTrnActividad");
			forbiddenHiddens.Add("Gx_mode", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")));
			forbiddenHiddens.Add("ActNro", context.localUtil.Format( A33ActNro, "ZZZZZZZ9"));
			forbiddenHiddens.Add("ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
			forbiddenHiddens.Add("ActEventId", StringUtil.RTrim( context.localUtil.Format( A163ActEventId, "")));
			forbiddenHiddens.Add("ActFchReg", context.localUtil.Format( A164ActFchReg, "99/99/9999 99:99:99"));
			forbiddenHiddens.Add("ActUseCod", StringUtil.RTrim( context.localUtil.Format( A37ActUseCod, "")));
			forbiddenHiddens.Add("ActRegUseCod", StringUtil.RTrim( context.localUtil.Format( A34ActRegUseCod, "")));
			GxWebStd.gx_hidden_field( context, "hsh", GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
			// Writes the full set of hashed values, as JSON, to the log.
			GXUtil.WriteLog("trnactividad:[ SendSecurityCheck value for]"+forbiddenHiddens.ToJSonString());
		}

		/// <summary>
		/// The hash is written first, then the Z-prefixed copies of each stored attribute, then the
		/// mode, parameter variables and display values, so all of them return with the next post.
		/// Numbers use NToC with a fixed length and zero decimals, then LTrim, so ActNro 42 is sent
		/// as "42". Timestamps use TToC with a ten-character date, an eight-character time and "/",
		/// ":" and " " separators.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			/* Send hidden variables. */
			send_integrity_footer_hashes( ) ;
			GxWebStd.gx_hidden_field( context, "Z33ActNro", StringUtil.LTrim( StringUtil.NToC( Z33ActNro, 8, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "Z38ActFch", context.localUtil.DToC( Z38ActFch, 0, "/"));
			GxWebStd.gx_hidden_field( context, "Z163ActEventId", Z163ActEventId);
			GxWebStd.gx_hidden_field( context, "Z164ActFchReg", context.localUtil.TToC( Z164ActFchReg, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z162ActDes", Z162ActDes);
			GxWebStd.gx_hidden_field( context, "Z39ActHorIni", context.localUtil.TToC( Z39ActHorIni, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z40ActHorFin", context.localUtil.TToC( Z40ActHorFin, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z165ActPAvan", StringUtil.LTrim( StringUtil.NToC( Z165ActPAvan, 3, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "Z1CActCod", StringUtil.RTrim( Z1CActCod));
			GxWebStd.gx_hidden_field( context, "Z37ActUseCod", Z37ActUseCod);
			GxWebStd.gx_hidden_field( context, "Z34ActRegUseCod", Z34ActRegUseCod);
			GxWebStd.gx_hidden_field( context, "Z35TrabCod_ST", StringUtil.RTrim( Z35TrabCod_ST));
			GxWebStd.gx_hidden_field( context, "Z36TActCod_ST", StringUtil.RTrim( Z36TActCod_ST));
			// IsConfirmed and IsModified are each written as a number of up to four digits.
			GxWebStd.gx_hidden_field( context, "IsConfirmed", StringUtil.LTrim( StringUtil.NToC( IsConfirmed, 4, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "IsModified", StringUtil.LTrim( StringUtil.NToC( IsModified, 4, 0, ".", "")));
			// The mode is sent under both "Mode" and "vMODE". Each copy is paired with a gxhash_
			// token signed from the mode formatted with the same "@!" picture used in the
			// integrity hash.
			GxWebStd.gx_hidden_field( context, "Mode", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "gxhash_Mode", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")), context));
			GxWebStd.gx_hidden_field( context, "vMODE", StringUtil.RTrim( Gx_mode));
			GxWebStd.gx_hidden_field( context, "gxhash_vMODE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( Gx_mode, "@!")), context));
			GxWebStd.gx_hidden_field( context, "ACTUSECOD", A37ActUseCod);
			GxWebStd.gx_hidden_field( context, "ACTUSENOM", StringUtil.RTrim( A182ActUseNom));
			GxWebStd.gx_hidden_field( context, "ACTUSEAPEPAT", StringUtil.RTrim( A181ActUseApePat));
			GxWebStd.gx_hidden_field( context, "ACTUSEAPEMAT", StringUtil.RTrim( A180ActUseApeMat));
			GxWebStd.gx_hidden_field( context, "CACTDES", A215CActDes);
			GxWebStd.gx_hidden_field( context, "CACTCODDES", A214CActCodDes);
			GxWebStd.gx_hidden_field( context, "CACTFCHREPR", context.localUtil.DToC( A224CActFchRepr, 0, "/"));
			GxWebStd.gx_hidden_field( context, "CACTFCHLIM", context.localUtil.DToC( A223CActFchLim, 0, "/"));
			GxWebStd.gx_hidden_field( context, "TRABCODDES", A650TrabCodDes);
			GxWebStd.gx_hidden_field( context, "TTRACOD", StringUtil.RTrim( A3TTraCod));
			GxWebStd.gx_hidden_field( context, "TTRACODDES", A657TTraCodDes);
			GxWebStd.gx_hidden_field( context, "ACTREGUSECOD", A34ActRegUseCod);
			GxWebStd.gx_hidden_field( context, "ACTREGUSENOM", StringUtil.RTrim( A168ActRegUseNom));
			GxWebStd.gx_hidden_field( context, "ACTREGUSEAPEPAT", StringUtil.RTrim( A167ActRegUseApePat));
			GxWebStd.gx_hidden_field( context, "ACTREGUSEAPEMAT", StringUtil.RTrim( A166ActRegUseApeMat));
			GxWebStd.gx_hidden_field( context, "ACTREGUSENOMC", A169ActRegUseNomC);
			// The page parameters vACTEVENTID, vFCHDESDE and vFCHHASTA are echoed back as hidden
			// fields, with the dates in the same TToC layout as the Z timestamps.
			GxWebStd.gx_hidden_field( context, "vACTEVENTID", AV16ActEventId);
			GxWebStd.gx_hidden_field( context, "ACTNRO", StringUtil.LTrim( StringUtil.NToC( A33ActNro, 8, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "vFCHDESDE", context.localUtil.TToC( AV14FchDesde, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "ACTEVENTID", A163ActEventId);
			// Gx_BScreen is written as a single digit.
			GxWebStd.gx_hidden_field( context, "vGXBSCREEN", StringUtil.LTrim( StringUtil.NToC( Gx_BScreen, 1, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "vFCHHASTA", context.localUtil.TToC( AV13FchHasta, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "ACTFCHREG", context.localUtil.TToC( A164ActFchReg, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "vRESUSECOD", AV18ResUseCod);
			GxWebStd.gx_hidden_field( context, "vMSGERROR", AV17MsgError);
			GxWebStd.gx_hidden_field( context, "ACTSUPUSECOD", A6ActSupUseCod);
			GxWebStd.gx_hidden_field( context, "TRABDES_ST", A652TrabDes_ST);
			GxWebStd.gx_hidden_field( context, "TACTDES_ST", A578TActDes_ST);
			GxWebStd.gx_hidden_field( context, "vPGMDESC", StringUtil.RTrim( AV31Pgmdesc));
			GxWebStd.gx_hidden_field( context, "vPGMNAME", StringUtil.RTrim( AV30Pgmname));
		}

		/// <summary>
		/// All hidden fields, the focus control, the Ajax key, the security token, component
		/// objects, server commands and state are written before the closing form tag, so they post
		/// with the form. For SPA requests, output is switched off around "&lt;/form&gt;" and back
		/// on afterwards, so include_jscripts still writes its scripts.
		/// </summary>
		public override void RenderHtmlCloseForm( )
		{
			SendCloseFormHiddens( ) ;
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			SendAjaxEncryptionKey();
			SendSecurityToken(sPrefix);
			SendComponentObjects();
			SendServerCommands();
			SendState();
			if ( this.context.isSpaRequest( ) )
			{
				disableOutput();
			}
			context.WriteHtmlTextNl( "</form>") ;
			if ( this.context.isSpaRequest( ) )
			{
				enableOutput();
			}
			include_jscripts( ) ;
		}

		/// <summary>
		/// Runs standaloneStartup, then stores 1 when the request is in Ajax call mode and 0
		/// otherwise, and returns that same value.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			standaloneStartup( ) ;
			gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0));
			return gxajaxcallmode ;
		}

		public override void RenderHtmlContent( )
		{
			context.WriteHtmlText( "<div") ;
			// When Form.Class is blank after trimming, "form-horizontal Form" is used instead, and
			// "-fx" is appended to the whole class string. For example, the class becomes
			// "gx-ct-body form-horizontal Form-fx".
			GxWebStd.ClassAttribute( context, "gx-ct-body "+(String.IsNullOrEmpty(StringUtil.RTrim( Form.Class)) ? "form-horizontal Form" : Form.Class)+"-fx");
			context.WriteHtmlText( ">") ;
			Draw( ) ;
			context.WriteHtmlText( "</div>") ;
		}

		public override void DispatchEvents( )
		{
			Process();
		}

		/// <summary>
		/// Returns true unconditionally, in line with the data-HasEnter="true" attribute written on
		/// the body tag.
		/// </summary>
		public override bool HasEnterEvent( )
		{
			return true ;
		}

		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		/// <summary>
		/// Builds the same four-part query as the form action, so with mode "UPD" and event id "E1"
		/// it starts with "trnactividad.aspx?UPD,E1," followed by the two formatted dates.
		/// </summary>
		public override String GetSelfLink( )
		{
			return formatLink("trnactividad.aspx") + "?" + UrlEncode(StringUtil.RTrim(Gx_mode)) + "," + UrlEncode(StringUtil.RTrim(AV16ActEventId)) + "," + UrlEncode(DateTimeUtil.FormatDateTimeParm(AV14FchDesde)) + "," + UrlEncode(DateTimeUtil.FormatDateTimeParm(AV13FchHasta)) ;
		}

		public override String GetPgmname( )
		{
			return "TrnActividad" ;
		}

		public override String GetPgmdesc( )
		{
			// This text matches the Form.Caption that initialize_properties sets and the page
			// title uses.
			return "Actividad realizada" ;
		}

		/// <summary>
		/// Resets each non-key attribute and several variables to an empty string,
		/// DateTime.MinValue or 0, and sends each value to the client with AssignAttri. Nullable
		/// attributes also get their n-prefixed flag set to false. Exceptions: the registration
		/// timestamp takes the current time, both user codes come from the session, and the start
		/// and end times come from the page's date-range parameters. The Z copies are cleared last
		/// without AssignAttri.
		/// </summary>
		protected void InitializeNonKey1N56( )
		{
			A38ActFch = DateTime.MinValue;
			AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
			A35TrabCod_ST = "";
			AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
			AV8TrabCod_ST = "";
			AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
			A163ActEventId = "";
			n163ActEventId = false;
			AssignAttri("", false, "A163ActEventId", A163ActEventId);
			AV17MsgError = "";
			AssignAttri("", false, "AV17MsgError", AV17MsgError);
			AV20CodError = 0;
			AssignAttri("", false, "AV20CodError", StringUtil.LTrimStr( AV20CodError, 8, 0));
			AV24Var_Hora_Ini = DateTime.MinValue;
			AssignAttri("", false, "AV24Var_Hora_Ini", context.localUtil.TToC( AV24Var_Hora_Ini, 0, 5, 0, 3, "/", ":", " "));
			A169ActRegUseNomC = "";
			AssignAttri("", false, "A169ActRegUseNomC", A169ActRegUseNomC);
			A657TTraCodDes = "";
			AssignAttri("", false, "A657TTraCodDes", A657TTraCodDes);
			A650TrabCodDes = "";
			AssignAttri("", false, "A650TrabCodDes", A650TrabCodDes);
			A223CActFchLim = DateTime.MinValue;
			AssignAttri("", false, "A223CActFchLim", context.localUtil.Format(A223CActFchLim, "99/99/9999"));
			A225CActFechaProg = "";
			AssignAttri("", false, "A225CActFechaProg", A225CActFechaProg);
			A214CActCodDes = "";
			AssignAttri("", false, "A214CActCodDes", A214CActCodDes);
			A183ActUseNomC = "";
			AssignAttri("", false, "A183ActUseNomC", A183ActUseNomC);
			A181ActUseApePat = "";
			n181ActUseApePat = false;
			AssignAttri("", false, "A181ActUseApePat", A181ActUseApePat);
			A180ActUseApeMat = "";
			n180ActUseApeMat = false;
			AssignAttri("", false, "A180ActUseApeMat", A180ActUseApeMat);
			A182ActUseNom = "";
			n182ActUseNom = false;
			AssignAttri("", false, "A182ActUseNom", A182ActUseNom);
			A1CActCod = "";
			AssignAttri("", false, "A1CActCod", A1CActCod);
			A215CActDes = "";
			n215CActDes = false;
			AssignAttri("", false, "A215CActDes", A215CActDes);
			A6ActSupUseCod = "";
			AssignAttri("", false, "A6ActSupUseCod", A6ActSupUseCod);
			A221CActFchIni = DateTime.MinValue;
			n221CActFchIni = false;
			AssignAttri("", false, "A221CActFchIni", context.localUtil.Format(A221CActFchIni, "99/99/9999"));
			A219CActFchFin = DateTime.MinValue;
			n219CActFchFin = false;
			AssignAttri("", false, "A219CActFchFin", context.localUtil.Format(A219CActFchFin, "99/99/9999"));
			A4TrabCod = "";
			n4TrabCod = false;
			AssignAttri("", false, "A4TrabCod", A4TrabCod);
			A651TrabDes = "";
			AssignAttri("", false, "A651TrabDes", A651TrabDes);
			A3TTraCod = "";
			n3TTraCod = false;
			AssignAttri("", false, "A3TTraCod", A3TTraCod);
			A658TTraDes = "";
			AssignAttri("", false, "A658TTraDes", A658TTraDes);
			A652TrabDes_ST = "";
			AssignAttri("", false, "A652TrabDes_ST", A652TrabDes_ST);
			A36TActCod_ST = "";
			n36TActCod_ST = false;
			AssignAttri("", false, "A36TActCod_ST", A36TActCod_ST);
			// The null flag is recomputed from emptiness right after the reset, so with "" it ends
			// up true and the false set above does not last.
			n36TActCod_ST = String.IsNullOrEmpty(StringUtil.RTrim( A36TActCod_ST));
			A578TActDes_ST = "";
			AssignAttri("", false, "A578TActDes_ST", A578TActDes_ST);
			A162ActDes = "";
			AssignAttri("", false, "A162ActDes", A162ActDes);
			A167ActRegUseApePat = "";
			n167ActRegUseApePat = false;
			AssignAttri("", false, "A167ActRegUseApePat", A167ActRegUseApePat);
			A166ActRegUseApeMat = "";
			n166ActRegUseApeMat = false;
			AssignAttri("", false, "A166ActRegUseApeMat", A166ActRegUseApeMat);
			A168ActRegUseNom = "";
			n168ActRegUseNom = false;
			AssignAttri("", false, "A168ActRegUseNom", A168ActRegUseNom);
			A165ActPAvan = 0;
			n165ActPAvan = false;
			AssignAttri("", false, "A165ActPAvan", StringUtil.LTrimStr( A165ActPAvan, 3, 0));
			// The null flag is likewise recomputed from the value, so with the progress at 0 it
			// ends up true.
			n165ActPAvan = (0==A165ActPAvan);
			A224CActFchRepr = DateTime.MinValue;
			n224CActFchRepr = false;
			AssignAttri("", false, "A224CActFchRepr", context.localUtil.Format(A224CActFchRepr, "99/99/9999"));
			// The registration timestamp is set to the context's current date and time rather than
			// cleared.
			A164ActFchReg = DateTimeUtil.Now( context);
			AssignAttri("", false, "A164ActFchReg", context.localUtil.TToC( A164ActFchReg, 10, 8, 0, 3, "/", ":", " "));
			A37ActUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			AssignAttri("", false, "A37ActUseCod", A37ActUseCod);
			// ResetDate keeps only the time part of the from-date and the to-date. TToC with date
			// length 0 and time length 5 then shows just hours and minutes, for example "09:30".
			A39ActHorIni = DateTimeUtil.ResetDate(AV14FchDesde);
			AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
			A40ActHorFin = DateTimeUtil.ResetDate(AV13FchHasta);
			AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
			A34ActRegUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
			// The Z copies are not passed to AssignAttri here; SendCloseFormHiddens writes them
			// later as hidden fields.
			Z38ActFch = DateTime.MinValue;
			Z163ActEventId = "";
			Z164ActFchReg = DateTime.MinValue;
			Z162ActDes = "";
			Z39ActHorIni = DateTime.MinValue;
			Z40ActHorFin = DateTime.MinValue;
			Z165ActPAvan = 0;
			Z1CActCod = "";
			Z37ActUseCod = "";
			Z34ActRegUseCod = "";
			Z35TrabCod_ST = "";
			Z36TActCod_ST = "";
		}

		/// <summary>
		/// Clears the key ActNro to 0 and pushes it to the client before resetting every non-key
		/// attribute, so a full reset covers the key and the rest.
		/// </summary>
		protected void InitAll1N56( )
		{
			A33ActNro = 0;
			AssignAttri("", false, "A33ActNro", StringUtil.LTrimStr( A33ActNro, 8, 0));
			InitializeNonKey1N56( ) ;
		}

		/// <summary>
		/// Copies the i-prefixed values into seven attributes and pushes each one to the client.
		/// The event id's null flag is set to false.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A38ActFch = i38ActFch;
			AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
			A163ActEventId = i163ActEventId;
			n163ActEventId = false;
			AssignAttri("", false, "A163ActEventId", A163ActEventId);
			A39ActHorIni = i39ActHorIni;
			AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
			A40ActHorFin = i40ActHorFin;
			AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
			A164ActFchReg = i164ActFchReg;
			AssignAttri("", false, "A164ActFchReg", context.localUtil.TToC( A164ActFchReg, 10, 8, 0, 3, "/", ":", " "));
			A37ActUseCod = i37ActUseCod;
			AssignAttri("", false, "A37ActUseCod", A37ActUseCod);
			A34ActRegUseCod = i34ActRegUseCod;
			AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
		}

		/// <summary>
		/// Adds the calendar stylesheet and the theme stylesheet with a cache token, then every
		/// script listed in Form.Jscriptsrc. That collection is read with a 1-based index from 1
		/// through Count inclusive.
		/// </summary>
		protected void define_styles( )
		{
			AddStyleSheetFile("calendar-system.css", "", false);
			AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
			bool outputEnabled = isOutputEnabled( );
			if ( this.context.isSpaRequest( ) )
			{
				enableOutput();
			}
			idxLst = 1;
			while ( idxLst <= Form.Jscriptsrc.Count )
			{
				context.AddJavascriptSource(StringUtil.RTrim( Form.Jscriptsrc.Item(idxLst)), "?20208610352128", true, true);
				idxLst = idxLst+1;
			}
			if ( ! outputEnabled && this.context.isSpaRequest( ) )
			{
				disableOutput();
			}
		}

		/// <summary>
		/// Adds the message script with the cache-invalidation token and the page script with a
		/// fixed token. RenderHtmlCloseForm calls this last, after the form is closed.
		/// </summary>
		protected void include_jscripts( )
		{
			context.AddJavascriptSource("messages.spa.js", "?"+GetCacheInvalidationToken( ), false, true);
			context.AddJavascriptSource("trnactividad.js", "?20208610352128", false, true);
		}

		/// <summary>
		/// Assigns the HTML id each control is rendered under. Changing a value here changes that
		/// control's id in the page.
		/// </summary>
		protected void init_default_properties( )
		{
			edtavMode2_Internalname = "vMODE2";
			edtavVar_hora_ini_Internalname = "vVAR_HORA_INI";
			edtavCoderror_Internalname = "vCODERROR";
			lblTextblock1_Internalname = "TEXTBLOCK1";
			edtActUseNomC_Internalname = "ACTUSENOMC";
			dynCActCod_Internalname = "CACTCOD";
			edtCActFechaProg_Internalname = "CACTFECHAPROG";
			edtActPAvan_Internalname = "ACTPAVAN";
			edtCActFchIni_Internalname = "CACTFCHINI";
			edtCActFchFin_Internalname = "CACTFCHFIN";
			edtTrabCod_Internalname = "TRABCOD";
			edtTrabDes_Internalname = "TRABDES";
			edtavTrabcod_st_Internalname = "vTRABCOD_ST";
			edtTrabCod_ST_Internalname = "TRABCOD_ST";
			edtTTraDes_Internalname = "TTRADES";
			lblTextblock2_Internalname = "TEXTBLOCK2";
			dynTActCod_ST_Internalname = "TACTCOD_ST";
			edtActFch_Internalname = "ACTFCH";
			edtActHorIni_Internalname = "ACTHORINI";
			edtActHorFin_Internalname = "ACTHORFIN";
			edtActDes_Internalname = "ACTDES";
			divTable2_Internalname = "TABLE2";
			bttBtn_cancel_Internalname = "BTN_CANCEL";
			bttBtn_enter_Internalname = "BTN_ENTER";
			lblTexthtml3_Internalname = "TEXTHTML3";
			divMaintable_Internalname = "MAINTABLE";
			Form.Internalname = "FORM";
			imgprompt_36_Internalname = "PROMPT_36";
		}

		/// <summary>
		/// Sets the theme and the form's colours and caption, then the default flags for each
		/// control. Descriptive fields such as ActFch, the worker fields and the activity dates
		/// have Enabled 0. ActDes, the start and end times, the progress field and both combos have
		/// Enabled 1. For SPA requests, JS output is off while these defaults are set and is
		/// switched back on at the end.
		/// </summary>
		public override void initialize_properties( )
		{
			context.SetDefaultTheme("TemaAdminLTE");
			if ( this.context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_default_properties( ) ;
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Textcolor = 0;
			Form.Backcolor = 16777215;
			Form.Caption = "Actividad realizada";
			lblTexthtml3_Caption = "TextHTML3";
			bttBtn_enter_Caption = "Guardar";
			bttBtn_enter_Enabled = 1;
			bttBtn_enter_Visible = 1;
			bttBtn_cancel_Visible = 1;
			edtActDes_Enabled = 1;
			edtActHorFin_Jsonclick = "";
			edtActHorFin_Enabled = 1;
			edtActHorIni_Jsonclick = "";
			edtActHorIni_Enabled = 1;
			edtActFch_Jsonclick = "";
			edtActFch_Enabled = 0;
			imgprompt_36_Visible = 1;
			imgprompt_36_Link = "";
			dynTActCod_ST_Jsonclick = "";
			dynTActCod_ST.Enabled = 1;
			edtTTraDes_Jsonclick = "";
			edtTTraDes_Enabled = 0;
			edtTTraDes_Visible = 1;
			edtTrabCod_ST_Jsonclick = "";
			edtTrabCod_ST_Enabled = 0;
			edtTrabCod_ST_Visible = 1;
			edtavTrabcod_st_Jsonclick = "";
			edtavTrabcod_st_Enabled = 0;
			edtavTrabcod_st_Visible = 1;
			edtTrabDes_Jsonclick = "";
			edtTrabDes_Enabled = 0;
			edtTrabDes_Visible = 1;
			edtTrabCod_Jsonclick = "";
			edtTrabCod_Enabled = 0;
			edtTrabCod_Visible = 1;
			edtCActFchFin_Jsonclick = "";
			edtCActFchFin_Enabled = 0;
			edtCActFchFin_Visible = 1;
			edtCActFchIni_Jsonclick = "";
			edtCActFchIni_Enabled = 0;
			edtCActFchIni_Visible = 1;
			edtActPAvan_Jsonclick = "";
			edtActPAvan_Enabled = 1;
			edtCActFechaProg_Enabled = 0;
			dynCActCod_Jsonclick = "";
			dynCActCod.Enabled = 1;
			edtActUseNomC_Jsonclick = "";
			edtActUseNomC_Enabled = 0;
			edtActUseNomC_Visible = 1;
			edtavCoderror_Jsonclick = "";
			edtavCoderror_Enabled = 0;
			edtavCoderror_Visible = 1;
			edtavVar_hora_ini_Jsonclick = "";
			edtavVar_hora_ini_Enabled = 0;
			edtavVar_hora_ini_Visible = 1;
			edtavMode2_Jsonclick = "";
			edtavMode2_Enabled = 0;
			edtavMode2_Visible = 1;
			context.GX_msglist.DisplayMode = 1;
			if ( this.context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
		}

		/// <summary>
		/// Rebuilds the activity-code combo from AV19mode2, A38ActFch and AV18ResUseCod, and the
		/// type combo from AV8TrabCod_ST.
		/// </summary>
		protected void dynload_actions( )
		{
			GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			GXACACTCOD_html1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
			GXATACTCOD_ST_html1N56( AV8TrabCod_ST) ;
			/* End function dynload_actions */
		}

		/// <summary>
		/// Answers a combo request with JSON: "[[", then one {"c":code,"d":description} object per
		/// item, then "]". When the list is empty, ",101" is added before the final "]". Starting
		/// with gxwrpcisep empty, two items give [[{"c":"A","d":"x"},{"c":"B","d":"y"}]], and no
		/// items give [[],101].
		/// </summary>
		protected void GXDLATACTCOD_ST1N56( string AV8TrabCod_ST )
		{
			// The no-store Cache-Control header is added only when the request is not an Ajax
			// request.
			if ( ! context.isAjaxRequest( ) )
			{
				context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
			}
			AddString( "[[") ;
			// Fills the parallel code and description lists that the loop reads by the same
			// 1-based index.
			GXDLATACTCOD_ST_data1N56( AV8TrabCod_ST) ;
			gxdynajaxindex = 1;
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				AddString( gxwrpcisep + "{\"c\":\"" + GXUtil.EncodeJSConstant( gxdynajaxctrlcodr.Item(gxdynajaxindex)) + "\",") ;
				AddString( "\"d\":\"" + GXUtil.EncodeJSConstant( gxdynajaxctrldescr.Item(gxdynajaxindex)) + "\"}") ;
				gxdynajaxindex = gxdynajaxindex+1;
				// The separator becomes "," after the first item, so objects after the first are
				// comma-separated.
				gxwrpcisep = ",";
			}
			AddString( "]") ;
			if ( gxdynajaxctrlcodr.Count == 0 )
			{
				AddString( ",101") ;
			}
			AddString( "]") ;
		}
	}
}

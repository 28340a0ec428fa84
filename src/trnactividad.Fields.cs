/*
 * Holds the state of the trnactividad web form and its request set-up: control handles and names,
 * display flags, record values, query result arrays, session and key strings. The constructor
 * creates the context, loads the data stores and sets the theme. INITTRN then reads the request
 * parameters in a fixed order. Its first value picks one of several Ajax handlers, each of which
 * returns at once, or falls through to the ordinary page path. That path sets the mode and filter
 * values, the session cookie and key, the web controls and the initial focus.
 */
using GeneXus.Application;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using System;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.WebServer;
using GeneXus.WebControls;
using GeneXus.Encryption;
using System.Data.SqlClient;
using GeneXus.Mail;
using GeneXus.Mail.Model;
using GeneXus.Storage;
using GeneXus.Metadata;
namespace GeneXus.Programs
{
	public partial class trnactividad : GXDataArea
	{
		private short Z165ActPAvan ;
		private short gxcookieaux ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		private bool entryPointCalled ;
		private bool toggleJsOutput ;
		private bool wbErr ;
		private bool Gx_longc ;
		private bool gxdyncontrolsrefreshing ;
		private string GX_FocusControl ;
		private string sPrefix ;
		private string scmdbuf ;
		/// <summary>
		/// Starts as the first request parameter after Ajax decryption. INITTRN compares it to each
		/// Ajax command name. For an event request it is replaced by the next parameter. For a
		/// plain request it is put back to the raw value in gxfirstwebparm_bkp, and then becomes
		/// Gx_mode.
		/// </summary>
		private string gxfirstwebparm ;
		/// <summary>
		/// Raw copy of the first parameter, taken before decryption, so a plain page request can
		/// use the value exactly as it arrived.
		/// </summary>
		private string gxfirstwebparm_bkp ;
		private string wcpOGx_mode ;
		private string wcpOAV16ActEventId ;
		private DateTime wcpOAV14FchDesde ;
		private DateTime wcpOAV13FchHasta ;
		private GXCombobox dynCActCod ;
		private GXCombobox dynTActCod_ST ;
		private string dynCActCod_Internalname ;
		private string dynTActCod_ST_Internalname ;
		private string divMaintable_Internalname ;
		private string divTable2_Internalname ;
		private string ClassString ;
		private string StyleString ;
		private string edtavMode2_Internalname ;
		private string edtavMode2_Jsonclick ;
		private string edtavVar_hora_ini_Internalname ;
		private string edtavVar_hora_ini_Jsonclick ;
		private string edtavCoderror_Internalname ;
		private string edtavCoderror_Jsonclick ;
		private int edtavMode2_Visible ;
		private int edtavMode2_Enabled ;
		private int edtavVar_hora_ini_Visible ;
		private int edtavVar_hora_ini_Enabled ;
		private int edtavCoderror_Visible ;
		private int AV20CodError ;
		private int edtavCoderror_Enabled ;
		private string lblTextblock1_Internalname ;
		private string lblTextblock1_Jsonclick ;
		private string edtActUseNomC_Internalname ;
		private string edtActUseNomC_Jsonclick ;
		private int edtActUseNomC_Visible ;
		private int edtActUseNomC_Enabled ;
		private string TempTags ;
		private string dynCActCod_Jsonclick ;
		private string edtCActFechaProg_Internalname ;
		private string edtActPAvan_Internalname ;
		private string edtActPAvan_Jsonclick ;
		private int edtCActFechaProg_Enabled ;
		private int edtActPAvan_Enabled ;
		private string edtCActFchIni_Internalname ;
		private string edtCActFchIni_Jsonclick ;
		private int edtCActFchIni_Visible ;
		private int edtCActFchIni_Enabled ;
		private string edtCActFchFin_Internalname ;
		private string edtCActFchFin_Jsonclick ;
		private int edtCActFchFin_Visible ;
		private int edtCActFchFin_Enabled ;
		private string edtTrabCod_Internalname ;
		private string edtTrabCod_Jsonclick ;
		private int edtTrabCod_Visible ;
		private int edtTrabCod_Enabled ;
		private string edtTrabDes_Internalname ;
		private string edtTrabDes_Jsonclick ;
		private int edtTrabDes_Visible ;
		private int edtTrabDes_Enabled ;
		private string edtavTrabcod_st_Internalname ;
		private string edtavTrabcod_st_Jsonclick ;
		private int edtavTrabcod_st_Visible ;
		private int edtavTrabcod_st_Enabled ;
		private string edtTrabCod_ST_Internalname ;
		private string edtTrabCod_ST_Jsonclick ;
		private int edtTrabCod_ST_Visible ;
		private int edtTrabCod_ST_Enabled ;
		private string edtTTraDes_Internalname ;
		private string edtTTraDes_Jsonclick ;
		private int edtTTraDes_Visible ;
		private int edtTTraDes_Enabled ;
		private string lblTextblock2_Internalname ;
		private string lblTextblock2_Jsonclick ;
		private string dynTActCod_ST_Jsonclick ;
		private string sImgUrl ;
		private string imgprompt_36_Internalname ;
		private int imgprompt_36_Visible ;
		private string imgprompt_36_Link ;
		private string edtActFch_Internalname ;
		private string edtActFch_Jsonclick ;
		private int edtActFch_Enabled ;
		private string edtActHorIni_Internalname ;
		private string edtActHorIni_Jsonclick ;
		private int edtActHorIni_Enabled ;
		private string edtActHorFin_Internalname ;
		private string edtActHorFin_Jsonclick ;
		private int edtActHorFin_Enabled ;
		private string edtActDes_Internalname ;
		private int edtActDes_Enabled ;
		private string bttBtn_cancel_Internalname ;
		private string bttBtn_cancel_Jsonclick ;
		private int bttBtn_cancel_Visible ;
		private string bttBtn_enter_Internalname ;
		private string bttBtn_enter_Caption ;
		private string bttBtn_enter_Jsonclick ;
		private int bttBtn_enter_Visible ;
		private int bttBtn_enter_Enabled ;
		private string lblTexthtml3_Internalname ;
		private string lblTexthtml3_Caption ;
		private string lblTexthtml3_Jsonclick ;
		private string A182ActUseNom ;
		private string A181ActUseApePat ;
		private string A180ActUseApeMat ;
		private string A168ActRegUseNom ;
		private string A167ActRegUseApePat ;
		private string A166ActRegUseApeMat ;
		private string AV31Pgmdesc ;
		private string AV30Pgmname ;
		private DateTime Z164ActFchReg ;
		private DateTime Z39ActHorIni ;
		private DateTime Z40ActHorFin ;
		private DateTime A39ActHorIni ;
		private DateTime A40ActHorFin ;
		private DateTime AV14FchDesde ;
		private DateTime AV13FchHasta ;
		private DateTime AV24Var_Hora_Ini ;
		private DateTime A164ActFchReg ;
		private DateTime i39ActHorIni ;
		private DateTime i40ActHorFin ;
		private DateTime i164ActFchReg ;
		private DateTime ZV24Var_Hora_Ini ;
		private DateTime Z38ActFch ;
		private DateTime A38ActFch ;
		private DateTime A221CActFchIni ;
		private DateTime A219CActFchFin ;
		private DateTime A224CActFchRepr ;
		private DateTime A223CActFchLim ;
		private DateTime Z221CActFchIni ;
		private DateTime Z219CActFchFin ;
		private DateTime Z224CActFchRepr ;
		private DateTime i38ActFch ;
		private DateTime Z223CActFchLim ;
		/// <summary>
		/// These flags are set to false in INITTRN whenever the matching value is read from the
		/// request, so a value that came in is never marked as null.
		/// </summary>
		private bool n3TTraCod ;
		private bool n4TrabCod ;
		private bool n36TActCod_ST ;
		private string hsh ;
		private GXWebForm Form ;
		private string Z1CActCod ;
		private string Z35TrabCod_ST ;
		private string Z36TActCod_ST ;
		private string A1CActCod ;
		private string A3TTraCod ;
		private string A4TrabCod ;
		private string A35TrabCod_ST ;
		private bool n163ActEventId ;
		private bool n165ActPAvan ;
		private bool n182ActUseNom ;
		private bool n181ActUseApePat ;
		private bool n180ActUseApeMat ;
		private bool n215CActDes ;
		private bool n224CActFchRepr ;
		private bool n168ActRegUseNom ;
		private bool n167ActRegUseApePat ;
		private bool n166ActRegUseApeMat ;
		private bool n221CActFchIni ;
		private bool n219CActFchFin ;
		/// <summary>
		/// Set to 1 each time an IsValidAjaxCall check fails in INITTRN. That branch then returns
		/// without doing its work. INITENV tests this field, but its branch is empty.
		/// </summary>
		private short GxWebError ;
		private short IsConfirmed ;
		private short IsModified ;
		private short AnyError ;
		private short nKeyPressed ;
		private short initialized ;
		private short A165ActPAvan ;
		private short Gx_BScreen ;
		private short RcdFound56 ;
		private short GX_JID ;
		private short nIsDirty_56 ;
		private short gxajaxcallmode ;
		private string AV8TrabCod_ST ;
		private string Z163ActEventId ;
		private string Z162ActDes ;
		private string Z37ActUseCod ;
		private string Z34ActRegUseCod ;
		/// <summary>
		/// Set from the first parameter on a plain page request, or read as an explicit parameter
		/// by the gxajaxAggSel8_ACTNRO handler.
		/// </summary>
		private string Gx_mode ;
		private string AV16ActEventId ;
		private string A34ActRegUseCod ;
		private string AV19mode2 ;
		private string AV18ResUseCod ;
		private int Z33ActNro ;
		private int A33ActNro ;
		private int idxLst ;
		private int trnEnded ;
		private string sMode56 ;
		private string sEvt ;
		private string EvtGridId ;
		private string EvtRowId ;
		private string sEvtType ;
		private int gxdynajaxindex ;
		private string A36TActCod_ST ;
		private short GXt_int3 ;
		private int GXt_int1 ;
		private string GXt_char2 ;
		private string Z181ActUseApePat ;
		private string Z180ActUseApeMat ;
		private string Z182ActUseNom ;
		private string Z167ActRegUseApePat ;
		private string Z166ActRegUseApeMat ;
		private string Z168ActRegUseNom ;
		private string Z3TTraCod ;
		private string Z4TrabCod ;
		private IGxSession AV15WEBSESSION ;
		private string sDynURL ;
		private GXProperties forbiddenHiddens ;
		private string FormProcess ;
		private string bodyStyle ;
		private GxStringCollection gxdynajaxctrlcodr ;
		private GxStringCollection gxdynajaxctrldescr ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private string gxwrpcisep ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Arrays grouped by a shared T001N prefix. Where a value array has a bool array with the
		/// same prefix and an n in place of the A, the two form a pair, one for the value and one
		/// for its null flag.
		/// </summary>
		private string[] T001N5_A181ActUseApePat ;
		private bool[] T001N5_n181ActUseApePat ;
		private string[] T001N5_A180ActUseApeMat ;
		private bool[] T001N5_n180ActUseApeMat ;
		private string[] T001N5_A182ActUseNom ;
		private bool[] T001N5_n182ActUseNom ;
		private string[] T001N6_A167ActRegUseApePat ;
		private bool[] T001N6_n167ActRegUseApePat ;
		private string[] T001N6_A166ActRegUseApeMat ;
		private bool[] T001N6_n166ActRegUseApeMat ;
		private string[] T001N6_A168ActRegUseNom ;
		private bool[] T001N6_n168ActRegUseNom ;
		private string[] T001N7_A652TrabDes_ST ;
		private string[] T001N4_A215CActDes ;
		private bool[] T001N4_n215CActDes ;
		private DateTime[] T001N4_A221CActFchIni ;
		private bool[] T001N4_n221CActFchIni ;
		private DateTime[] T001N4_A219CActFchFin ;
		private bool[] T001N4_n219CActFchFin ;
		private DateTime[] T001N4_A224CActFchRepr ;
		private bool[] T001N4_n224CActFchRepr ;
		private string[] T001N4_A6ActSupUseCod ;
		private string[] T001N4_A3TTraCod ;
		private bool[] T001N4_n3TTraCod ;
		private string[] T001N4_A4TrabCod ;
		private bool[] T001N4_n4TrabCod ;
		private string[] T001N10_A658TTraDes ;
		private string[] T001N9_A651TrabDes ;
		private int[] T001N11_A33ActNro ;
		private DateTime[] T001N11_A38ActFch ;
		private string[] T001N11_A163ActEventId ;
		private bool[] T001N11_n163ActEventId ;
		private DateTime[] T001N11_A164ActFchReg ;
		private string[] T001N11_A181ActUseApePat ;
		private bool[] T001N11_n181ActUseApePat ;
		private string[] T001N11_A180ActUseApeMat ;
		private bool[] T001N11_n180ActUseApeMat ;
		private string[] T001N11_A182ActUseNom ;
		private bool[] T001N11_n182ActUseNom ;
		private string[] T001N11_A215CActDes ;
		private bool[] T001N11_n215CActDes ;
		private DateTime[] T001N11_A221CActFchIni ;
		private bool[] T001N11_n221CActFchIni ;
		private DateTime[] T001N11_A219CActFchFin ;
		private bool[] T001N11_n219CActFchFin ;
		private string[] T001N11_A651TrabDes ;
		private string[] T001N11_A658TTraDes ;
		private string[] T001N11_A652TrabDes_ST ;
		private string[] T001N11_A578TActDes_ST ;
		private string[] T001N11_A162ActDes ;
		private DateTime[] T001N11_A39ActHorIni ;
		private DateTime[] T001N11_A40ActHorFin ;
		private string[] T001N11_A167ActRegUseApePat ;
		private bool[] T001N11_n167ActRegUseApePat ;
		private string[] T001N11_A166ActRegUseApeMat ;
		private bool[] T001N11_n166ActRegUseApeMat ;
		private string[] T001N11_A168ActRegUseNom ;
		private bool[] T001N11_n168ActRegUseNom ;
		private short[] T001N11_A165ActPAvan ;
		private bool[] T001N11_n165ActPAvan ;
		private DateTime[] T001N11_A224CActFchRepr ;
		private bool[] T001N11_n224CActFchRepr ;
		private string[] T001N11_A1CActCod ;
		private string[] T001N11_A37ActUseCod ;
		private string[] T001N11_A34ActRegUseCod ;
		private string[] T001N11_A35TrabCod_ST ;
		private string[] T001N11_A36TActCod_ST ;
		private bool[] T001N11_n36TActCod_ST ;
		private string[] T001N11_A6ActSupUseCod ;
		private string[] T001N11_A3TTraCod ;
		private bool[] T001N11_n3TTraCod ;
		private string[] T001N11_A4TrabCod ;
		private bool[] T001N11_n4TrabCod ;
		private string[] T001N8_A578TActDes_ST ;
		private string[] T001N12_A215CActDes ;
		private bool[] T001N12_n215CActDes ;
		private DateTime[] T001N12_A221CActFchIni ;
		private bool[] T001N12_n221CActFchIni ;
		private DateTime[] T001N12_A219CActFchFin ;
		private bool[] T001N12_n219CActFchFin ;
		private DateTime[] T001N12_A224CActFchRepr ;
		private bool[] T001N12_n224CActFchRepr ;
		private string[] T001N12_A6ActSupUseCod ;
		private string[] T001N12_A3TTraCod ;
		private bool[] T001N12_n3TTraCod ;
		private string[] T001N12_A4TrabCod ;
		private bool[] T001N12_n4TrabCod ;
		private string[] T001N13_A658TTraDes ;
		private string[] T001N14_A651TrabDes ;
		private string[] T001N15_A578TActDes_ST ;
		private string[] T001N16_A181ActUseApePat ;
		private bool[] T001N16_n181ActUseApePat ;
		private string[] T001N16_A180ActUseApeMat ;
		private bool[] T001N16_n180ActUseApeMat ;
		private string[] T001N16_A182ActUseNom ;
		private bool[] T001N16_n182ActUseNom ;
		private string[] T001N17_A167ActRegUseApePat ;
		private bool[] T001N17_n167ActRegUseApePat ;
		private string[] T001N17_A166ActRegUseApeMat ;
		private bool[] T001N17_n166ActRegUseApeMat ;
		private string[] T001N17_A168ActRegUseNom ;
		private bool[] T001N17_n168ActRegUseNom ;
		private string[] T001N18_A652TrabDes_ST ;
		private int[] T001N19_A33ActNro ;
		private int[] T001N3_A33ActNro ;
		private DateTime[] T001N3_A38ActFch ;
		private string[] T001N3_A163ActEventId ;
		private bool[] T001N3_n163ActEventId ;
		private DateTime[] T001N3_A164ActFchReg ;
		private string[] T001N3_A162ActDes ;
		private DateTime[] T001N3_A39ActHorIni ;
		private DateTime[] T001N3_A40ActHorFin ;
		private short[] T001N3_A165ActPAvan ;
		private bool[] T001N3_n165ActPAvan ;
		private string[] T001N3_A1CActCod ;
		private string[] T001N3_A37ActUseCod ;
		private string[] T001N3_A34ActRegUseCod ;
		private string[] T001N3_A35TrabCod_ST ;
		private string[] T001N3_A36TActCod_ST ;
		private bool[] T001N3_n36TActCod_ST ;
		private int[] T001N20_A33ActNro ;
		private int[] T001N21_A33ActNro ;
		private int[] T001N2_A33ActNro ;
		private DateTime[] T001N2_A38ActFch ;
		private string[] T001N2_A163ActEventId ;
		private bool[] T001N2_n163ActEventId ;
		private DateTime[] T001N2_A164ActFchReg ;
		private string[] T001N2_A162ActDes ;
		private DateTime[] T001N2_A39ActHorIni ;
		private DateTime[] T001N2_A40ActHorFin ;
		private short[] T001N2_A165ActPAvan ;
		private bool[] T001N2_n165ActPAvan ;
		private string[] T001N2_A1CActCod ;
		private string[] T001N2_A37ActUseCod ;
		private string[] T001N2_A34ActRegUseCod ;
		private string[] T001N2_A35TrabCod_ST ;
		private string[] T001N2_A36TActCod_ST ;
		private bool[] T001N2_n36TActCod_ST ;
		private int[] T001N22_A33ActNro ;
		private string[] T001N25_A215CActDes ;
		private bool[] T001N25_n215CActDes ;
		private DateTime[] T001N25_A221CActFchIni ;
		private bool[] T001N25_n221CActFchIni ;
		private DateTime[] T001N25_A219CActFchFin ;
		private bool[] T001N25_n219CActFchFin ;
		private DateTime[] T001N25_A224CActFchRepr ;
		private bool[] T001N25_n224CActFchRepr ;
		private string[] T001N25_A6ActSupUseCod ;
		private string[] T001N25_A3TTraCod ;
		private bool[] T001N25_n3TTraCod ;
		private string[] T001N25_A4TrabCod ;
		private bool[] T001N25_n4TrabCod ;
		private string[] T001N26_A658TTraDes ;
		private string[] T001N27_A651TrabDes ;
		private string[] T001N28_A181ActUseApePat ;
		private bool[] T001N28_n181ActUseApePat ;
		private string[] T001N28_A180ActUseApeMat ;
		private bool[] T001N28_n180ActUseApeMat ;
		private string[] T001N28_A182ActUseNom ;
		private bool[] T001N28_n182ActUseNom ;
		private string[] T001N29_A167ActRegUseApePat ;
		private bool[] T001N29_n167ActRegUseApePat ;
		private string[] T001N29_A166ActRegUseApeMat ;
		private bool[] T001N29_n166ActRegUseApeMat ;
		private string[] T001N29_A168ActRegUseNom ;
		private bool[] T001N29_n168ActRegUseNom ;
		private string[] T001N30_A652TrabDes_ST ;
		private string[] T001N31_A578TActDes_ST ;
		private int[] T001N32_A33ActNro ;
		private string[] T001N33_A4TrabCod ;
		private bool[] T001N33_n4TrabCod ;
		private string[] T001N33_A31TActCod ;
		private string[] T001N33_A577TActDes ;
		private string[] T001N34_A215CActDes ;
		private bool[] T001N34_n215CActDes ;
		private DateTime[] T001N34_A221CActFchIni ;
		private bool[] T001N34_n221CActFchIni ;
		private DateTime[] T001N34_A219CActFchFin ;
		private bool[] T001N34_n219CActFchFin ;
		private DateTime[] T001N34_A224CActFchRepr ;
		private bool[] T001N34_n224CActFchRepr ;
		private string[] T001N34_A6ActSupUseCod ;
		private string[] T001N34_A3TTraCod ;
		private bool[] T001N34_n3TTraCod ;
		private string[] T001N34_A4TrabCod ;
		private bool[] T001N34_n4TrabCod ;
		private string[] T001N35_A658TTraDes ;
		private string[] T001N36_A651TrabDes ;
		private string[] T001N37_A652TrabDes_ST ;
		private string[] T001N38_A578TActDes_ST ;
		private IDataStoreProvider pr_afprivado ;
		private GxHttpRequest AV25HTTPREQUEST ;
		private string A37ActUseCod ;
		private string A183ActUseNomC ;
		private string A225CActFechaProg ;
		private string A651TrabDes ;
		private string A658TTraDes ;
		private string A162ActDes ;
		private string A163ActEventId ;
		private string A215CActDes ;
		private string A214CActCodDes ;
		private string A650TrabCodDes ;
		private string A657TTraCodDes ;
		private string A169ActRegUseNomC ;
		private string AV17MsgError ;
		private string A6ActSupUseCod ;
		private string A652TrabDes_ST ;
		private string A578TActDes_ST ;
		private string AV26AActDes ;
		private string AV27AActUsu ;
		private string AV28AActUsuNom ;
		private string Z652TrabDes_ST ;
		private string Z215CActDes ;
		private string Z6ActSupUseCod ;
		private string Z658TTraDes ;
		private string Z651TrabDes ;
		private string Z578TActDes_ST ;
		private string i163ActEventId ;
		private string i37ActUseCod ;
		private string i34ActRegUseCod ;
		private string Z225CActFechaProg ;
		private string Z657TTraCodDes ;
		private string Z650TrabCodDes ;
		private string Z214CActCodDes ;
		private string ZV8TrabCod_ST ;
		private string aP0_Gx_mode ;
		private string aP1_ActEventId ;
		private DateTime aP2_FchDesde ;
		private DateTime aP3_FchHasta ;
		/// <summary>
		/// Holds the value of the GX_SESSION_ID cookie after decryption with the server key.
		/// INITTRN creates that cookie first if it is missing, so the decryption has a value to
		/// work on.
		/// </summary>
		private string GXKey ;
		/// <summary>
		/// Each instance gets its own GxContext. Data stores are loaded into that context before
		/// the two named stores are looked up, and the page is marked as the main object with its
		/// default theme.
		/// </summary>
		public trnactividad( )
		{
			context = new GxContext( ) ;
			// Must come before the GetDataStore calls below, which look up stores in what this
			// call registered on the context.
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Only tests GxWebError and takes no action on either result.
		/// </summary>
		protected void INITENV( )
		{
			if ( GxWebError != 0 )
			{
			}
		}

		/// <summary>
		/// Reads request parameters one by one through GetNextPar, so each branch must consume them
		/// in the same order the client sends them. An Ajax command in the first parameter is
		/// handled and returns early. Every other request reaches the shared set-up for mode,
		/// cookie, controls and focus.
		/// </summary>
		protected void INITTRN( )
		{
			initialize_properties( ) ;
			entryPointCalled = false ;
			// The value is consumed here, so later GetNextPar calls read the parameters that
			// follow it.
			gxfirstwebparm = GetNextPar( ) ;
			gxfirstwebparm_bkp = gxfirstwebparm;
			// The decrypted value is used to match Ajax command names. The backup keeps the raw
			// value for a plain request.
			gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
			// On a single-page request, script output is switched off while parameters are read,
			// and switched back on once the mode values are set.
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			// Handles a dynamic call and returns, so none of the cookie, control or focus set-up
			// below runs for it.
			if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
			{
				setAjaxCallMode();
				// The true argument checks the request as an Ajax call. On failure, GxWebError is
				// set and the method returns before any handler runs. Every Ajax branch below
				// follows the same pattern.
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				dyncall( GetNextPar( )) ;
				return  ;
			}
			// Reads five parameters in this order: event id, date, start time, end time and user
			// code. Each value is echoed to the client with AssignAttri, then all five are passed
			// to XC_35_1N56. The event id and user code go in as read, the date as parsed, and
			// both times with their date part reset.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxJX_Action35") == 0 )
			{
				AV16ActEventId = GetNextPar( );
				AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
				// The date is parsed from the request, then echoed back in the "99/99/9999"
				// picture so the client shows the same format it edits.
				A38ActFch = context.localUtil.ParseDateParm( GetNextPar( ));
				AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
				// ResetDate keeps only the time of day. Two start values on different days with
				// the same clock time therefore end up equal here.
				A39ActHorIni = DateTimeUtil.ResetDate( context.localUtil.ParseDTimeParm( GetNextPar( )));
				AssignAttri("", false, "A39ActHorIni", context.localUtil.TToC( A39ActHorIni, 0, 5, 0, 3, "/", ":", " "));
				A40ActHorFin = DateTimeUtil.ResetDate( context.localUtil.ParseDTimeParm( GetNextPar( )));
				AssignAttri("", false, "A40ActHorFin", context.localUtil.TToC( A40ActHorFin, 0, 5, 0, 3, "/", ":", " "));
				A34ActRegUseCod = GetNextPar( );
				AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				XC_35_1N56( AV16ActEventId, A38ActFch, A39ActHorIni, A40ActHorFin, A34ActRegUseCod) ;
				return  ;
			}
			// Reads the mode, a date and a user code, in that order, then has GXDSACACTCOD1N56
			// build the choices for the CActCod combobox from them.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxCallCrl_CACTCOD") == 0 )
			{
				AV19mode2 = GetNextPar( );
				AssignAttri("", false, "AV19mode2", AV19mode2);
				A38ActFch = context.localUtil.ParseDateParm( GetNextPar( ));
				AssignAttri("", false, "A38ActFch", context.localUtil.Format(A38ActFch, "99/99/9999"));
				AV18ResUseCod = GetNextPar( );
				AssignAttri("", false, "AV18ResUseCod", AV18ResUseCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GXDSACACTCOD1N56( AV19mode2, A38ActFch, AV18ResUseCod) ;
				return  ;
			}
			// Needs a single parameter, which is passed to GXDLATACTCOD_ST1N56 to build the
			// TActCod_ST list.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxCallCrl_TACTCOD_ST") == 0 )
			{
				AV8TrabCod_ST = GetNextPar( );
				AssignAttri("", false, "AV8TrabCod_ST", AV8TrabCod_ST);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GXDLATACTCOD_ST1N56( AV8TrabCod_ST) ;
				return  ;
			}
			// Takes the mode and the event id from the request, so the GX8ASAACTNRO1N56 call works
			// on the values in the request rather than on any held by the page.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel8_ACTNRO") == 0 )
			{
				Gx_mode = GetNextPar( );
				AssignAttri("", false, "Gx_mode", Gx_mode);
				AV16ActEventId = GetNextPar( );
				AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				GX8ASAACTNRO1N56( Gx_mode, AV16ActEventId) ;
				return  ;
			}
			// Each gxajaxExecAct_gxLoad branch reads its key values, echoes them to the client,
			// checks the call and runs the matching gxLoad method, then returns.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_39") == 0 )
			{
				A1CActCod = GetNextPar( );
				AssignAttri("", false, "A1CActCod", A1CActCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_39( A1CActCod) ;
				return  ;
			}
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_45") == 0 )
			{
				A3TTraCod = GetNextPar( );
				// Clearing the null flag marks the code just read as present before gxLoad_45 uses
				// it. The same is done for A4TrabCod and A36TActCod_ST below.
				n3TTraCod = false;
				AssignAttri("", false, "A3TTraCod", A3TTraCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_45( A3TTraCod) ;
				return  ;
			}
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_44") == 0 )
			{
				A4TrabCod = GetNextPar( );
				n4TrabCod = false;
				AssignAttri("", false, "A4TrabCod", A4TrabCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_44( A4TrabCod) ;
				return  ;
			}
			// This load needs two keys, read in the order A35TrabCod_ST then A36TActCod_ST.
			// Swapping the GetNextPar calls would pass each value in the other's place.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_43") == 0 )
			{
				A35TrabCod_ST = GetNextPar( );
				AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
				A36TActCod_ST = GetNextPar( );
				n36TActCod_ST = false;
				AssignAttri("", false, "A36TActCod_ST", A36TActCod_ST);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_43( A35TrabCod_ST, A36TActCod_ST) ;
				return  ;
			}
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_40") == 0 )
			{
				A37ActUseCod = GetNextPar( );
				AssignAttri("", false, "A37ActUseCod", A37ActUseCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_40( A37ActUseCod) ;
				return  ;
			}
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_41") == 0 )
			{
				A34ActRegUseCod = GetNextPar( );
				AssignAttri("", false, "A34ActRegUseCod", A34ActRegUseCod);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_41( A34ActRegUseCod) ;
				return  ;
			}
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_42") == 0 )
			{
				A35TrabCod_ST = GetNextPar( );
				AssignAttri("", false, "A35TrabCod_ST", A35TrabCod_ST);
				setAjaxCallMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxLoad_42( A35TrabCod_ST) ;
				return  ;
			}
			// Unlike the handlers above, this branch does not return. It switches to event mode,
			// takes the next parameter as gxfirstwebparm and carries on into the shared set-up.
			if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
			{
				setAjaxEventMode();
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar( );
			}
			else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
			{
				if ( ! IsValidAjaxCall( true) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = GetNextPar( );
			}
			else
			{
				// Checked with false as a plain request. The raw first parameter is then restored
				// so the value from the URL, not its decrypted form, becomes Gx_mode.
				if ( ! IsValidAjaxCall( false) )
				{
					GxWebError = 1;
					return  ;
				}
				gxfirstwebparm = gxfirstwebparm_bkp;
			}
			// Only a plain first entry sets the mode and filter values. After an event branch, the
			// Ajax or full-Ajax mode check skips this block. If the first value is "viewer",
			// nothing more is read. Any other value makes the next three parameters the event id,
			// the from date-time and the to date-time.
			if ( ! entryPointCalled && ! isAjaxCallMode( ) && ! isFullAjaxMode() )
			{
				Gx_mode = gxfirstwebparm;
				AssignAttri("", false, "Gx_mode", Gx_mode);
				if ( ! ( StringUtil.StrCmp(gxfirstwebparm,"viewer") == 0 ) )
				{
					AV16ActEventId = GetNextPar( );
					AssignAttri("", false, "AV16ActEventId", AV16ActEventId);
					// Parsed as a full date-time and formatted with both date and time. This
					// differs from A39ActHorIni and A40ActHorFin above, which keep only the time.
					AV14FchDesde = context.localUtil.ParseDTimeParm( GetNextPar( ));
					AssignAttri("", false, "AV14FchDesde", context.localUtil.TToC( AV14FchDesde, 10, 8, 0, 3, "/", ":", " "));
					AV13FchHasta = context.localUtil.ParseDTimeParm( GetNextPar( ));
					AssignAttri("", false, "AV13FchHasta", context.localUtil.TToC( AV13FchHasta, 10, 8, 0, 3, "/", ":", " "));
				}
			}
			// Turns script output back on, matching the disableJsOutput done after the first
			// parameter was read.
			if ( context.isSpaRequest( ) )
			{
				enableJsOutput();
			}
			// The cookie is created when it is missing or blank after trimming. Its value is the
			// encryption key, encrypted with the server key. The SetCookie result is kept in
			// gxcookieaux.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
			}
			// Decrypts the cookie with the same server key used at creation to get GXKey.
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
			// Saves whether script output was enabled before the single-page handling below. After
			// init_web_controls, output is turned back on only if it was enabled here, so control
			// set-up cannot switch on output that was off.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
			init_web_controls( ) ;
			if ( toggleJsOutput )
			{
				if ( context.isSpaRequest( ) )
				{
					enableJsOutput();
				}
			}
			// Metadata is added only for a full page load. Single-page requests skip it.
			if ( ! context.isSpaRequest( ) )
			{
				Form.Meta.addItem("generator", "GeneXus .NET Core 16_0_8-139369", 0) ;
				Form.Meta.addItem("description", "Actividad realizada", 0) ;
			}
			// Clears the context's redirect, user-return and handled state for this request.
			context.wjLoc = "";
			context.nUserReturn = 0;
			context.wbHandled = 0;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
			}
			// The CActCod combobox gets initial focus. The value is also sent to the client
			// through AssignAttri.
			GX_FocusControl = dynCActCod_Internalname ;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			wbErr = false;
			context.SetDefaultTheme("TemaAdminLTE");
			// Pushes the current URL onto the context when the client does not support local
			// storage.
			if ( ! context.IsLocalStorageSupported( ) )
			{
				context.PushCurrentUrl();
			}
		}

	}

}

/*
 * Gives the trnactividad form's fields their starting values, creates the one-slot arrays that
 * database cursors write into, and hands those arrays to two data store helpers. pr_default pairs
 * trnactividad__default with 37 buffer groups, arranged by that helper's cursor numbers.
 * pr_afprivado pairs trnactividad__afprivado, which defines no cursors, with an empty list. After
 * the bindings, the method seeds record defaults: both user code groups come from the session, the
 * registration time from the clock, and the start and end times are set to DateTime.MinValue. The
 * afprivado helper answers each cursor request with nothing and reports only its store name.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.DataAccess;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
namespace GeneXus.Programs
{
	public partial class trnactividad : GXDataArea
	{
		/// <summary>
		/// Strings become "", dates become DateTime.MinValue and helper objects are created, so
		/// later readers of these fields find values instead of null. Order matters in two places.
		/// The session has to be fetched before its user code is read at the end. Each buffer array
		/// has to exist before it goes into the pr_default list, because that list holds the array
		/// references that getResults later fills.
		/// </summary>
		public override void initialize( )
		{
			sPrefix = "";
			wcpOGx_mode = "";
			wcpOAV16ActEventId = "";
			wcpOAV14FchDesde = DateTime.MinValue;
			wcpOAV13FchHasta = DateTime.MinValue;
			Z38ActFch = DateTime.MinValue;
			Z163ActEventId = "";
			Z164ActFchReg = DateTime.MinValue;
			Z162ActDes = "";
			Z39ActHorIni = DateTime.MinValue;
			Z40ActHorFin = DateTime.MinValue;
			Z1CActCod = "";
			Z37ActUseCod = "";
			Z34ActRegUseCod = "";
			Z35TrabCod_ST = "";
			Z36TActCod_ST = "";
			scmdbuf = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			A38ActFch = DateTime.MinValue;
			A39ActHorIni = DateTime.MinValue;
			A40ActHorFin = DateTime.MinValue;
			A34ActRegUseCod = "";
			AV19mode2 = "";
			AV18ResUseCod = "";
			AV8TrabCod_ST = "";
			A1CActCod = "";
			A3TTraCod = "";
			A4TrabCod = "";
			A35TrabCod_ST = "";
			A36TActCod_ST = "";
			A37ActUseCod = "";
			GXKey = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Form = new GXWebForm();
			GX_FocusControl = "";
			ClassString = "";
			StyleString = "";
			AV24Var_Hora_Ini = DateTime.MinValue;
			lblTextblock1_Jsonclick = "";
			A183ActUseNomC = "";
			TempTags = "";
			A225CActFechaProg = "";
			A221CActFchIni = DateTime.MinValue;
			A219CActFchFin = DateTime.MinValue;
			A651TrabDes = "";
			A658TTraDes = "";
			lblTextblock2_Jsonclick = "";
			sImgUrl = "";
			A162ActDes = "";
			bttBtn_cancel_Jsonclick = "";
			bttBtn_enter_Jsonclick = "";
			lblTexthtml3_Jsonclick = "";
			A163ActEventId = "";
			A164ActFchReg = DateTime.MinValue;
			A182ActUseNom = "";
			A181ActUseApePat = "";
			A180ActUseApeMat = "";
			A215CActDes = "";
			A214CActCodDes = "";
			A224CActFchRepr = DateTime.MinValue;
			A223CActFchLim = DateTime.MinValue;
			A650TrabCodDes = "";
			A657TTraCodDes = "";
			A168ActRegUseNom = "";
			A167ActRegUseApePat = "";
			A166ActRegUseApeMat = "";
			A169ActRegUseNomC = "";
			AV17MsgError = "";
			A6ActSupUseCod = "";
			A652TrabDes_ST = "";
			A578TActDes_ST = "";
			AV31Pgmdesc = "";
			AV30Pgmname = "";
			forbiddenHiddens = new GXProperties();
			hsh = "";
			// Each cursor buffer is a one-element array because trnactividad__default.getResults
			// writes only slot [0] of each one. The bool arrays with an n prefix receive the
			// wasNull flag of the same column, so true marks the paired value as a database NULL.
			T001N5_A181ActUseApePat = new string[] {""} ;
			T001N5_n181ActUseApePat = new bool[] {false} ;
			T001N5_A180ActUseApeMat = new string[] {""} ;
			T001N5_n180ActUseApeMat = new bool[] {false} ;
			T001N5_A182ActUseNom = new string[] {""} ;
			T001N5_n182ActUseNom = new bool[] {false} ;
			T001N6_A167ActRegUseApePat = new string[] {""} ;
			T001N6_n167ActRegUseApePat = new bool[] {false} ;
			T001N6_A166ActRegUseApeMat = new string[] {""} ;
			T001N6_n166ActRegUseApeMat = new bool[] {false} ;
			T001N6_A168ActRegUseNom = new string[] {""} ;
			T001N6_n168ActRegUseNom = new bool[] {false} ;
			T001N7_A652TrabDes_ST = new string[] {""} ;
			sMode56 = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			// The session object kept here is read again at the end of this method to fill the
			// user code defaults, so this line has to stay above those reads.
			AV15WEBSESSION = context.GetSession();
			AV25HTTPREQUEST = new GxHttpRequest( context);
			AV26AActDes = "";
			AV27AActUsu = "";
			AV28AActUsuNom = "";
			GXt_char2 = "";
			Z181ActUseApePat = "";
			Z180ActUseApeMat = "";
			Z182ActUseNom = "";
			Z167ActRegUseApePat = "";
			Z166ActRegUseApeMat = "";
			Z168ActRegUseNom = "";
			Z652TrabDes_ST = "";
			Z215CActDes = "";
			Z221CActFchIni = DateTime.MinValue;
			Z219CActFchFin = DateTime.MinValue;
			Z224CActFchRepr = DateTime.MinValue;
			Z6ActSupUseCod = "";
			Z3TTraCod = "";
			Z4TrabCod = "";
			Z658TTraDes = "";
			Z651TrabDes = "";
			Z578TActDes_ST = "";
			// The T001N4 buffers hold the seven ACMACTI10 columns. The same shape is repeated for
			// T001N12, T001N25 and T001N34, because getResults reads those four cursors with a
			// single case.
			T001N4_A215CActDes = new string[] {""} ;
			T001N4_n215CActDes = new bool[] {false} ;
			T001N4_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
			T001N4_n221CActFchIni = new bool[] {false} ;
			T001N4_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
			T001N4_n219CActFchFin = new bool[] {false} ;
			T001N4_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
			T001N4_n224CActFchRepr = new bool[] {false} ;
			T001N4_A6ActSupUseCod = new string[] {""} ;
			T001N4_A3TTraCod = new string[] {""} ;
			T001N4_n3TTraCod = new bool[] {false} ;
			T001N4_A4TrabCod = new string[] {""} ;
			T001N4_n4TrabCod = new bool[] {false} ;
			T001N10_A658TTraDes = new string[] {""} ;
			T001N9_A651TrabDes = new string[] {""} ;
			// The int and short buffers are created as new int[1] or new short[1], so their only
			// slot starts at 0 rather than at an explicit value.
			T001N11_A33ActNro = new int[1] ;
			T001N11_A38ActFch = new DateTime[] {DateTime.MinValue} ;
			T001N11_A163ActEventId = new string[] {""} ;
			T001N11_n163ActEventId = new bool[] {false} ;
			T001N11_A164ActFchReg = new DateTime[] {DateTime.MinValue} ;
			T001N11_A181ActUseApePat = new string[] {""} ;
			T001N11_n181ActUseApePat = new bool[] {false} ;
			T001N11_A180ActUseApeMat = new string[] {""} ;
			T001N11_n180ActUseApeMat = new bool[] {false} ;
			T001N11_A182ActUseNom = new string[] {""} ;
			T001N11_n182ActUseNom = new bool[] {false} ;
			T001N11_A215CActDes = new string[] {""} ;
			T001N11_n215CActDes = new bool[] {false} ;
			T001N11_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
			T001N11_n221CActFchIni = new bool[] {false} ;
			T001N11_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
			T001N11_n219CActFchFin = new bool[] {false} ;
			T001N11_A651TrabDes = new string[] {""} ;
			T001N11_A658TTraDes = new string[] {""} ;
			T001N11_A652TrabDes_ST = new string[] {""} ;
			T001N11_A578TActDes_ST = new string[] {""} ;
			T001N11_A162ActDes = new string[] {""} ;
			T001N11_A39ActHorIni = new DateTime[] {DateTime.MinValue} ;
			T001N11_A40ActHorFin = new DateTime[] {DateTime.MinValue} ;
			T001N11_A167ActRegUseApePat = new string[] {""} ;
			T001N11_n167ActRegUseApePat = new bool[] {false} ;
			T001N11_A166ActRegUseApeMat = new string[] {""} ;
			T001N11_n166ActRegUseApeMat = new bool[] {false} ;
			T001N11_A168ActRegUseNom = new string[] {""} ;
			T001N11_n168ActRegUseNom = new bool[] {false} ;
			T001N11_A165ActPAvan = new short[1] ;
			T001N11_n165ActPAvan = new bool[] {false} ;
			T001N11_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
			T001N11_n224CActFchRepr = new bool[] {false} ;
			T001N11_A1CActCod = new string[] {""} ;
			T001N11_A37ActUseCod = new string[] {""} ;
			T001N11_A34ActRegUseCod = new string[] {""} ;
			T001N11_A35TrabCod_ST = new string[] {""} ;
			T001N11_A36TActCod_ST = new string[] {""} ;
			T001N11_n36TActCod_ST = new bool[] {false} ;
			T001N11_A6ActSupUseCod = new string[] {""} ;
			T001N11_A3TTraCod = new string[] {""} ;
			T001N11_n3TTraCod = new bool[] {false} ;
			T001N11_A4TrabCod = new string[] {""} ;
			T001N11_n4TrabCod = new bool[] {false} ;
			T001N8_A578TActDes_ST = new string[] {""} ;
			T001N12_A215CActDes = new string[] {""} ;
			T001N12_n215CActDes = new bool[] {false} ;
			T001N12_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
			T001N12_n221CActFchIni = new bool[] {false} ;
			T001N12_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
			T001N12_n219CActFchFin = new bool[] {false} ;
			T001N12_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
			T001N12_n224CActFchRepr = new bool[] {false} ;
			T001N12_A6ActSupUseCod = new string[] {""} ;
			T001N12_A3TTraCod = new string[] {""} ;
			T001N12_n3TTraCod = new bool[] {false} ;
			T001N12_A4TrabCod = new string[] {""} ;
			T001N12_n4TrabCod = new bool[] {false} ;
			T001N13_A658TTraDes = new string[] {""} ;
			T001N14_A651TrabDes = new string[] {""} ;
			T001N15_A578TActDes_ST = new string[] {""} ;
			T001N16_A181ActUseApePat = new string[] {""} ;
			T001N16_n181ActUseApePat = new bool[] {false} ;
			T001N16_A180ActUseApeMat = new string[] {""} ;
			T001N16_n180ActUseApeMat = new bool[] {false} ;
			T001N16_A182ActUseNom = new string[] {""} ;
			T001N16_n182ActUseNom = new bool[] {false} ;
			T001N17_A167ActRegUseApePat = new string[] {""} ;
			T001N17_n167ActRegUseApePat = new bool[] {false} ;
			T001N17_A166ActRegUseApeMat = new string[] {""} ;
			T001N17_n166ActRegUseApeMat = new bool[] {false} ;
			T001N17_A168ActRegUseNom = new string[] {""} ;
			T001N17_n168ActRegUseNom = new bool[] {false} ;
			T001N18_A652TrabDes_ST = new string[] {""} ;
			// The T001N19 buffer receives only ActNro, from a query that returns a row when that
			// number is already stored.
			T001N19_A33ActNro = new int[1] ;
			T001N3_A33ActNro = new int[1] ;
			T001N3_A38ActFch = new DateTime[] {DateTime.MinValue} ;
			T001N3_A163ActEventId = new string[] {""} ;
			T001N3_n163ActEventId = new bool[] {false} ;
			T001N3_A164ActFchReg = new DateTime[] {DateTime.MinValue} ;
			T001N3_A162ActDes = new string[] {""} ;
			T001N3_A39ActHorIni = new DateTime[] {DateTime.MinValue} ;
			T001N3_A40ActHorFin = new DateTime[] {DateTime.MinValue} ;
			T001N3_A165ActPAvan = new short[1] ;
			T001N3_n165ActPAvan = new bool[] {false} ;
			T001N3_A1CActCod = new string[] {""} ;
			T001N3_A37ActUseCod = new string[] {""} ;
			T001N3_A34ActRegUseCod = new string[] {""} ;
			T001N3_A35TrabCod_ST = new string[] {""} ;
			T001N3_A36TActCod_ST = new string[] {""} ;
			T001N3_n36TActCod_ST = new bool[] {false} ;
			// T001N20 and T001N21 each return at most one neighbouring ActNro, so a single int
			// slot is enough for each.
			T001N20_A33ActNro = new int[1] ;
			T001N21_A33ActNro = new int[1] ;
			T001N2_A33ActNro = new int[1] ;
			T001N2_A38ActFch = new DateTime[] {DateTime.MinValue} ;
			T001N2_A163ActEventId = new string[] {""} ;
			T001N2_n163ActEventId = new bool[] {false} ;
			T001N2_A164ActFchReg = new DateTime[] {DateTime.MinValue} ;
			T001N2_A162ActDes = new string[] {""} ;
			T001N2_A39ActHorIni = new DateTime[] {DateTime.MinValue} ;
			T001N2_A40ActHorFin = new DateTime[] {DateTime.MinValue} ;
			T001N2_A165ActPAvan = new short[1] ;
			T001N2_n165ActPAvan = new bool[] {false} ;
			T001N2_A1CActCod = new string[] {""} ;
			T001N2_A37ActUseCod = new string[] {""} ;
			T001N2_A34ActRegUseCod = new string[] {""} ;
			T001N2_A35TrabCod_ST = new string[] {""} ;
			T001N2_A36TActCod_ST = new string[] {""} ;
			T001N2_n36TActCod_ST = new bool[] {false} ;
			T001N22_A33ActNro = new int[1] ;
			T001N25_A215CActDes = new string[] {""} ;
			T001N25_n215CActDes = new bool[] {false} ;
			T001N25_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
			T001N25_n221CActFchIni = new bool[] {false} ;
			T001N25_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
			T001N25_n219CActFchFin = new bool[] {false} ;
			T001N25_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
			T001N25_n224CActFchRepr = new bool[] {false} ;
			T001N25_A6ActSupUseCod = new string[] {""} ;
			T001N25_A3TTraCod = new string[] {""} ;
			T001N25_n3TTraCod = new bool[] {false} ;
			T001N25_A4TrabCod = new string[] {""} ;
			T001N25_n4TrabCod = new bool[] {false} ;
			T001N26_A658TTraDes = new string[] {""} ;
			T001N27_A651TrabDes = new string[] {""} ;
			T001N28_A181ActUseApePat = new string[] {""} ;
			T001N28_n181ActUseApePat = new bool[] {false} ;
			T001N28_A180ActUseApeMat = new string[] {""} ;
			T001N28_n180ActUseApeMat = new bool[] {false} ;
			T001N28_A182ActUseNom = new string[] {""} ;
			T001N28_n182ActUseNom = new bool[] {false} ;
			T001N29_A167ActRegUseApePat = new string[] {""} ;
			T001N29_n167ActRegUseApePat = new bool[] {false} ;
			T001N29_A166ActRegUseApeMat = new string[] {""} ;
			T001N29_n166ActRegUseApeMat = new bool[] {false} ;
			T001N29_A168ActRegUseNom = new string[] {""} ;
			T001N29_n168ActRegUseNom = new bool[] {false} ;
			T001N30_A652TrabDes_ST = new string[] {""} ;
			T001N31_A578TActDes_ST = new string[] {""} ;
			T001N32_A33ActNro = new int[1] ;
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			// This i-prefixed group starts at neutral values here. The closing block overwrites
			// the user code, registration time and start and end time members, while i38ActFch and
			// i163ActEventId keep these values.
			i38ActFch = DateTime.MinValue;
			i163ActEventId = "";
			i39ActHorIni = DateTime.MinValue;
			i40ActHorFin = DateTime.MinValue;
			i164ActFchReg = DateTime.MinValue;
			i37ActUseCod = "";
			i34ActRegUseCod = "";
			gxdynajaxctrlcodr = new GxStringCollection();
			gxdynajaxctrldescr = new GxStringCollection();
			gxwrpcisep = "";
			// The T001N33 buffers receive a code pair and a description from ACMTRAB20. Unlike
			// most other buffers they come from a cursor that can return several rows.
			T001N33_A4TrabCod = new string[] {""} ;
			T001N33_n4TrabCod = new bool[] {false} ;
			T001N33_A31TActCod = new string[] {""} ;
			T001N33_A577TActDes = new string[] {""} ;
			T001N34_A215CActDes = new string[] {""} ;
			T001N34_n215CActDes = new bool[] {false} ;
			T001N34_A221CActFchIni = new DateTime[] {DateTime.MinValue} ;
			T001N34_n221CActFchIni = new bool[] {false} ;
			T001N34_A219CActFchFin = new DateTime[] {DateTime.MinValue} ;
			T001N34_n219CActFchFin = new bool[] {false} ;
			T001N34_A224CActFchRepr = new DateTime[] {DateTime.MinValue} ;
			T001N34_n224CActFchRepr = new bool[] {false} ;
			T001N34_A6ActSupUseCod = new string[] {""} ;
			T001N34_A3TTraCod = new string[] {""} ;
			T001N34_n3TTraCod = new bool[] {false} ;
			T001N34_A4TrabCod = new string[] {""} ;
			T001N34_n4TrabCod = new bool[] {false} ;
			T001N35_A658TTraDes = new string[] {""} ;
			T001N36_A651TrabDes = new string[] {""} ;
			T001N37_A652TrabDes_ST = new string[] {""} ;
			Z225CActFechaProg = "";
			Z223CActFchLim = DateTime.MinValue;
			Z657TTraCodDes = "";
			Z650TrabCodDes = "";
			ZV8TrabCod_ST = "";
			Z214CActCodDes = "";
			T001N38_A578TActDes_ST = new string[] {""} ;
			ZV24Var_Hora_Ini = DateTime.MinValue;
			// trnactividad__afprivado declares zero cursors, so an empty buffer list gives both
			// sides the same length.
			pr_afprivado = new DataStoreProvider(context, new trnactividad__afprivado(), new Object[][]{});
			// Group i of this list is the buffer set for cursor i of trnactividad__default: group
			// 0 belongs to T001N2, group 9 to the joined read T001N11, and group i in general to
			// T001N(i+2). Within a group, each array's position is the buf index that getResults
			// casts. Group 9 must therefore keep its 45 arrays in the order that case 9 reads
			// them, and putting a string[] where a DateTime[] is expected would make that cast
			// throw. Groups 21 and 22 are empty because those cursors run the UPDATE and DELETE
			// statements, which return no columns.
			pr_default = new DataStoreProvider(context, new trnactividad__default(), new Object[][]{
				new Object[] {
				T001N2_A33ActNro, T001N2_A38ActFch, T001N2_A163ActEventId, T001N2_n163ActEventId, T001N2_A164ActFchReg, T001N2_A162ActDes, T001N2_A39ActHorIni, T001N2_A40ActHorFin, T001N2_A165ActPAvan, T001N2_n165ActPAvan,
				T001N2_A1CActCod, T001N2_A37ActUseCod, T001N2_A34ActRegUseCod, T001N2_A35TrabCod_ST, T001N2_A36TActCod_ST, T001N2_n36TActCod_ST
				}
				, new Object[] {
				T001N3_A33ActNro, T001N3_A38ActFch, T001N3_A163ActEventId, T001N3_n163ActEventId, T001N3_A164ActFchReg, T001N3_A162ActDes, T001N3_A39ActHorIni, T001N3_A40ActHorFin, T001N3_A165ActPAvan, T001N3_n165ActPAvan,
				T001N3_A1CActCod, T001N3_A37ActUseCod, T001N3_A34ActRegUseCod, T001N3_A35TrabCod_ST, T001N3_A36TActCod_ST, T001N3_n36TActCod_ST
				}
				, new Object[] {
				T001N4_A215CActDes, T001N4_n215CActDes, T001N4_A221CActFchIni, T001N4_n221CActFchIni, T001N4_A219CActFchFin, T001N4_n219CActFchFin, T001N4_A224CActFchRepr, T001N4_n224CActFchRepr, T001N4_A6ActSupUseCod, T001N4_A3TTraCod,
				T001N4_n3TTraCod, T001N4_A4TrabCod, T001N4_n4TrabCod
				}
				, new Object[] {
				T001N5_A181ActUseApePat, T001N5_n181ActUseApePat, T001N5_A180ActUseApeMat, T001N5_n180ActUseApeMat, T001N5_A182ActUseNom, T001N5_n182ActUseNom
				}
				, new Object[] {
				T001N6_A167ActRegUseApePat, T001N6_n167ActRegUseApePat, T001N6_A166ActRegUseApeMat, T001N6_n166ActRegUseApeMat, T001N6_A168ActRegUseNom, T001N6_n168ActRegUseNom
				}
				, new Object[] {
				T001N7_A652TrabDes_ST
				}
				, new Object[] {
				T001N8_A578TActDes_ST
				}
				, new Object[] {
				T001N9_A651TrabDes
				}
				, new Object[] {
				T001N10_A658TTraDes
				}
				, new Object[] {
				T001N11_A33ActNro, T001N11_A38ActFch, T001N11_A163ActEventId, T001N11_n163ActEventId, T001N11_A164ActFchReg, T001N11_A181ActUseApePat, T001N11_n181ActUseApePat, T001N11_A180ActUseApeMat, T001N11_n180ActUseApeMat, T001N11_A182ActUseNom,
				T001N11_n182ActUseNom, T001N11_A215CActDes, T001N11_n215CActDes, T001N11_A221CActFchIni, T001N11_n221CActFchIni, T001N11_A219CActFchFin, T001N11_n219CActFchFin, T001N11_A651TrabDes, T001N11_A658TTraDes, T001N11_A652TrabDes_ST,
				T001N11_A578TActDes_ST, T001N11_A162ActDes, T001N11_A39ActHorIni, T001N11_A40ActHorFin, T001N11_A167ActRegUseApePat, T001N11_n167ActRegUseApePat, T001N11_A166ActRegUseApeMat, T001N11_n166ActRegUseApeMat, T001N11_A168ActRegUseNom, T001N11_n168ActRegUseNom,
				T001N11_A165ActPAvan, T001N11_n165ActPAvan, T001N11_A224CActFchRepr, T001N11_n224CActFchRepr, T001N11_A1CActCod, T001N11_A37ActUseCod, T001N11_A34ActRegUseCod, T001N11_A35TrabCod_ST, T001N11_A36TActCod_ST, T001N11_n36TActCod_ST,
				T001N11_A6ActSupUseCod, T001N11_A3TTraCod, T001N11_n3TTraCod, T001N11_A4TrabCod, T001N11_n4TrabCod
				}
				, new Object[] {
				T001N12_A215CActDes, T001N12_n215CActDes, T001N12_A221CActFchIni, T001N12_n221CActFchIni, T001N12_A219CActFchFin, T001N12_n219CActFchFin, T001N12_A224CActFchRepr, T001N12_n224CActFchRepr, T001N12_A6ActSupUseCod, T001N12_A3TTraCod,
				T001N12_n3TTraCod, T001N12_A4TrabCod, T001N12_n4TrabCod
				}
				, new Object[] {
				T001N13_A658TTraDes
				}
				, new Object[] {
				T001N14_A651TrabDes
				}
				, new Object[] {
				T001N15_A578TActDes_ST
				}
				, new Object[] {
				T001N16_A181ActUseApePat, T001N16_n181ActUseApePat, T001N16_A180ActUseApeMat, T001N16_n180ActUseApeMat, T001N16_A182ActUseNom, T001N16_n182ActUseNom
				}
				, new Object[] {
				T001N17_A167ActRegUseApePat, T001N17_n167ActRegUseApePat, T001N17_A166ActRegUseApeMat, T001N17_n166ActRegUseApeMat, T001N17_A168ActRegUseNom, T001N17_n168ActRegUseNom
				}
				, new Object[] {
				T001N18_A652TrabDes_ST
				}
				, new Object[] {
				T001N19_A33ActNro
				}
				, new Object[] {
				T001N20_A33ActNro
				}
				, new Object[] {
				T001N21_A33ActNro
				}
				, new Object[] {
				T001N22_A33ActNro
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				T001N25_A215CActDes, T001N25_n215CActDes, T001N25_A221CActFchIni, T001N25_n221CActFchIni, T001N25_A219CActFchFin, T001N25_n219CActFchFin, T001N25_A224CActFchRepr, T001N25_n224CActFchRepr, T001N25_A6ActSupUseCod, T001N25_A3TTraCod,
				T001N25_n3TTraCod, T001N25_A4TrabCod, T001N25_n4TrabCod
				}
				, new Object[] {
				T001N26_A658TTraDes
				}
				, new Object[] {
				T001N27_A651TrabDes
				}
				, new Object[] {
				T001N28_A181ActUseApePat, T001N28_n181ActUseApePat, T001N28_A180ActUseApeMat, T001N28_n180ActUseApeMat, T001N28_A182ActUseNom, T001N28_n182ActUseNom
				}
				, new Object[] {
				T001N29_A167ActRegUseApePat, T001N29_n167ActRegUseApePat, T001N29_A166ActRegUseApeMat, T001N29_n166ActRegUseApeMat, T001N29_A168ActRegUseNom, T001N29_n168ActRegUseNom
				}
				, new Object[] {
				T001N30_A652TrabDes_ST
				}
				, new Object[] {
				T001N31_A578TActDes_ST
				}
				, new Object[] {
				T001N32_A33ActNro
				}
				, new Object[] {
				T001N33_A4TrabCod, T001N33_A31TActCod, T001N33_A577TActDes
				}
				, new Object[] {
				T001N34_A215CActDes, T001N34_n215CActDes, T001N34_A221CActFchIni, T001N34_n221CActFchIni, T001N34_A219CActFchFin, T001N34_n219CActFchFin, T001N34_A224CActFchRepr, T001N34_n224CActFchRepr, T001N34_A6ActSupUseCod, T001N34_A3TTraCod,
				T001N34_n3TTraCod, T001N34_A4TrabCod, T001N34_n4TrabCod
				}
				, new Object[] {
				T001N35_A658TTraDes
				}
				, new Object[] {
				T001N36_A651TrabDes
				}
				, new Object[] {
				T001N37_A652TrabDes_ST
				}
				, new Object[] {
				T001N38_A578TActDes_ST
				}
			}
			);
			// These assignments replace the empty values given near the top, so the program
			// description and name set here are the ones this method leaves.
			AV31Pgmdesc = "Actividad realizada";
			AV30Pgmname = "TrnActividad";
			// The value stored under the session key SES_CODIGO_USUARIO is copied into the Z, i
			// and A members of the ActRegUseCod group and of the ActUseCod group, so a new record
			// starts with the same user code in both. The session is read six times rather than
			// once.
			Z34ActRegUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			i34ActRegUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			A34ActRegUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			Z37ActUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			i37ActUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			A37ActUseCod = AV15WEBSESSION.Get("SES_CODIGO_USUARIO");
			// Each of the three registration-time members gets its own DateTimeUtil.Now call, so
			// the three values are taken one after another from the context clock.
			Z164ActFchReg = DateTimeUtil.Now( context);
			A164ActFchReg = DateTimeUtil.Now( context);
			i164ActFchReg = DateTimeUtil.Now( context);
			// The end time and start time groups are set to DateTime.MinValue again, the same
			// value they received in the reset above, so they leave this method as empty dates.
			Z40ActHorFin = DateTime.MinValue;
			i40ActHorFin = DateTime.MinValue;
			A40ActHorFin = DateTime.MinValue;
			Z39ActHorIni = DateTime.MinValue;
			i39ActHorIni = DateTime.MinValue;
			A39ActHorIni = DateTime.MinValue;
		}
	}

	/// <summary>
	/// Data store helper that defines no cursors. initialize builds pr_afprivado from it with an
	/// empty buffer list, so no statement runs through it.
	/// </summary>
	public class trnactividad__afprivado : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Calls cursorDefinitions so the static array exists, then returns an empty cursor array,
		/// matching the empty buffer list passed to pr_afprivado.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Builds the definition array on the first call only. Because def is static, later
		/// instances reuse the same empty array.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
			  };
			}
		}

		/// <summary>
		/// The switch has no case labels, so every cursor number falls through and buf is left
		/// untouched.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		/// <summary>
		/// Like getResults, the empty switch binds no parameter for any cursor number.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
			}
		}

		/// <summary>
		/// Returns the fixed store name AFPRIVADO. It is the only member of this helper that yields
		/// a value.
		/// </summary>
		public String getDataStoreName( )
		{
			return "AFPRIVADO";
		}

		/// <summary>
		/// Static, so one array is shared by all instances and built once by cursorDefinitions.
		/// </summary>
		private static CursorDef[] def;
	}

}

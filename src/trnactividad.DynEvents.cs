/*
 * Registers, for the activity transaction form, the metadata of each client-side event: the
 * handler it runs, the variables and form fields it sends (iparms) and those it sends back
 * (oparms). Each event's metadata is split over two consecutive setEventMetadata calls under the
 * same key. The first call opens the object with the handler and inputs, and the second adds the
 * outputs and closes the brace. The file also holds the teardown path: cleanup flushes output,
 * closes the form's open cursors and closes connections only for a main object.
 */
using Microsoft.AspNetCore.Http;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using System.Xml.Serialization;
using GeneXus.Programs;
using Microsoft.Extensions.Logging;
namespace GeneXus.Programs
{
   public partial class trnactividad : GXDataArea
   {
      /// <summary>
      /// Each iparms or oparms entry pairs an in-memory variable (av) with its form field (fld) and
      /// a picture mask (pic). Entries with only av, such as dynCActCod, name a dynamic combo
      /// control rather than a field. The two calls for one key must stay adjacent and in this
      /// order, because the first fragment leaves the object open and only the second closes it.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // ENTER posts the whole form (postForm:true) along with the mode and the date range, and
         // returns no outputs, as the next call shows.
         setEventMetadata("ENTER","{handler:'UserMainFullajax',iparms:[{postForm:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'AV16ActEventId',fld:'vACTEVENTID',pic:''},{av:'AV14FchDesde',fld:'vFCHDESDE',pic:'99/99/9999 99:99:99'},{av:'AV13FchHasta',fld:'vFCHHASTA',pic:'99/99/9999 99:99:99'}]");
         setEventMetadata("ENTER",",oparms:[]}");
         // REFRESH sends the record's key and audit fields (activity number, date, event id,
         // registration timestamp and user codes) and also declares no outputs.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A33ActNro',fld:'ACTNRO',pic:'ZZZZZZZ9'},{av:'A38ActFch',fld:'ACTFCH',pic:''},{av:'A163ActEventId',fld:'ACTEVENTID',pic:''},{av:'A164ActFchReg',fld:'ACTFCHREG',pic:'99/99/9999 99:99:99'},{av:'A37ActUseCod',fld:'ACTUSECOD',pic:''},{av:'A34ActRegUseCod',fld:'ACTREGUSECOD',pic:''}]");
         setEventMetadata("REFRESH",",oparms:[]}");
         // Clicking the CActCod combo sends the selected code and the activity user, and writes
         // back only the ActPAvan value (mask ZZ9).
         setEventMetadata("CACTCOD.CLICK","{handler:'E121N2',iparms:[{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'A37ActUseCod',fld:'ACTUSECOD',pic:''}]");
         setEventMetadata("CACTCOD.CLICK",",oparms:[{av:'A165ActPAvan',fld:'ACTPAVAN',pic:'ZZ9'}]}");
         // After the transaction commits, the handler receives the description, progress and
         // program name/description. Its outputs include the AActDes, AActUsu and AActUsuNom
         // variables.
         setEventMetadata("AFTER TRN","{handler:'E131N2',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'A162ActDes',fld:'ACTDES',pic:''},{av:'AV30Pgmname',fld:'vPGMNAME',pic:''},{av:'AV31Pgmdesc',fld:'vPGMDESC',pic:''},{av:'A37ActUseCod',fld:'ACTUSECOD',pic:''},{av:'A165ActPAvan',fld:'ACTPAVAN',pic:'ZZ9'}]");
         setEventMetadata("AFTER TRN",",oparms:[{av:'AV26AActDes',fld:'vAACTDES',pic:''},{av:'AV27AActUsu',fld:'vAACTUSU',pic:''},{av:'AV28AActUsuNom',fld:'vAACTUSUNOM',pic:''},{av:'AV31Pgmdesc',fld:'vPGMDESC',pic:''},{av:'AV30Pgmname',fld:'vPGMNAME',pic:''}]}");
         // VALIDV_MODE2, VALIDV_TRABCOD_ST and VALID_ACTFCH take the same core inputs: mode2,
         // activity date, ResUseCod, CActCod, TrabCod_ST and TActCod_ST. They differ in what they
         // reload: this one refreshes the CActCod combo, and VALIDV_TRABCOD_ST refreshes
         // TActCod_ST.
         setEventMetadata("VALIDV_MODE2","{handler:'Validv_Mode2',iparms:[{av:'AV19mode2',fld:'vMODE2',pic:''},{av:'A38ActFch',fld:'ACTFCH',pic:''},{av:'AV18ResUseCod',fld:'vRESUSECOD',pic:''},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'AV8TrabCod_ST',fld:'vTRABCOD_ST',pic:''},{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''}]");
         setEventMetadata("VALIDV_MODE2",",oparms:[{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''}]}");
         // Validators registered with empty iparms and oparms, like this one, exchange no values
         // with the server through the metadata.
         setEventMetadata("VALIDV_VAR_HORA_INI","{handler:'Validv_Var_hora_ini',iparms:[]");
         setEventMetadata("VALIDV_VAR_HORA_INI",",oparms:[]}");
         setEventMetadata("VALIDV_CODERROR","{handler:'Validv_Coderror',iparms:[]");
         setEventMetadata("VALIDV_CODERROR",",oparms:[]}");
         // VALID_CACTCOD has the widest input set, including the dates, type, work and description
         // fields that depend on the chosen code.
         setEventMetadata("VALID_CACTCOD","{handler:'Valid_Cactcod',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A221CActFchIni',fld:'CACTFCHINI',pic:''},{av:'A219CActFchFin',fld:'CACTFCHFIN',pic:''},{av:'A224CActFchRepr',fld:'CACTFCHREPR',pic:''},{av:'A3TTraCod',fld:'TTRACOD',pic:''},{av:'A658TTraDes',fld:'TTRADES',pic:''},{av:'A4TrabCod',fld:'TRABCOD',pic:''},{av:'A651TrabDes',fld:'TRABDES',pic:'@!'},{av:'A35TrabCod_ST',fld:'TRABCOD_ST',pic:''},{av:'A215CActDes',fld:'CACTDES',pic:''},{av:'AV19mode2',fld:'vMODE2',pic:''},{av:'A38ActFch',fld:'ACTFCH',pic:''},{av:'AV18ResUseCod',fld:'vRESUSECOD',pic:''},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'AV8TrabCod_ST',fld:'vTRABCOD_ST',pic:''},{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''},{av:'A6ActSupUseCod',fld:'ACTSUPUSECOD',pic:''},{av:'A225CActFechaProg',fld:'CACTFECHAPROG',pic:''},{av:'A223CActFchLim',fld:'CACTFCHLIM',pic:''},{av:'A657TTraCodDes',fld:'TTRACODDES',pic:''},{av:'A650TrabCodDes',fld:'TRABCODDES',pic:''},{av:'A652TrabDes_ST',fld:'TRABDES_ST',pic:'@!'},{av:'A214CActCodDes',fld:'CACTCODDES',pic:''}]");
         // Its outputs return those dependent fields and change the Link property of the PROMPT_36
         // control. This is the only entry in the method that targets a control property instead
         // of a variable.
         setEventMetadata("VALID_CACTCOD",",oparms:[{av:'A215CActDes',fld:'CACTDES',pic:''},{av:'A221CActFchIni',fld:'CACTFCHINI',pic:''},{av:'A219CActFchFin',fld:'CACTFCHFIN',pic:''},{av:'A224CActFchRepr',fld:'CACTFCHREPR',pic:''},{av:'A6ActSupUseCod',fld:'ACTSUPUSECOD',pic:''},{av:'A3TTraCod',fld:'TTRACOD',pic:''},{av:'A4TrabCod',fld:'TRABCOD',pic:''},{av:'A225CActFechaProg',fld:'CACTFECHAPROG',pic:''},{av:'A223CActFchLim',fld:'CACTFCHLIM',pic:''},{av:'A658TTraDes',fld:'TTRADES',pic:''},{av:'A657TTraCodDes',fld:'TTRACODDES',pic:''},{av:'A651TrabDes',fld:'TRABDES',pic:'@!'},{av:'A650TrabCodDes',fld:'TRABCODDES',pic:''},{av:'A35TrabCod_ST',fld:'TRABCOD_ST',pic:''},{av:'A652TrabDes_ST',fld:'TRABDES_ST',pic:'@!'},{ctrl:'PROMPT_36',prop:'Link'},{av:'AV8TrabCod_ST',fld:'vTRABCOD_ST',pic:''},{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''},{av:'A214CActCodDes',fld:'CACTCODDES',pic:''}]}");
         setEventMetadata("VALID_ACTPAVAN","{handler:'Valid_Actpavan',iparms:[]");
         setEventMetadata("VALID_ACTPAVAN",",oparms:[]}");
         setEventMetadata("VALID_CACTFCHINI","{handler:'Valid_Cactfchini',iparms:[]");
         setEventMetadata("VALID_CACTFCHINI",",oparms:[]}");
         setEventMetadata("VALID_CACTFCHFIN","{handler:'Valid_Cactfchfin',iparms:[]");
         setEventMetadata("VALID_CACTFCHFIN",",oparms:[]}");
         setEventMetadata("VALID_TRABCOD","{handler:'Valid_Trabcod',iparms:[]");
         setEventMetadata("VALID_TRABCOD",",oparms:[]}");
         setEventMetadata("VALID_TRABDES","{handler:'Valid_Trabdes',iparms:[]");
         setEventMetadata("VALID_TRABDES",",oparms:[]}");
         setEventMetadata("VALIDV_TRABCOD_ST","{handler:'Validv_Trabcod_st',iparms:[{av:'AV19mode2',fld:'vMODE2',pic:''},{av:'A38ActFch',fld:'ACTFCH',pic:''},{av:'AV18ResUseCod',fld:'vRESUSECOD',pic:''},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'AV8TrabCod_ST',fld:'vTRABCOD_ST',pic:''},{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''}]");
         setEventMetadata("VALIDV_TRABCOD_ST",",oparms:[{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''}]}");
         setEventMetadata("VALID_TRABCOD_ST","{handler:'Valid_Trabcod_st',iparms:[]");
         setEventMetadata("VALID_TRABCOD_ST",",oparms:[]}");
         setEventMetadata("VALID_TTRADES","{handler:'Valid_Ttrades',iparms:[]");
         setEventMetadata("VALID_TTRADES",",oparms:[]}");
         // Validating TActCod_ST also needs TrabCod_ST, and it returns only the matching
         // description TActDes_ST.
         setEventMetadata("VALID_TACTCOD_ST","{handler:'Valid_Tactcod_st',iparms:[{av:'A35TrabCod_ST',fld:'TRABCOD_ST',pic:''},{av:'AV19mode2',fld:'vMODE2',pic:''},{av:'A38ActFch',fld:'ACTFCH',pic:''},{av:'AV18ResUseCod',fld:'vRESUSECOD',pic:''},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'AV8TrabCod_ST',fld:'vTRABCOD_ST',pic:''},{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''},{av:'A578TActDes_ST',fld:'TACTDES_ST',pic:'@!'}]");
         setEventMetadata("VALID_TACTCOD_ST",",oparms:[{av:'A578TActDes_ST',fld:'TACTDES_ST',pic:'@!'}]}");
         // Changing the activity date sends Var_Hora_Ini (mask 99:99) and returns it, so the
         // start-time variable can be recomputed; it also reloads the CActCod combo.
         setEventMetadata("VALID_ACTFCH","{handler:'Valid_Actfch',iparms:[{av:'AV19mode2',fld:'vMODE2',pic:''},{av:'A38ActFch',fld:'ACTFCH',pic:''},{av:'AV18ResUseCod',fld:'vRESUSECOD',pic:''},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''},{av:'AV8TrabCod_ST',fld:'vTRABCOD_ST',pic:''},{av:'dynTActCod_ST'},{av:'A36TActCod_ST',fld:'TACTCOD_ST',pic:''},{av:'AV24Var_Hora_Ini',fld:'vVAR_HORA_INI',pic:'99:99'}]");
         setEventMetadata("VALID_ACTFCH",",oparms:[{av:'AV24Var_Hora_Ini',fld:'vVAR_HORA_INI',pic:'99:99'},{av:'dynCActCod'},{av:'A1CActCod',fld:'CACTCOD',pic:''}]}");
         setEventMetadata("VALID_ACTHORINI","{handler:'Valid_Acthorini',iparms:[]");
         setEventMetadata("VALID_ACTHORINI",",oparms:[]}");
         setEventMetadata("VALID_ACTHORFIN","{handler:'Valid_Acthorfin',iparms:[]");
         setEventMetadata("VALID_ACTHORFIN",",oparms:[]}");
         setEventMetadata("VALID_ACTDES","{handler:'Valid_Actdes',iparms:[]");
         setEventMetadata("VALID_ACTDES",",oparms:[]}");
      }

      /// <summary>
      /// The order is flush, then cursors, then connections, so buffered output is written before
      /// data resources are released. When IsMain is false the connections stay open.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
      }

      /// <summary>
      /// Closes thirteen cursor indexes on pr_default; only the listed indexes are closed here, and
      /// any other cursor on that provider is left as it is.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(32);
         pr_default.close(23);
         pr_default.close(26);
         pr_default.close(27);
         pr_default.close(36);
         pr_default.close(29);
         pr_default.close(35);
         pr_default.close(28);
         pr_default.close(34);
         pr_default.close(25);
         pr_default.close(33);
         pr_default.close(24);
      }

   }

}

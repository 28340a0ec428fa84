/*
 * Returns through aP1_GxScript the HTML of a script for a date input. The script gives the input
 * whose id is the trimmed attribute name a dd/mm/aaaa placeholder, a pattern of two, two and four
 * digits, and a ten-character limit, and it inserts the slashes as the user types. execute clears
 * the output, runs initialize and executePrivate, and hands the built text back.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class aprc_get_formt_fecha : GXProcedure
   {
      public aprc_get_formt_fecha( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GxAtributoName ,
                           out string aP1_GxScript )
      {
         this.AV8GxAtributoName = aP0_GxAtributoName;
         this.AV9GxScript = "" ;
         initialize();
         executePrivate();
         aP1_GxScript=this.AV9GxScript;
      }

      void executePrivate( )
      {
         /* Date dd/mm/aaaa: placeholder, pattern and the slashes while typing */
         AV9GxScript = "<script>(function(){var e=document.getElementById('" + StringUtil.Trim( AV8GxAtributoName) + "');if(!e)return;";
         // The element is looked up by the name with spaces removed at both ends. When no element
         // has that id, the script returns at once and changes nothing.
         AV9GxScript = AV9GxScript + "e.placeholder='dd/mm/aaaa';e.pattern='[0-9]{2}/[0-9]{2}/[0-9]{4}';e.maxLength=10;";
         // On each input event, non-digits are dropped, at most eight digits are kept, and slashes
         // are put back after the second and fourth digits. Typing 2512 shows 25/12, and pasting
         // 25-12-2024 shows 25/12/2024.
         AV9GxScript = AV9GxScript + "e.addEventListener('input',function(){var v=e.value.replace(/[^0-9]/g,'').slice(0,8);";
         AV9GxScript = AV9GxScript + "e.value=v.length>4?v.slice(0,2)+'/'+v.slice(2,4)+'/'+v.slice(4):(v.length>2?v.slice(0,2)+'/'+v.slice(2):v);});})();</script>";
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8GxAtributoName ;
      private string AV9GxScript ;
   }

}

/*
 * Returns through aP1_GxScript the HTML of a script for a time input. The script gives the input
 * whose id is the trimmed attribute name an hh:mm placeholder, a 24-hour pattern and a
 * five-character limit, and it inserts the colon as the user types. execute clears the output,
 * runs initialize and executePrivate, and hands the built text back.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class aprc_get_formt_hora : GXProcedure
   {
      public aprc_get_formt_hora( IGxContext context )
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
         /* Time hh:mm: placeholder, pattern and the colon while typing */
         AV9GxScript = "<script>(function(){var e=document.getElementById('" + StringUtil.Trim( AV8GxAtributoName) + "');if(!e)return;";
         // Uses the same lookup by trimmed name as the date script, so a missing element leaves
         // the page as it is.
         AV9GxScript = AV9GxScript + "e.placeholder='hh:mm';e.pattern='([01][0-9]|2[0-3]):[0-5][0-9]';e.maxLength=5;";
         // Only digits are kept, at most four, with a colon after the second digit: 0930 shows
         // 09:30 and 123 shows 12:3. The range 00:00 to 23:59 rests on the pattern attribute
         // alone.
         AV9GxScript = AV9GxScript + "e.addEventListener('input',function(){var v=e.value.replace(/[^0-9]/g,'').slice(0,4);";
         AV9GxScript = AV9GxScript + "e.value=v.length>2?v.slice(0,2)+':'+v.slice(2):v;});})();</script>";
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

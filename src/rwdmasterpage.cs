/*
 * Renders the page around a data area. It runs the data area's start event and dispatches its
 * events unless the start already handled the request. It stops there on a 403 status or an ajax
 * request. Otherwise it writes the headers, opens the form, then writes the context's messages and
 * the content, closes the form, and ends the body and html. master_styles adds the colours for the
 * two message classes.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
namespace GeneXus.Programs
{
	public class rwdmasterpage : GXMasterPage
	{
		public override void webExecute( )
		{
			DataArea.ExecuteStartEvent();
			if ( context.wbHandled == 0 )
			{
				DataArea.DispatchEvents();
			}
			/* Nothing more after the data area's 403 Forbidden, nor in an ajax answer */
			if ( ( context.HttpContext.Response.StatusCode == 403 ) || context.isAjaxRequest( ) )
			{
				return  ;
			}
			DataArea.RenderHtmlHeaders();
			DataArea.RenderHtmlOpenForm();
			RenderMessages( ) ;
			DataArea.RenderHtmlContent();
			DataArea.RenderHtmlCloseForm();
			context.WriteHtmlTextNl( "</body>") ;
			context.WriteHtmlTextNl( "</html>") ;
		}

		protected void RenderMessages( )
		{
			context.WriteHtmlText( "<div id=\"gxErrorViewer\">") ;
			idxLst = 1;
			while ( idxLst <= context.GX_msglist.ItemCount )
			{
				// Message items are counted from 1, since getItemText subtracts 1. Type 1 renders
				// as an error, and any other type renders as info.
				context.WriteHtmlText( "<div class=\""+((context.GX_msglist.getItemType(idxLst)==1) ? "gx-error-message" : "gx-info-message")+"\">") ;
				context.SendWebValue( context.GX_msglist.getItemText(idxLst)) ;
				context.WriteHtmlText( "</div>") ;
				idxLst = idxLst+1;
			}
			context.WriteHtmlTextNl( "</div>") ;
		}

		public override void master_styles( )
		{
			context.WriteHtmlTextNl( "<style>body{opacity:1!important}.gx-error-message{color:#c00}.gx-info-message{color:#060}</style>") ;
		}

		private int idxLst ;
	}

}

using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
/// <summary>
/// The master page: it drives the data area's life cycle (start, events, then the page) and
/// wraps the data area's content in the application's page.
/// </summary>
public class appmasterpage : GXMasterPage
{
   public appmasterpage( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   /// <summary>
   /// A pending redirect ends the request before anything is written.
   /// </summary>
   public override void webExecute( )
   {
      if ( dataArea.ExecuteStartEvent( ) != 0 )
      {
         return  ;
      }
      dataArea.DispatchEvents( ) ;
      if ( GxWebStd.gx_redirect( context) )
      {
         return  ;
      }
      dataArea.RenderHtmlHeaders( ) ;
      dataArea.RenderHtmlOpenForm( ) ;
      context.WriteHtmlText( "<div class=\"MasterPage\"><div class=\"MasterHeader\">") ;
      context.SendWebValue( dataArea.GetPgmdesc( )) ;
      context.WriteHtmlTextNl( "</div>") ;
      dataArea.RenderHtmlContent( ) ;
      context.WriteHtmlTextNl( "</div>") ;
      if ( GxWebStd.gx_redirect( context) )
      {
         return  ;
      }
      dataArea.RenderHtmlCloseForm( ) ;
      context.WriteHtmlTextNl( "</body>") ;
      context.WriteHtmlTextNl( "</html>") ;
   }

   public override void master_styles( )
   {
      context.WriteHtmlTextNl( "<style>.MasterHeader{font-size:1.4em;font-weight:bold;margin:8px 0} .Grid td,.Grid th{padding:2px 8px} .gx-error-message{color:#b00} fieldset{margin:6px 0}</style>") ;
   }

}

}

/*
 * Shows a confirmation popup inside the application's master page and hands the chosen answer back
 * to the caller. webExecute prepares state, reads the three parameters, then passes control to
 * appmasterpage, which calls back into the Render methods and the event handlers. The title serves
 * both as the group caption and, through GetPgmdesc, as the master page header, while the message
 * is written as a paragraph. The answer goes out in the hidden field vRESPUESTA, and the event
 * metadata maps each button's handler output onto that field.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Encryption;
using GeneXus.Metadata;
using GeneXus.WebControls;
namespace GeneXus.Programs {
/// <summary>
/// Popup that asks to confirm: it shows a title and a message with the buttons "Sí" and "No", and
/// returns "S" or "N" as its out answer.
/// </summary>
public class confirm : GXDataArea, System.Web.SessionState.IRequiresSessionState
{
   public confirm( )
   {
      // The page owns a fresh context; the master page below gets a separate GxContext that shares
      // its handle, data stores and HTTP context.
      context = new GxContext( );
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   /// <summary>
   /// The parameters come in the order the caller sends them: title, message, answer.
   /// </summary>
   protected void INITWEB( )
   {
      initialize_properties( ) ;
      // GetNextPar consumes parameters in sequence, so swapping these reads would swap the values
      // the page shows.
      if ( nGotPars == 0 )
      {
         AV8Titulo = GetNextPar( );
         AV9Mensaje = GetNextPar( );
         // The answer passed in is kept until a button replaces it, and it is written back into
         // vRESPUESTA on every render.
         AV10Respuesta = GetNextPar( );
      }
   }

   public override void webExecute( )
   {
      createObjects();
      // initialize must run before INITWEB, because initialize_properties sets Form.Caption and
      // Form is only created in initialize.
      initialize();
      INITWEB( ) ;
      MasterPageObj = (GeneXus.Http.GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
      MasterPageObj.setDataArea(this,false);
      // The master page runs the start event, dispatches the button events and renders; a redirect
      // raised along the way stops it before the page is written.
      MasterPageObj.webExecute();
      // cleanup runs only after the master page has finished rendering.
      cleanup();
   }

   public override void RenderHtmlHeaders( )
   {
      GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
   }

   public override void RenderHtmlOpenForm( )
   {
      context.WriteHtmlText( "<title>") ;
      // The browser title comes from Form.Caption, which initialize_properties fixes as
      // "Confirmación"; the caller's title appears only in the group and the master header.
      context.SendWebValue( Form.Caption) ;
      context.WriteHtmlTextNl( "</title>") ;
      MasterPageObj.master_styles();
      context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.CloseHtmlHeader();
      context.WriteHtmlText( "<body class=\"form-horizontal Form\" style='opacity:0;'>") ;
      // Posts back to confirm.aspx itself, so a button press is handled by this same class.
      context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" action=\"" + formatLink("confirm.aspx") + "\">") ;
   }

   public override void RenderHtmlContent( )
   {
      GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
      // The caller's title is the caption of the group around the message and buttons.
      GxWebStd.gx_group_start(context, grpGroup1_Internalname, AV8Titulo, 1, 0, "px", 0, "px", "GrupoTitulo", "", "");
      context.WriteHtmlText( "<p id=\""+lblMensaje_Internalname+"\">") ;
      context.SendWebValue( AV9Mensaje) ;
      context.WriteHtmlText( "</p>") ;
      // Pressing "Sí" raises the 'SI' event, which InitializeDynEvents routes to E110X2; "No"
      // below raises 'NO' for E120X2.
      GxWebStd.gx_button_ctrl( context, bttBtnsi_Internalname, "", "Sí", "", 5, "Sí", "", "", "Button", 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'SI\\'."+"'", "", "", context.GetButtonType( ), "");
      GxWebStd.gx_button_ctrl( context, bttBtnno_Internalname, "", "No", "", 5, "No", "", "", "Button", 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'NO\\'."+"'", "", "", context.GetButtonType( ), "");
      context.WriteHtmlText( "</fieldset>") ;
      GxWebStd.gx_div_end( context, "left", "top", "div");
   }

   public override void RenderHtmlCloseForm( )
   {
      // RTrim drops trailing blanks, so a padded answer such as "S  " is sent as "S".
      GxWebStd.gx_hidden_field( context, "vRESPUESTA", StringUtil.RTrim( AV10Respuesta));
      SendState();
      context.WriteHtmlTextNl( "</form>") ;
   }

   public override String GetPgmdesc( )
   {
      // The master page writes this value into its header, so the header shows the caller's title
      // and not the form caption.
      return AV8Titulo ;
   }

   /// <summary>
   /// "Sí": the answer is "S" and the popup returns it to its caller.
   /// </summary>
   protected void E110X2( )
   {
      /* 'Si' Routine */
      AV10Respuesta = "S";
      // The single-element array carries the answer back as the popup's one out value.
      context.setWebReturnParms(new Object[] {AV10Respuesta});
   }

   /// <summary>
   /// "No": the answer is "N".
   /// </summary>
   protected void E120X2( )
   {
      /* 'No' Routine */
      AV10Respuesta = "N";
      context.setWebReturnParms(new Object[] {AV10Respuesta});
   }

   public override void initialize_properties( )
   {
      divMaintable_Internalname = "MAINTABLE";
      grpGroup1_Internalname = "GROUP1";
      lblMensaje_Internalname = "MENSAJE";
      bttBtnsi_Internalname = "BTNSI";
      bttBtnno_Internalname = "BTNNO";
      Form.Caption = "Confirmación";
   }

   /// <summary>
   /// Each event is declared in two halves that join into one string, handler and inputs first,
   /// then ",oparms:...}", so the second call must follow the first. Both buttons take no inputs
   /// and output AV10Respuesta through vRESPUESTA.
   /// </summary>
   public override void InitializeDynEvents( )
   {
      setEventMetadata("'SI'","{handler:'E110X2',iparms:[]");
      setEventMetadata("'SI'",",oparms:[{av:'AV10Respuesta',fld:'vRESPUESTA',pic:''}]}");
      setEventMetadata("'NO'","{handler:'E120X2',iparms:[]");
      setEventMetadata("'NO'",",oparms:[{av:'AV10Respuesta',fld:'vRESPUESTA',pic:''}]}");
   }

   public override void initialize( )
   {
      AV8Titulo = "";
      AV9Mensaje = "";
      AV10Respuesta = "";
      // Form is created here, before INITWEB runs initialize_properties, which writes its Caption.
      Form = new GXWebForm();
   }

   private short nGotPars ;
   private String AV8Titulo ;
   private String AV9Mensaje ;
   private String AV10Respuesta ;
   private String divMaintable_Internalname ;
   private String grpGroup1_Internalname ;
   private String lblMensaje_Internalname ;
   private String bttBtnsi_Internalname ;
   private String bttBtnno_Internalname ;
   private GXWebForm Form ;
}

}

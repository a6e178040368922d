/*
 * Serves a page that lists shifts in a paged grid of ten rows, filtered by a date period and an
 * optional shift code, and lets the user add, open or delete a shift's schedule. webExecute sends
 * Ajax calls through INITWEB and otherwise lets the master page run start-up, events and refresh.
 * EVT0J2 turns the posted _EventName into a handler call. On refresh, E200J2 runs a confirmed
 * deletion and stores the filter, RF0J2 reads the grid cursor and hands each record to E210J2, and
 * sendrow_482 emits the accepted rows. State passes between requests in hidden fields, some signed
 * with tokens.
 */
using System;
using System.Xml.Serialization;
using System.Web;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XMLSerializer;
using GeneXus.Db;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Encryption;
using GeneXus.Metadata;
using GeneXus.Http.Server;
using GeneXus.WebControls.Design;
namespace GeneXus.Programs {
/// <summary>
/// Page class that keeps all filter, grid, paging and pending-delete state in fields. The start-up,
/// event, refresh and rendering methods read and write those same fields during one request, so the
/// order in which they run decides which values each one sees. Much of that state is echoed into
/// hidden fields and read back on the next post.
/// </summary>
public class liscrogrupo : GXDataArea, System.Web.SessionState.IRequiresSessionState
{
   /// <summary>
   /// Stand-alone entry point. It builds its own context, loads the data stores and sets IsMain,
   /// and IsMain is what lets cleanup close the database connections when the request ends.
   /// </summary>
   public liscrogrupo( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
      dsMaster = context.GetDataStore("Master");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   /// <summary>
   /// Nested entry point. It reuses the caller's context and that context's data stores and leaves
   /// IsMain false, so cleanup does not close connections that belong to the caller.
   /// </summary>
   public liscrogrupo( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
      dsMaster = context.GetDataStore("Master");
      dsDefault = context.GetDataStore("Default");
   }

   /// <summary>
   /// Public entry for running the page directly. isStatic is cleared and the same webExecute
   /// pipeline as a normal request runs.
   /// </summary>
   public void execute( )
   {
      executePrivate();
   }

   private void executePrivate( )
   {
      isStatic = false;
      webExecute();
   }

   protected override void createObjects( )
   {
   }

   /// <summary>
   /// Classifies the request by its first parameter, taken after DecryptAjaxCall, and does so only
   /// while nGotPars is 0. Dyncall and new-row requests are answered here and return, as do grid
   /// refresh requests. Event markers move on to the next parameter. Anything else is a plain page
   /// request. Every Ajax branch rejects an invalid call by setting GxWebError to 1, and that later
   /// stops ExecuteStartEvent from starting the page and RenderHtmlContent from drawing it.
   /// </summary>
   protected void INITWEB( )
   {
      initialize_properties( ) ;
      if ( nGotPars == 0 )
      {
         entryPointCalled = false;
         gxfirstwebparm = GetNextPar( );
         gxfirstwebparm_bkp = gxfirstwebparm;
         gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
         // The JS output state is saved first. In SPA requests output is turned off while
         // parameters are read and turned back on at the end only if it was on before.
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            // A dynamic call is answered completely by dyncall with the next parameter, so the
            // page pipeline never runs for it.
            dyncall( GetNextPar( ));
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
         {
            // Event requests switch to Ajax event mode, move gxfirstwebparm to the next parameter
            // and then continue into the normal pipeline, where EVT0J2 handles the event.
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
            // Full-Ajax event requests are validated and skip their marker, but unlike gxajaxEvt
            // they do not switch to Ajax event mode here.
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxfirstwebparm = GetNextPar( );
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grdcronograma") == 0 )
         {
            // Row-append request. The client sends how many rows it holds (nRC_GXsfl_48) and the
            // index to start from. gxnrGrdcronograma_newrow then emits rows from that index up to
            // that count and writes the JSON answer itself.
            nRC_GXsfl_48 = (int)(NumberUtil.Val( GetPar( "nRC_GXsfl_48"), "."));
            nGXsfl_48_idx = (int)(NumberUtil.Val( GetPar( "nGXsfl_48_idx"), "."));
            sGXsfl_48_idx = GetPar( "sGXsfl_48_idx");
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxnrGrdcronograma_newrow();
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_Grdcronograma") == 0 )
         {
            // Grid refresh request. Each filter, pending-delete and hashed value arrives as a
            // named parameter and restores the field state that a full post would have carried.
            // AV20SdtGlobal is the only value taken by position with GetNextPar, so where it sits
            // in the sequence matters. After validation, gxgrGrdcronograma_refresh rebuilds the
            // grid.
            subGrdcronograma_Rows = (int)(NumberUtil.Val( GetPar( "subGrdcronograma_Rows"), "."));
            AV13GHId = GetPar( "GHId");
            ajax_req_read_hidden_sdt(GetNextPar( ), AV20SdtGlobal);
            AV16respuesta = GetPar( "respuesta");
            AV19SaGHIdPant = GetPar( "SaGHIdPant");
            AV10FecDesde = context.localUtil.ParseDateParm( GetPar( "FecDesde"));
            AV11FecHasta = context.localUtil.ParseDateParm( GetPar( "FecHasta"));
            AV23FechaCierre = context.localUtil.ParseDateParm( GetPar( "FechaCierre"));
            AV17SAGhDescPant = GetPar( "SAGhDescPant");
            AV12GHDesc = GetPar( "GHDesc");
            A378CroFecha = context.localUtil.ParseDateParm( GetPar( "CroFecha"));
            A383CroGHId = GetPar( "CroGHId");
            A379CroFunId = (int)(NumberUtil.Val( GetPar( "CroFunId"), "."));
            AV6GHHMId = (short)(NumberUtil.Val( GetPar( "GHHMId"), "."));
            A395GHId = GetPar( "GHId");
            AV18SaGHId = GetPar( "SaGHId");
            A553GHCalFerId = GetPar( "GHCalFerId");
            // The n-prefixed flags are the null indicators paired with these record values. S122
            // copies them from the cursor; here they are cleared because the request supplied a
            // value.
            n553GHCalFerId = false;
            A555GHHMId = (short)(NumberUtil.Val( GetPar( "GHHMId"), "."));
            n555GHHMId = false;
            AV21Sincro = GetPar( "Sincro");
            AV14Hay = GetPar( "Hay");
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxgrGrdcronograma_refresh( subGrdcronograma_Rows, AV13GHId, AV20SdtGlobal, AV16respuesta, AV19SaGHIdPant, AV10FecDesde, AV11FecHasta, AV23FechaCierre, AV17SAGhDescPant, AV12GHDesc, A378CroFecha, A383CroGHId, A379CroFunId, AV6GHHMId, A395GHId, AV18SaGHId, A553GHCalFerId, A555GHHMId, AV21Sincro, AV14Hay);
            // The JSON gathered during the refresh becomes the whole response, and nothing else is
            // rendered for this request.
            AddString( context.getJSONResponse( )) ;
            return  ;
         }
         else
         {
            if ( ! IsValidAjaxCall( false) )
            {
               GxWebError = 1;
               return  ;
            }
            // Plain request: gxfirstwebparm goes back to the value read before DecryptAjaxCall.
            gxfirstwebparm = gxfirstwebparm_bkp;
         }
         if ( toggleJsOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
      }
      if ( ! context.IsLocalStorageSupported( ) )
      {
         context.PushCurrentUrl();
      }
   }

   /// <summary>
   /// Pipeline for every request. Objects are created and initialized while initialized is 0, and
   /// then INITWEB classifies the request. Ajax call modes have already written their answer, so
   /// only the other requests build the master page, make this object its data area and let it run.
   /// For Ajax requests without an error, the JSON response or a redirect to context.wjLoc is
   /// written afterwards. cleanup runs on every path, including the early returns in INITWEB.
   /// </summary>
   public override void webExecute( )
   {
      if ( initialized == 0 )
      {
         createObjects();
         initialize();
      }
      INITWEB( ) ;
      if ( ! isAjaxCallMode( ) )
      {
         // The master page gets a new GxContext that shares this request's handle, data stores and
         // HTTP context, so both objects use the same connections and request.
         MasterPageObj = (GeneXus.Http.GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
         MasterPageObj.setDataArea(this,false);
         ValidateSpaRequest();
         MasterPageObj.webExecute();
         if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
         {
            enableOutput();
            if ( ! context.isAjaxRequest( ) )
            {
               context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
            }
            // When WillRedirect reports a pending navigation, headers are rendered and the
            // redirect is sent as Ajax commands instead of a JSON body.
            if ( ! context.WillRedirect( ) )
            {
               AddString( context.getJSONResponse( )) ;
            }
            else
            {
               if ( context.isAjaxRequest( ) )
               {
                  disableOutput();
               }
               RenderHtmlHeaders( ) ;
               context.Redirect( context.wjLoc );
               context.DispatchAjaxCommands();
            }
         }
      }
      cleanup();
   }

   /// <summary>
   /// PA0J2 runs first so the session cookie and GXKey exist before anything else. START0J2, which
   /// loads defaults and posted values, runs only for requests that are neither in Ajax call mode
   /// nor marked with GxWebError. The return value is 1 in Ajax call mode and 0 otherwise, and it
   /// is also 0 when an error cut the start short.
   /// </summary>
   public override short ExecuteStartEvent( )
   {
      PA0J2( ) ;
      gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
      if ( (gxajaxcallmode!=0) || (GxWebError!=0) )
      {
         return gxajaxcallmode ;
      }
      START0J2( ) ;
      return gxajaxcallmode ;
   }

   public override void RenderHtmlHeaders( )
   {
      GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
   }

   /// <summary>
   /// Writes the document head and the opening body and form tags. In SPA requests output is turned
   /// on around the title and again around the calendar scripts and header HTML, and turned off
   /// after each, so only those pieces are written in that mode.
   /// </summary>
   public override void RenderHtmlOpenForm( )
   {
      if ( context.isSpaRequest( ) )
      {
         enableOutput();
      }
      context.WriteHtmlText( "<title>") ;
      context.SendWebValue( Form.Caption) ;
      context.WriteHtmlTextNl( "</title>") ;
      if ( context.isSpaRequest( ) )
      {
         disableOutput();
      }
      // sDynURL is empty except when getresponse supplies a base URL. In that case relative links
      // in the markup resolve against it.
      if ( ( StringUtil.Len( sDynURL) > 0 ) )
      {
         context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
      }
      define_styles();
      // Master page styles are added only when the page is not wrapped. In wrapped mode
      // (getresponse) no master page takes part.
      if ( nGXWrapped != 1 )
      {
         MasterPageObj.master_styles();
      }
      if ( ( ( context.GetBrowserType( ) == 1 ) || ( context.GetBrowserType( ) == 5 ) ) && ( StringUtil.StrCmp(context.GetBrowserVersion( ), "7.0") == 0 ) )
      {
         context.AddJavascriptSource("json2.js", "?"+context.GetBuildNumber( 159740), false, true);
      }
      context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.AddJavascriptSource("gxcfg.js", "?2024926934128", false, true);
      if ( context.isSpaRequest( ) )
      {
         enableOutput();
      }
      context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.WriteHtmlText( Form.Headerrawhtml) ;
      context.CloseHtmlHeader();
      if ( context.isSpaRequest( ) )
      {
         disableOutput();
      }
      FormProcess = " data-HasEnter=\"true\" data-Skiponenter=\"false\"" ;
      context.WriteHtmlText( "<body ") ;
      bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
      if ( nGXWrapped == 0 )
      {
         bodyStyle += "-moz-opacity:0;opacity:0;";
      }
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
      {
         bodyStyle = bodyStyle + " background-image:url(" + context.convertURL( Form.Background) + ")";
      }
      context.WriteHtmlText( " class=\"form-horizontal Form\" style='"+bodyStyle+"'") ;
      context.WriteHtmlText( FormProcess+">") ;
      context.skipLines(1);
      // The form posts back to this same page. Its three hidden event fields are what EVT0J2 reads
      // on the next POST to find the event, the grid and the row to handle.
      context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\"" + formatLink("liscrogrupo.aspx") + "\">") ;
      GxWebStd.gx_hidden_field( context, "_EventName", "");
      GxWebStd.gx_hidden_field( context, "_EventGridId", "");
      GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:block;height:0;border:0;padding:0\" disabled>") ;
      AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
      toggleJsOutput = isJsOutputEnabled( );
      if ( context.isSpaRequest( ) )
      {
         disableJsOutput();
      }
   }

   /// <summary>
   /// Signs the five page values that InitializeDynEvents marks hsh:true: closing date, GHHMId,
   /// SaGHId, Sincro and Hay. Each token is computed over the value as formatted with its picture,
   /// ZZZZ for the number and @! for the shift. Every place in this class that signs the same value
   /// uses the same formatting, so changing a picture means changing it at every signing call.
   /// </summary>
   protected void send_integrity_footer_hashes( )
   {
      GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV23FechaCierre, context));
      GxWebStd.gx_hidden_field( context, "gxhash_vGHHMID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6GHHMId), "ZZZZ"), context));
      GxWebStd.gx_hidden_field( context, "gxhash_vSAGHID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18SaGHId, "@!")), context));
      GxWebStd.gx_hidden_field( context, "gxhash_vSINCRO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV21Sincro, "")), context));
      GxWebStd.gx_hidden_field( context, "gxhash_vHAY", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV14Hay, "")), context));
      GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
   }

   /// <summary>
   /// Writes what the next post needs as hidden fields. GXH_vGHID holds the shift filter as it was
   /// rendered; STRUP0J0 and the Enter branch compare it with the posted filter. nRC_GXsfl_48 holds
   /// how many rows were sent. vRESPUESTA, vSAGHIDPANT and vSAGHDESCPANT carry a pending deletion
   /// across the confirmation popup, and the paging pair keeps the page position. Each hashed value
   /// is written next to its token.
   /// </summary>
   protected void SendCloseFormHiddens( )
   {
      /* Send hidden variables. */
      GxWebStd.gx_hidden_field( context, "GXH_vGHID", StringUtil.RTrim( AV13GHId));
      send_integrity_footer_hashes( ) ;
      GxWebStd.gx_hidden_field( context, "nRC_GXsfl_48", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_48), 8, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vRESPUESTA", StringUtil.RTrim( AV16respuesta));
      GxWebStd.gx_hidden_field( context, "vSAGHIDPANT", StringUtil.RTrim( AV19SaGHIdPant));
      GxWebStd.gx_hidden_field( context, "vFECHACIERRE", context.localUtil.DToC( AV23FechaCierre, 0, "/"));
      GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV23FechaCierre, context));
      GxWebStd.gx_hidden_field( context, "vSAGHDESCPANT", StringUtil.RTrim( AV17SAGhDescPant));
      GxWebStd.gx_hidden_field( context, "vSINCRO", StringUtil.RTrim( AV21Sincro));
      GxWebStd.gx_hidden_field( context, "gxhash_vSINCRO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV21Sincro, "")), context));
      GxWebStd.gx_hidden_field( context, "vHAY", StringUtil.RTrim( AV14Hay));
      GxWebStd.gx_hidden_field( context, "gxhash_vHAY", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV14Hay, "")), context));
      // SdtGlobal is sent as an Ajax attribute on Ajax requests and as a hidden structured value
      // otherwise. The grid refresh path reads it back with ajax_req_read_hidden_sdt.
      if ( context.isAjaxRequest( ) )
      {
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTGLOBAL", AV20SdtGlobal);
      }
      else
      {
         context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTGLOBAL", AV20SdtGlobal);
      }
      // Record values that no visible control shows are also sent, because the Ajax events list
      // CROFECHA, CROGHID, CROFUNID, GHID, GHCALFERID and GHHMID among their inputs and the client
      // posts them back from here.
      GxWebStd.gx_hidden_field( context, "CROFECHA", context.localUtil.DToC( A378CroFecha, 0, "/"));
      GxWebStd.gx_hidden_field( context, "CROGHID", StringUtil.RTrim( A383CroGHId));
      GxWebStd.gx_hidden_field( context, "CROFUNID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A379CroFunId), 9, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vGHHMID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV6GHHMId), 4, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "gxhash_vGHHMID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6GHHMId), "ZZZZ"), context));
      GxWebStd.gx_hidden_field( context, "GHID", StringUtil.RTrim( A395GHId));
      GxWebStd.gx_hidden_field( context, "vSAGHID", StringUtil.RTrim( AV18SaGHId));
      GxWebStd.gx_hidden_field( context, "gxhash_vSAGHID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18SaGHId, "@!")), context));
      GxWebStd.gx_hidden_field( context, "GHCALFERID", StringUtil.RTrim( A553GHCalFerId));
      GxWebStd.gx_hidden_field( context, "GHHMID", StringUtil.LTrim( StringUtil.NToC( (decimal)(A555GHHMId), 4, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nFirstRecordOnPage), 15, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nEOF), 1, 0, ",", "")));
   }

   /// <summary>
   /// The page's own hidden fields come first, followed by the focus control, encryption key,
   /// security token, component objects, server commands and state. All of them sit inside the
   /// form. The form is then closed and the page scripts are added after it.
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
      if ( context.isSpaRequest( ) )
      {
         disableOutput();
      }
      context.WriteHtmlTextNl( "</form>") ;
      if ( context.isSpaRequest( ) )
      {
         enableOutput();
      }
      include_jscripts( ) ;
   }

   /// <summary>
   /// Content is drawn only for non-Ajax-call requests without GxWebError. WE0J2, inside the
   /// wrapper div, runs the refresh, and through RF0J2 and WB0J0 that refresh produces both the
   /// form layout and the grid.
   /// </summary>
   public override void RenderHtmlContent( )
   {
      gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
      if ( (gxajaxcallmode==0) && (GxWebError==0) )
      {
         context.WriteHtmlText( "<div") ;
         // The class is Form.Class with -fx appended, or form-horizontal Form with -fx when
         // Form.Class is blank. With a blank Form.Class the result is gx-ct-body form-horizontal
         // Form-fx.
         GxWebStd.ClassAttribute( context, "gx-ct-body " + (String.IsNullOrEmpty(StringUtil.RTrim( Form.Class)) ? "form-horizontal Form" : Form.Class) + "-fx");
         context.WriteHtmlText( ">") ;
         WE0J2( ) ;
         context.WriteHtmlText( "</div>") ;
      }
   }

   public override void DispatchEvents( )
   {
      EVT0J2( ) ;
   }

   /// <summary>
   /// Returning true declares that the page handles Enter, matching the data-HasEnter attribute
   /// written on the body.
   /// </summary>
   public override bool HasEnterEvent( )
   {
      return true ;
   }

   public override GXWebForm GetForm( )
   {
      return Form ;
   }

   public override String GetSelfLink( )
   {
      return formatLink("liscrogrupo.aspx")  ;
   }

   public override String GetPgmname( )
   {
      return "LisCroGrupo" ;
   }

   public override String GetPgmdesc( )
   {
      return "Cronogramas turnos" ;
   }

   /// <summary>
   /// Builds the form markup. The layout part runs only while wbLoad is false and sets wbLoad at
   /// the end, so the first call in a request emits the filters and the grid header and later calls
   /// skip them. sendrow_482 calls this method before every row, so the layout is written before
   /// the first row. The closing part runs only after RF0J2 sets wbEnd to 48 when its read loop
   /// ends.
   /// </summary>
   protected void WB0J0( )
   {
      if ( context.isAjaxRequest( ) )
      {
         disableOutput();
      }
      if ( ! wbLoad )
      {
         // In wrapped mode no master page writes the document start, so this method writes the
         // headers and opens the form itself.
         if ( nGXWrapped == 1 )
         {
            RenderHtmlHeaders( ) ;
            RenderHtmlOpenForm( ) ;
         }
         /* Div Control */
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "Section", "left", "top", " "+"data-gx-base-lib=\"bootstrapv3\""+" "+"data-abstract-form"+" ", "", "div");
         GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, divTable9_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_group_start(context, grpGroup2_Internalname, "Cronogramas turnos", 1, 0, "px", 0, "px", "GrupoTitulo", "", "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_start( context, divGroup2table_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         context.WriteHtmlText( "</fieldset>") ;
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_group_start(context, grpGroup1_Internalname, "Filtro", 1, 0, "px", 0, "px", "GroupDefault", "", "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_start( context, divTable6_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, divTable1_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-7 col-sm-5", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavFecdesde_Internalname+"\"", "", "div");
         GxWebStd.gx_label_element( context, edtavFecdesde_Internalname, "Fecha desde", "col-xs-4 col-sm-5 AttributeLabel", 1, true, "");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-8 col-sm-7 gx-attribute", "left", "top", "", "", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 22,'',false,'"+sGXsfl_48_idx+"',0)\"";
         context.WriteHtmlText( "<div id=\""+edtavFecdesde_Internalname+"_dp_container"+"\" class=\"dp_container\" style=\"white-space:nowrap;display:inline;\">") ;
         // The date filters are 8-character fields with the 99/99/99 picture and are checked in
         // DMY order on change and blur. STRUP0J0 reads them back with CToD format 2, and the
         // handlers reassign them with the same picture.
         GxWebStd.gx_single_line_edit( context, edtavFecdesde_Internalname, context.localUtil.Format(AV10FecDesde, "99/99/99"), context.localUtil.Format( AV10FecDesde, "99/99/99"), TempTags+" onchange=\"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onchange(this, event)\""+"  onblur=\"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onblur(this,22);\"", "'"+""+"'"+",false,"+"''", "", "", "", "", edtavFecdesde_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavFecdesde_Enabled, 0, "text", "", 8, "chr", 1, "row", 8, 0, 0, 0, 1, -1, 0, true, "", "right", false, "", "HLP_LisCroGrupo.htm");
         GxWebStd.gx_bitmap( context, edtavFecdesde_Internalname+"_dp_trigger", context.GetImagePath( "61b9b5d3-dff6-4d59-9b00-da61bc2cbe93", "", context.GetTheme( )), "", "", "", "", ((edtavFecdesde_Enabled==0) ? 0 : 1), 0, "Date selector", "Date selector", 0, 1, 0, "", 0, "", 0, 0, 0, "", "", "cursor: pointer;", "", "", "", "", "", "", "", "", 1, false, false, "", "HLP_LisCroGrupo.htm");
         context.WriteHtmlTextNl( "</div>") ;
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-7 col-sm-4", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavFechasta_Internalname+"\"", "", "div");
         GxWebStd.gx_label_element( context, edtavFechasta_Internalname, "hasta", "col-xs-4 col-sm-3 AttributeLabel", 1, true, "");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-8 col-sm-9 gx-attribute", "left", "top", "", "", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 26,'',false,'"+sGXsfl_48_idx+"',0)\"";
         context.WriteHtmlText( "<div id=\""+edtavFechasta_Internalname+"_dp_container"+"\" class=\"dp_container\" style=\"white-space:nowrap;display:inline;\">") ;
         GxWebStd.gx_single_line_edit( context, edtavFechasta_Internalname, context.localUtil.Format(AV11FecHasta, "99/99/99"), context.localUtil.Format( AV11FecHasta, "99/99/99"), TempTags+" onchange=\"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onchange(this, event)\""+"  onblur=\"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);"+";gx.evt.onblur(this,26);\"", "'"+""+"'"+",false,"+"''", "", "", "", "", edtavFechasta_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavFechasta_Enabled, 0, "text", "", 8, "chr", 1, "row", 8, 0, 0, 0, 1, -1, 0, true, "", "right", false, "", "HLP_LisCroGrupo.htm");
         GxWebStd.gx_bitmap( context, edtavFechasta_Internalname+"_dp_trigger", context.GetImagePath( "61b9b5d3-dff6-4d59-9b00-da61bc2cbe93", "", context.GetTheme( )), "", "", "", "", ((edtavFechasta_Enabled==0) ? 0 : 1), 0, "Date selector", "Date selector", 0, 1, 0, "", 0, "", 0, 0, 0, "", "", "cursor: pointer;", "", "", "", "", "", "", "", "", 1, false, false, "", "HLP_LisCroGrupo.htm");
         context.WriteHtmlTextNl( "</div>") ;
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-3 col-sm-1", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, divTable2_Internalname, 1, 0, "px", 0, "px", "Flex", "left", "top", " "+"data-gx-flex"+" ", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "", "left", "top", "", "flex-grow:1;", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 30,'',false,'',0)\"";
         ClassString = "Button";
         StyleString = "";
         // The two period buttons post RESTADIAS (<) and AGREGADIAS (>) through the hidden event
         // field, and EVT0J2 sends these to E170J2 and E160J2.
         GxWebStd.gx_button_ctrl( context, bttBtnrestadias_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(48), 2, 0)+",null);", "<", bttBtnrestadias_Jsonclick, 5, "Período anterior", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'RESTADIAS\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "", "left", "top", "", "flex-grow:1;", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 32,'',false,'',0)\"";
         ClassString = "Button";
         StyleString = "";
         GxWebStd.gx_button_ctrl( context, bttBtnagregadias_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(48), 2, 0)+",null);", ">", bttBtnagregadias_Jsonclick, 5, "Período siguiente", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'AGREGADIAS\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-6 col-sm-4", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavGhid_Internalname+"\"", "", "div");
         GxWebStd.gx_label_element( context, edtavGhid_Internalname, "Turno", "col-xs-3 AttributeLabel", 1, true, "");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-9 gx-attribute", "left", "top", "", "", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 37,'',false,'"+sGXsfl_48_idx+"',0)\"";
         // The shift filter is upper-cased by script on change and blur. STRUP0J0 upper-cases the
         // posted value again, so the server does not depend on that script having run.
         GxWebStd.gx_single_line_edit( context, edtavGhid_Internalname, StringUtil.RTrim( AV13GHId), StringUtil.RTrim( context.localUtil.Format( AV13GHId, "@!")), TempTags+" onchange=\"this.value=this.value.toUpperCase();"+";gx.evt.onchange(this, event)\""+"  onblur=\"this.value=this.value.toUpperCase();"+";gx.evt.onblur(this,37);\"", "'"+""+"'"+",false,"+"''", "", "", "", "", edtavGhid_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavGhid_Enabled, 0, "text", "", 10, "chr", 1, "row", 10, 0, 0, 0, 1, -1, -1, true, "", "left", true, "", "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-1", "left", "middle", "", "", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 39,'',false,'',0)\"";
         ClassString = "Image";
         StyleString = "";
         sImgUrl = context.GetImagePath( "f5b04895-0024-488b-8e3b-b687ca4598ee", "", context.GetTheme( ));
         GxWebStd.gx_bitmap( context, imgImgbuscaturno_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Buscar turno", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImgbuscaturno_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'BUSCATURNO\\'."+"'", StyleString, ClassString, "", "", "", "", " data-gx-image "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "middle", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-5 col-sm-7", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", " gx-attribute", "left", "top", "", "", "div");
         // The description is display-only: initialize_formulas disables it on every refresh, and
         // S112 fills it from the shift code.
         GxWebStd.gx_label_element( context, edtavGhdesc_Internalname, "GHDesc", "col-sm-3 AttributeLabel", 0, true, "");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 42,'',false,'"+sGXsfl_48_idx+"',0)\"";
         GxWebStd.gx_single_line_edit( context, edtavGhdesc_Internalname, StringUtil.RTrim( AV12GHDesc), StringUtil.RTrim( context.localUtil.Format( AV12GHDesc, "")), TempTags+" onchange=\""+";gx.evt.onchange(this, event)\""+"  onblur=\""+";gx.evt.onblur(this,42);\"", "'"+""+"'"+",false,"+"''", "", "", "", "", edtavGhdesc_Jsonclick, 0, "Attribute", "", "", "", "", 1, edtavGhdesc_Enabled, 0, "text", "", 20, "chr", 1, "row", 20, 0, 0, 0, 1, -1, -1, true, "", "left", true, "", "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         context.WriteHtmlText( "</fieldset>") ;
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 45,'',false,'',0)\"";
         ClassString = "Image";
         StyleString = "";
         sImgUrl = context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( ));
         // The add image posts 'AGREGAR', which EVT0J2 sends to E110J2.
         GxWebStd.gx_bitmap( context, imgImgagregar_Internalname, sImgUrl, "", "", "", context.GetTheme( ), 1, 1, "", "Agregar", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImgagregar_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'AGREGAR\\'."+"'", StyleString, ClassString, "", "", "", "", " data-gx-image "+TempTags, "", "", 1, false, false, context.GetImageSrcSet( sImgUrl), "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         // A wrapped grid is written as a plain HTML table with a title row. Otherwise the grid is
         // described as an object whose rows are sent as data for the client to draw.
         GrdcronogramaContainer.SetWrapped(nGXWrapped);
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<div id=\""+"GrdcronogramaContainerDivS"+"\" data-gxgridid=\"48\">") ;
            sStyleString = "";
            GxWebStd.gx_table_start( context, subGrdcronograma_Internalname, subGrdcronograma_Internalname, "", "Grid", 0, "", "", 1, 2, sStyleString, "", "", 0);
            /* Subfile titles */
            context.WriteHtmlText( "<tr") ;
            context.WriteHtmlTextNl( ">") ;
            // The title style follows Backcolorstyle. With the default class Grid, style 0 gives
            // GridTitle with no title background, style 1 gives GridUniformTitle with the uniform
            // color, and any other style gives GridTitle with a title background.
            if ( subGrdcronograma_Backcolorstyle == 0 )
            {
               /* Subfile title */
               subGrdcronograma_Titlebackstyle = 0;
               if ( StringUtil.Len( subGrdcronograma_Class) > 0 )
               {
                  subGrdcronograma_Linesclass = subGrdcronograma_Class+"Title";
               }
            }
            else
            {
               subGrdcronograma_Titlebackstyle = 1;
               if ( subGrdcronograma_Backcolorstyle == 1 )
               {
                  subGrdcronograma_Titlebackcolor = subGrdcronograma_Allbackcolor;
                  if ( StringUtil.Len( subGrdcronograma_Class) > 0 )
                  {
                     subGrdcronograma_Linesclass = subGrdcronograma_Class+"UniformTitle";
                  }
               }
               else
               {
                  if ( StringUtil.Len( subGrdcronograma_Class) > 0 )
                  {
                     subGrdcronograma_Linesclass = subGrdcronograma_Class+"Title";
                  }
               }
            }
            context.WriteHtmlText( "<th align=\"left\"  nowrap=\"nowrap\"  class=\"Attribute\"  style=\"\" >") ;
            context.SendWebValue( "Turno") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\"left\"  nowrap=\"nowrap\"  class=\"Attribute\"  style=\"\" >") ;
            context.SendWebValue( "Descripción") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\"\"  width="+StringUtil.LTrimStr( 16, 4, 0)+"px class=\"Image\"  style=\"\" >") ;
            context.SendWebValue( "") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\"\"  width="+StringUtil.LTrimStr( 16, 4, 0)+"px class=\"Image\"  style=\"\" >") ;
            context.SendWebValue( "") ;
            context.WriteHtmlTextNl( "</th>") ;
            // The FunId column is hidden with display:none. Its value still travels with every
            // row, and EVT0J2 reads it back from FUNID_nnnn.
            context.WriteHtmlText( "<th align=\"right\"  nowrap=\"nowrap\"  class=\"Attribute\"  style=\"display:none;\" >") ;
            context.SendWebValue( "Funcionario") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlTextNl( "</tr>") ;
            GrdcronogramaContainer.AddObjectProperty("GridName", "Grdcronograma");
         }
         else
         {
            // In Ajax call mode a new grid object replaces the old one; otherwise the existing one
            // is cleared. Either way, columns and properties are not added twice.
            if ( isAjaxCallMode( ) )
            {
               GrdcronogramaContainer = new GXWebGrid( context);
            }
            else
            {
               GrdcronogramaContainer.Clear();
            }
            GrdcronogramaContainer.SetWrapped(nGXWrapped);
            GrdcronogramaContainer.AddObjectProperty("GridName", "Grdcronograma");
            GrdcronogramaContainer.AddObjectProperty("Header", subGrdcronograma_Header);
            GrdcronogramaContainer.AddObjectProperty("Class", "Grid");
            GrdcronogramaContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Backcolorstyle), 1, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Sortable", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Sortable), 1, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("CmpContext", "");
            GrdcronogramaContainer.AddObjectProperty("InMasterPage", "false");
            // One column object per column, in header order: shift, description, modify image,
            // delete image and FunId. sendrow_482 adds row cells in this same order.
            GrdcronogramaColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GrdcronogramaColumn.AddObjectProperty("Value", StringUtil.RTrim( A1102SaGHId));
            GrdcronogramaContainer.AddColumnProperties(GrdcronogramaColumn);
            GrdcronogramaColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GrdcronogramaColumn.AddObjectProperty("Value", StringUtil.RTrim( A1103SAGhDesc));
            GrdcronogramaContainer.AddColumnProperties(GrdcronogramaColumn);
            GrdcronogramaColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GrdcronogramaColumn.AddObjectProperty("Value", context.convertURL( AV8BtnModificar));
            GrdcronogramaContainer.AddColumnProperties(GrdcronogramaColumn);
            GrdcronogramaColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GrdcronogramaColumn.AddObjectProperty("Value", context.convertURL( AV7BtnEliminar));
            GrdcronogramaContainer.AddColumnProperties(GrdcronogramaColumn);
            GrdcronogramaColumn = GXWebColumn.GetNew(isAjaxCallMode( ));
            GrdcronogramaColumn.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A81FunId), 9, 0, ".", "")));
            GrdcronogramaContainer.AddColumnProperties(GrdcronogramaColumn);
            GrdcronogramaContainer.AddObjectProperty("Selectedindex", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Selectedindex), 4, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Allowselection", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Allowselection), 1, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Selectioncolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Selectioncolor), 9, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Allowhover", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Allowhovering), 1, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Hovercolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Hoveringcolor), 9, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Allowcollapsing", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Allowcollapsing), 1, 0, ".", "")));
            GrdcronogramaContainer.AddObjectProperty("Collapsed", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Collapsed), 1, 0, ".", "")));
         }
      }
      // The closing part runs once, after RF0J2 sets wbEnd to 48. nGXsfl_48_idx points one past
      // the last row sent, so after seven rows it is 8 and nRC_GXsfl_48 becomes 7. That count is
      // posted back, and a later row-append request uses it as its bound.
      if ( wbEnd == 48 )
      {
         wbEnd = 0;
         nRC_GXsfl_48 = (int)(nGXsfl_48_idx-1);
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "</table>") ;
            context.WriteHtmlText( "</div>") ;
         }
         else
         {
            // The paging position is carried inside the grid object as well as in the hidden
            // fields.
            GrdcronogramaContainer.AddObjectProperty("GRDCRONOGRAMA_nEOF", GRDCRONOGRAMA_nEOF);
            GrdcronogramaContainer.AddObjectProperty("GRDCRONOGRAMA_nFirstRecordOnPage", GRDCRONOGRAMA_nFirstRecordOnPage);
            /* Send Grid's Data. */
            sStyleString = "";
            context.WriteHtmlText( "<div id=\""+"GrdcronogramaContainerDiv"+"\" "+sStyleString+"></div>") ;
            context.httpAjaxContext.ajax_rsp_assign_grid("_Grdcronograma", GrdcronogramaContainer);
            // Full page loads get the grid definition as script in GrdcronogramaContainerData, and
            // Ajax and SPA responses do not. All requests get the row values in
            // GrdcronogramaContainerDataV.
            if ( ! ( context.isAjaxRequest( ) || context.isSpaRequest( ) ) )
            {
               GxWebStd.gx_hidden_field( context, "GrdcronogramaContainerData", GrdcronogramaContainer.ToJavascriptSource());
            }
            if ( context.isAjaxRequest( ) || context.isSpaRequest( ) )
            {
               GxWebStd.gx_hidden_field( context, "GrdcronogramaContainerDataV", GrdcronogramaContainer.GridValuesHidden());
            }
            else
            {
               context.WriteHtmlText( "<input type=\"hidden\" "+"name=\""+"GrdcronogramaContainerDataV"+"\" value='"+GrdcronogramaContainer.GridValuesHidden()+"'/>") ;
            }
         }
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, divTable10_Internalname, 1, 0, "px", 0, "px", "FlexButtons", "left", "top", " "+"data-gx-flex"+" ", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "", "left", "top", "", "flex-grow:1;", "div");
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 58,'',false,'',0)\"";
         ClassString = "Button";
         StyleString = "";
         GxWebStd.gx_button_ctrl( context, bttBtnayuda_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(48), 2, 0)+",null);", "Ayuda", bttBtnayuda_Jsonclick, 5, "Ayuda", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'AYUDA\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_LisCroGrupo.htm");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         ClassString = "ErrorViewer";
         StyleString = "";
         // The message list shows the texts the handlers add, such as the missing-date,
         // unknown-shift and deletion messages.
         GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, StyleString, ClassString, "", "false");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
      }
      if ( wbEnd == 48 )
      {
         wbEnd = 0;
         if ( isFullAjaxMode( ) )
         {
            if ( GrdcronogramaContainer.GetWrapped()==1 )
            {
               context.WriteHtmlText( "</table>") ;
               context.WriteHtmlText( "</div>") ;
            }
            else
            {
               GrdcronogramaContainer.AddObjectProperty("GRDCRONOGRAMA_nEOF", GRDCRONOGRAMA_nEOF);
               GrdcronogramaContainer.AddObjectProperty("GRDCRONOGRAMA_nFirstRecordOnPage", GRDCRONOGRAMA_nFirstRecordOnPage);
               /* Send Grid's Data. */
               sStyleString = "";
               context.WriteHtmlText( "<div id=\""+"GrdcronogramaContainerDiv"+"\" "+sStyleString+"></div>") ;
               context.httpAjaxContext.ajax_rsp_assign_grid("_Grdcronograma", GrdcronogramaContainer);
               if ( ! ( context.isAjaxRequest( ) || context.isSpaRequest( ) ) )
               {
                  GxWebStd.gx_hidden_field( context, "GrdcronogramaContainerData", GrdcronogramaContainer.ToJavascriptSource());
               }
               if ( context.isAjaxRequest( ) || context.isSpaRequest( ) )
               {
                  GxWebStd.gx_hidden_field( context, "GrdcronogramaContainerDataV", GrdcronogramaContainer.GridValuesHidden());
               }
               else
               {
                  context.WriteHtmlText( "<input type=\"hidden\" "+"name=\""+"GrdcronogramaContainerDataV"+"\" value='"+GrdcronogramaContainer.GridValuesHidden()+"'/>") ;
               }
            }
         }
      }
      wbLoad = true;
   }

   /// <summary>
   /// Resets the render flags for this request and adds meta tags outside SPA requests. It then
   /// runs STRUP0J0, which loads defaults and posted values. wbErr starts false, and STRUP0J0 sets
   /// it when a posted date is invalid, which keeps EVT0J2 from running any handler.
   /// </summary>
   protected void START0J2( )
   {
      wbLoad = false;
      wbEnd = 0;
      wbStart = 0;
      if ( ! context.isSpaRequest( ) )
      {
         if ( context.ExposeMetadata( ) )
         {
            Form.Meta.addItem("generator", "GeneXus .NET Framework 17_0_9-159740", 0) ;
         }
         Form.Meta.addItem("description", "Cronogramas turnos", 0) ;
      }
      // Clearing wjLoc, nUserReturn and wbHandled starts the request with no navigation, no user
      // return and no event handled yet. EVT0J2 and RF0J2 both test the first two.
      context.wjLoc = "";
      context.nUserReturn = 0;
      context.wbHandled = 0;
      if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
      {
      }
      wbErr = false;
      STRUP0J0( ) ;
   }

   /// <summary>
   /// Used by getresponse. Start-up must come before events because EVT0J2 relies on the posted
   /// values and on the wbErr that STRUP0J0 sets.
   /// </summary>
   protected void WS0J2( )
   {
      START0J2( ) ;
      EVT0J2( ) ;
   }

   /// <summary>
   /// Sends the event named in the posted _EventName to its handler. It runs only on POST, only
   /// when no navigation or user return is pending, and only when the posted values were valid.
   /// Names starting with M are ignored. After the leading E, a trailing dot marks a form event.
   /// Without the dot, the name ends in a four-digit row number that selects the grid row whose
   /// posted values are loaded before the row event runs.
   /// </summary>
   protected void EVT0J2( )
   {
      if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
      {
         if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) )
         {
            if ( ! wbErr )
            {
               /* Read Web Events */
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // Example form event: _EventName E'AGREGAR'. gives type E and remainder
                  // 'AGREGAR'.; the final dot is then stripped to 'AGREGAR'.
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
                           // RFR and LSCR only mark the event handled. The refresh that WE0J2
                           // always runs afterwards redraws the grid.
                           if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'AGREGAR'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E110J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "VGHID.ISVALID") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E120J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "VFECDESDE.ISVALID") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E130J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "VFECHASTA.ISVALID") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E140J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'BUSCATURNO'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E150J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'AGREGADIAS'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E160J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'RESTADIAS'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E170J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'AYUDA'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E180J2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GRDCRONOGRAMAPAGING") == 0 )
                           {
                              context.wbHandled = 1;
                              sEvt = cgiGet( "GRDCRONOGRAMAPAGING");
                              if ( StringUtil.StrCmp(sEvt, "FIRST") == 0 )
                              {
                                 subgrdcronograma_firstpage( ) ;
                              }
                              else if ( StringUtil.StrCmp(sEvt, "PREV") == 0 )
                              {
                                 subgrdcronograma_previouspage( ) ;
                              }
                              else if ( StringUtil.StrCmp(sEvt, "NEXT") == 0 )
                              {
                                 subgrdcronograma_nextpage( ) ;
                              }
                              else if ( StringUtil.StrCmp(sEvt, "LAST") == 0 )
                              {
                                 subgrdcronograma_lastpage( ) ;
                              }
                              dynload_actions( ) ;
                           }
                        }
                        else
                        {
                           // Example row event: remainder ENTER.0003 does not end in a dot, so its
                           // last four characters, 0003, are the row number and ENTER. remains.
                           // After the row is loaded, the dot is stripped to ENTER.
                           sEvtType = StringUtil.Right( sEvt, 4);
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
                           // Only these names are row events. Any other name without a trailing
                           // dot falls through and is just marked handled.
                           if ( ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "START") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 7), "REFRESH") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 4), "LOAD") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "ENTER") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 10), "'ELIMINAR'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 6), "CANCEL") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "ENTER") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 10), "'ELIMINAR'") == 0 ) )
                           {
                              // Setting the row index and rebuilding the control names makes
                              // cgiGet read that row's fields, such as SAGHID_0003. The image
                              // values are then pushed back to the client's Bitmap and SrcSet
                              // properties.
                              nGXsfl_48_idx = (int)(NumberUtil.Val( sEvtType, "."));
                              sGXsfl_48_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_48_idx), 4, 0), 4, "0");
                              SubsflControlProps_482( ) ;
                              A1102SaGHId = StringUtil.Upper( cgiGet( edtSaGHId_Internalname));
                              A1103SAGhDesc = cgiGet( edtSAGhDesc_Internalname);
                              AV8BtnModificar = cgiGet( edtavBtnmodificar_Internalname);
                              AssignProp("", false, edtavBtnmodificar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV8BtnModificar)) ? AV27Btnmodificar_GXI : context.convertURL( context.PathToRelativeUrl( AV8BtnModificar))), !bGXsfl_48_Refreshing);
                              AssignProp("", false, edtavBtnmodificar_Internalname, "SrcSet", context.GetImageSrcSet( AV8BtnModificar), true);
                              AV7BtnEliminar = cgiGet( edtavBtneliminar_Internalname);
                              AssignProp("", false, edtavBtneliminar_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV7BtnEliminar)) ? AV28Btneliminar_GXI : context.convertURL( context.PathToRelativeUrl( AV7BtnEliminar))), !bGXsfl_48_Refreshing);
                              AssignProp("", false, edtavBtneliminar_Internalname, "SrcSet", context.GetImageSrcSet( AV7BtnEliminar), true);
                              A81FunId = (int)(context.localUtil.CToN( cgiGet( edtFunId_Internalname), ",", "."));
                              sEvtType = StringUtil.Right( sEvt, 1);
                              if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                              {
                                 sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                                 if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    E190J2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    E200J2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "LOAD") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    E210J2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                                 {
                                    // Enter opens the selected row only when the shift filter is
                                    // the same as when the page was drawn, as recorded in
                                    // GXH_vGHID. If the filter changed, Rfr0gs is set and E220J2
                                    // is skipped, so the click only refreshes the list. STRUP0J0
                                    // has already reset paging to the first page in that case.
                                    context.wbHandled = 1;
                                    if ( ! wbErr )
                                    {
                                       Rfr0gs = false;
                                       if ( StringUtil.StrCmp(cgiGet( "GXH_vGHID"), AV13GHId) != 0 )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( ! ( Rfr0gs ) )
                                       {
                                          E220J2 ();
                                       }
                                       dynload_actions( ) ;
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'ELIMINAR'") == 0 )
                                 {
                                    // 'ELIMINAR' only asks for confirmation. The deletion itself
                                    // happens in E200J2 during a later refresh.
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    E230J2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                 }
                              }
                           }
                        }
                     }
                     // Every event not starting with M ends up marked handled, including names
                     // that matched no branch.
                     context.wbHandled = 1;
                  }
               }
            }
         }
      }
   }

   /// <summary>
   /// Runs after the events. It stops if a navigation is pending, both before and after the
   /// refresh, so a redraw does not get in the way of a handler's redirect. Rfr0gs is forced true
   /// and Refresh redraws the grid. In wrapped mode the form is closed here because no master page
   /// does it.
   /// </summary>
   protected void WE0J2( )
   {
      if ( GxWebStd.gx_redirect( context) )
      {
         return  ;
      }
      Rfr0gs = true;
      Refresh( ) ;
      if ( GxWebStd.gx_redirect( context) )
      {
         return  ;
      }
      if ( nGXWrapped == 1 )
      {
         RenderHtmlCloseForm( ) ;
      }
   }

   /// <summary>
   /// Runs once per request, guarded by nDonePA. It makes sure the GX_SESSION_ID cookie exists; the
   /// cookie holds the encryption key encrypted with the server key, and GXKey is that key
   /// decrypted. The handlers use GXKey to encrypt link parameters. On non-Ajax requests the focus
   /// starts on the from-date field.
   /// </summary>
   protected void PA0J2( )
   {
      if ( nDonePA == 0 )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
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
         if ( ! context.isAjaxRequest( ) )
         {
            GX_FocusControl = edtavFecdesde_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         nDonePA = 1;
      }
   }

   protected void dynload_actions( )
   {
   }

   /// <summary>
   /// Emits rows for a row-append request, from nGXsfl_48_idx up to nRC_GXsfl_48, rebuilding
   /// control names for each row. It then answers with the grid container as JSON. No cursor is
   /// read here, so the rows use whatever record values the fields currently hold.
   /// </summary>
   protected void gxnrGrdcronograma_newrow( )
   {
      GxWebStd.set_html_headers( context, 0, "", "");
      SubsflControlProps_482( ) ;
      while ( nGXsfl_48_idx <= nRC_GXsfl_48 )
      {
         sendrow_482( ) ;
         // The index goes up by one. It wraps to 1 only when subGrdcronograma_Islastpage is 1 and
         // the next index would pass 10; otherwise it keeps counting until the loop bound stops
         // it.
         nGXsfl_48_idx = ((subGrdcronograma_Islastpage==1)&&(nGXsfl_48_idx+1>subGrdcronograma_fnc_Recordsperpage( )) ? 1 : nGXsfl_48_idx+1);
         sGXsfl_48_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_48_idx), 4, 0), 4, "0");
         SubsflControlProps_482( ) ;
      }
      AddString( context.httpAjaxContext.getJSONContainerResponse( GrdcronogramaContainer));
   }

   /// <summary>
   /// Shared by the Ajax grid refresh and full-Ajax paging. Formulas are recomputed and the Refresh
   /// handler E200J2 runs. The record counter restarts at 0 so E210J2 counts from the start of the
   /// cursor, RF0J2 reads and sends the current page, and the hashed page values are signed again
   /// for the response.
   /// </summary>
   protected void gxgrGrdcronograma_refresh( int subGrdcronograma_Rows ,
                                             string AV13GHId ,
                                             SdtsdtGlobal AV20SdtGlobal ,
                                             string AV16respuesta ,
                                             string AV19SaGHIdPant ,
                                             DateTime AV10FecDesde ,
                                             DateTime AV11FecHasta ,
                                             DateTime AV23FechaCierre ,
                                             string AV17SAGhDescPant ,
                                             string AV12GHDesc ,
                                             DateTime A378CroFecha ,
                                             string A383CroGHId ,
                                             int A379CroFunId ,
                                             short AV6GHHMId ,
                                             string A395GHId ,
                                             string AV18SaGHId ,
                                             string A553GHCalFerId ,
                                             short A555GHHMId ,
                                             string AV21Sincro ,
                                             string AV14Hay )
   {
      initialize_formulas( ) ;
      GxWebStd.set_html_headers( context, 0, "", "");
      E200J2 ();
      GRDCRONOGRAMA_nCurrentRecord = 0;
      RF0J2( ) ;
      GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
      send_integrity_footer_hashes( ) ;
      GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
   }

   /// <summary>
   /// Signs the current A1102SaGHId with the @! picture and sends it next to its plain value,
   /// because Enter declares SAGHID as a hashed input.
   /// </summary>
   protected void send_integrity_hashes( )
   {
      GxWebStd.gx_hidden_field( context, "gxhash_SAGHID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( A1102SaGHId, "@!")), context));
      GxWebStd.gx_hidden_field( context, "SAGHID", StringUtil.RTrim( A1102SaGHId));
   }

   /// <summary>
   /// On Ajax requests only, the before-start formulas run again so today's date and the disabled
   /// description field are current in the partial response.
   /// </summary>
   protected void clear_multi_value_controls( )
   {
      if ( context.isAjaxRequest( ) )
      {
         dynload_actions( ) ;
         before_start_formulas( ) ;
      }
   }

   protected void fix_multi_value_controls( )
   {
   }

   /// <summary>
   /// Redraw entry used by WE0J2. It signs the row shift, rebuilds the grid through RF0J2 and, in
   /// full-Ajax mode, also signs the page-level hashed values again.
   /// </summary>
   public void Refresh( )
   {
      send_integrity_hashes( ) ;
      RF0J2( ) ;
      if ( isFullAjaxMode( ) )
      {
         send_integrity_footer_hashes( ) ;
      }
   }

   /// <summary>
   /// Sets Gx_date to today, which E190J2 uses for the default period, and keeps the description
   /// field disabled both in the server field and in the client property.
   /// </summary>
   protected void initialize_formulas( )
   {
      /* GeneXus formulas. */
      Gx_date = DateTimeUtil.Today( context) ;
      context.Gx_err = 0;
      edtavGhdesc_Enabled = 0;
      AssignProp("", false, edtavGhdesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavGhdesc_Enabled), 5, 0), true);
   }

   /// <summary>
   /// Builds the grid for the current page. Once the Refresh handler has run, cursor H000J2 opens
   /// with the SdtGlobal Funid and the shift filter. Each record is copied into the row fields and
   /// handed to E210J2, which decides whether to send it. Reading stops at the end of the cursor or
   /// when the accepted-record counter reaches the page start plus 10. Afterwards
   /// GRDCRONOGRAMA_nEOF records whether the cursor ran out, and WB0J0 closes the grid.
   /// </summary>
   protected void RF0J2( )
   {
      initialize_formulas( ) ;
      clear_multi_value_controls( ) ;
      // In Ajax call mode old rows are cleared, so the response holds only the rows of this
      // refresh.
      if ( isAjaxCallMode( ) )
      {
         GrdcronogramaContainer.ClearRows();
      }
      wbStart = 48;
      // The Refresh handler runs before the cursor opens, so a confirmed deletion, the shift
      // validation and the stored period are all done before any rows are read.
      E200J2 ();
      nGXsfl_48_idx = 1;
      sGXsfl_48_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_48_idx), 4, 0), 4, "0");
      SubsflControlProps_482( ) ;
      bGXsfl_48_Refreshing = true;
      GrdcronogramaContainer.AddObjectProperty("GridName", "Grdcronograma");
      GrdcronogramaContainer.AddObjectProperty("CmpContext", "");
      GrdcronogramaContainer.AddObjectProperty("InMasterPage", "false");
      GrdcronogramaContainer.AddObjectProperty("Class", "Grid");
      GrdcronogramaContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
      GrdcronogramaContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
      GrdcronogramaContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Backcolorstyle), 1, 0, ".", "")));
      GrdcronogramaContainer.AddObjectProperty("Sortable", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrdcronograma_Sortable), 1, 0, ".", "")));
      // The page size comes from subGrdcronograma_fnc_Recordsperpage, which returns a fixed 10,
      // not from subGrdcronograma_Rows.
      GrdcronogramaContainer.PageSize = subGrdcronograma_fnc_Recordsperpage( );
      gxdyncontrolsrefreshing = true;
      fix_multi_value_controls( ) ;
      gxdyncontrolsrefreshing = false;
      // If a handler asked for navigation or a user return, no rows are read and the grid is not
      // closed.
      if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) )
      {
         SubsflControlProps_482( ) ;
         // The dynamic setup and the execute arguments are the same as in
         // subGrdcronograma_fnc_Recordcount, so a change to one must be made in both places to
         // keep the count in step with the list.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV13GHId ,
                                              A1102SaGHId ,
                                              AV20SdtGlobal.gxTpr_Funid ,
                                              A81FunId } ,
                                              new int[]{
                                              3, 3
                                              }
         });
         /* Using cursor H000J2 */
         pr_default.execute(0, new Object[] {AV20SdtGlobal.gxTpr_Funid, AV13GHId});
         nGXsfl_48_idx = 1;
         sGXsfl_48_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_48_idx), 4, 0), 4, "0");
         SubsflControlProps_482( ) ;
         GRDCRONOGRAMA_nEOF = 0;
         GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nEOF), 1, 0, ".", "")));
         // Example: on the second page nFirstRecordOnPage is 10, so reading goes on while the
         // counter is below 20. E210J2 counts accepted records 0 to 9 without sending them and
         // sends 10 to 19. Status 101 is the value this method also uses to set
         // GRDCRONOGRAMA_nEOF.
         while ( ( (pr_default.getStatus(0) != 101) ) && ( ( GRDCRONOGRAMA_nCurrentRecord < GRDCRONOGRAMA_nFirstRecordOnPage + subGrdcronograma_fnc_Recordsperpage( ) ) ) )
         {
            // Each read copies element 0 of the cursor buffers into the record fields that E210J2
            // and sendrow_482 use.
            A81FunId = H000J2_A81FunId[0];
            A1103SAGhDesc = H000J2_A1103SAGhDesc[0];
            A1102SaGHId = H000J2_A1102SaGHId[0];
            A1103SAGhDesc = H000J2_A1103SAGhDesc[0];
            E210J2 ();
            pr_default.readNext(0);
         }
         // nEOF is 1 only when the cursor was used up. If the loop stopped because the page window
         // was full, it stays 0.
         GRDCRONOGRAMA_nEOF = (short)(((pr_default.getStatus(0) == 101) ? 1 : 0));
         GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nEOF), 1, 0, ".", "")));
         pr_default.close(0);
         // wbEnd set to 48, the grid's id, makes this WB0J0 call close the grid and write the
         // trailing buttons and message list.
         wbEnd = 48;
         WB0J0( ) ;
      }
      bGXsfl_48_Refreshing = true;
   }

   /// <summary>
   /// Called for each sent row. It rewrites the page-level hashed values and adds a row token
   /// gxhash_SAGHID_nnnn, signed with the row index as prefix, so the shift in row 0003 is tied to
   /// that row.
   /// </summary>
   protected void send_integrity_lvl_hashes0J2( )
   {
      GxWebStd.gx_hidden_field( context, "vFECHACIERRE", context.localUtil.DToC( AV23FechaCierre, 0, "/"));
      GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV23FechaCierre, context));
      GxWebStd.gx_hidden_field( context, "vGHHMID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV6GHHMId), 4, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "gxhash_vGHHMID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6GHHMId), "ZZZZ"), context));
      GxWebStd.gx_hidden_field( context, "vSAGHID", StringUtil.RTrim( AV18SaGHId));
      GxWebStd.gx_hidden_field( context, "gxhash_vSAGHID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18SaGHId, "@!")), context));
      GxWebStd.gx_hidden_field( context, "gxhash_SAGHID_"+sGXsfl_48_idx, GetSecureSignedToken( sGXsfl_48_idx, StringUtil.RTrim( context.localUtil.Format( A1102SaGHId, "@!")), context));
      GxWebStd.gx_hidden_field( context, "vSINCRO", StringUtil.RTrim( AV21Sincro));
      GxWebStd.gx_hidden_field( context, "gxhash_vSINCRO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV21Sincro, "")), context));
      GxWebStd.gx_hidden_field( context, "vHAY", StringUtil.RTrim( AV14Hay));
      GxWebStd.gx_hidden_field( context, "gxhash_vHAY", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV14Hay, "")), context));
   }

   /// <summary>
   /// The page count is the record count divided by 10, rounded up. 25 records leave a remainder of
   /// 5, so 2 + 1 = 3 pages; 30 records give exactly 3; 0 records give 0. Every call runs the count
   /// query again.
   /// </summary>
   protected int subGrdcronograma_fnc_Pagecount( )
   {
      GRDCRONOGRAMA_nRecordCount = subGrdcronograma_fnc_Recordcount( );
      if ( ((int)((GRDCRONOGRAMA_nRecordCount) % (subGrdcronograma_fnc_Recordsperpage( )))) == 0 )
      {
         return (int)(NumberUtil.Int( (long)((GRDCRONOGRAMA_nRecordCount/ (decimal)(subGrdcronograma_fnc_Recordsperpage( ))))));
      }
      return (int)(NumberUtil.Int( (long)((GRDCRONOGRAMA_nRecordCount/ (decimal)(subGrdcronograma_fnc_Recordsperpage( )))))+1);
   }

   /// <summary>
   /// Runs count cursor H000J3 with the same parameters as the grid cursor. The count covers cursor
   /// records, not only the ones E210J2 accepts.
   /// </summary>
   protected int subGrdcronograma_fnc_Recordcount( )
   {
      pr_default.dynParam(1, new Object[]{ new Object[]{
                                           AV13GHId ,
                                           A1102SaGHId ,
                                           AV20SdtGlobal.gxTpr_Funid ,
                                           A81FunId } ,
                                           new int[]{
                                           3, 3
                                           }
      });
      /* Using cursor H000J3 */
      pr_default.execute(1, new Object[] {AV20SdtGlobal.gxTpr_Funid, AV13GHId});
      GRDCRONOGRAMA_nRecordCount = H000J3_AGRDCRONOGRAMA_nRecordCount[0];
      pr_default.close(1);
      return (int)(GRDCRONOGRAMA_nRecordCount) ;
   }

   protected int subGrdcronograma_fnc_Recordsperpage( )
   {
      return 10 ;
   }

   /// <summary>
   /// The page number comes from the first record on the page: 20 / 10 = 2, plus 1 gives page 3,
   /// and 0 gives page 1.
   /// </summary>
   protected int subGrdcronograma_fnc_Currentpage( )
   {
      return (int)((NumberUtil.Int( (long)(GRDCRONOGRAMA_nFirstRecordOnPage/ (decimal)(subGrdcronograma_fnc_Recordsperpage( ))))+1)) ;
   }

   /// <summary>
   /// Moves to record 0 and sends the new position. In full-Ajax mode the grid is rebuilt at once;
   /// otherwise the refresh after the event rebuilds it. Always returns 0.
   /// </summary>
   protected short subgrdcronograma_firstpage( )
   {
      GRDCRONOGRAMA_nFirstRecordOnPage = 0;
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nFirstRecordOnPage), 15, 0, ".", "")));
      if ( isFullAjaxMode( ) )
      {
         gxgrGrdcronograma_refresh( subGrdcronograma_Rows, AV13GHId, AV20SdtGlobal, AV16respuesta, AV19SaGHIdPant, AV10FecDesde, AV11FecHasta, AV23FechaCierre, AV17SAGhDescPant, AV12GHDesc, A378CroFecha, A383CroGHId, A379CroFunId, AV6GHHMId, A395GHId, AV18SaGHId, A553GHCalFerId, A555GHHMId, AV21Sincro, AV14Hay) ;
      }
      send_integrity_footer_hashes( ) ;
      return 0 ;
   }

   /// <summary>
   /// Moves forward by 10 only when the count query reports at least 10 records and the last read
   /// did not use up the cursor; otherwise it returns 2 and stays put. Example: start 10, 25
   /// records, nEOF 0 gives start 20. When it moves, it returns 0 while nEOF is 0 and 2 once nEOF
   /// is 1.
   /// </summary>
   protected short subgrdcronograma_nextpage( )
   {
      GRDCRONOGRAMA_nRecordCount = subGrdcronograma_fnc_Recordcount( );
      if ( ( GRDCRONOGRAMA_nRecordCount >= subGrdcronograma_fnc_Recordsperpage( ) ) && ( GRDCRONOGRAMA_nEOF == 0 ) )
      {
         GRDCRONOGRAMA_nFirstRecordOnPage = (long)(GRDCRONOGRAMA_nFirstRecordOnPage+subGrdcronograma_fnc_Recordsperpage( ));
      }
      else
      {
         return 2 ;
      }
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nFirstRecordOnPage), 15, 0, ".", "")));
      GrdcronogramaContainer.AddObjectProperty("GRDCRONOGRAMA_nFirstRecordOnPage", GRDCRONOGRAMA_nFirstRecordOnPage);
      if ( isFullAjaxMode( ) )
      {
         gxgrGrdcronograma_refresh( subGrdcronograma_Rows, AV13GHId, AV20SdtGlobal, AV16respuesta, AV19SaGHIdPant, AV10FecDesde, AV11FecHasta, AV23FechaCierre, AV17SAGhDescPant, AV12GHDesc, A378CroFecha, A383CroGHId, A379CroFunId, AV6GHHMId, A395GHId, AV18SaGHId, A553GHCalFerId, A555GHHMId, AV21Sincro, AV14Hay) ;
      }
      send_integrity_footer_hashes( ) ;
      return (short)(((GRDCRONOGRAMA_nEOF==0) ? 0 : 2)) ;
   }

   /// <summary>
   /// Moves back by 10 when the page starts at record 10 or later; otherwise it returns 2 and
   /// stays. Start 20 becomes 10, and start 0 stays 0.
   /// </summary>
   protected short subgrdcronograma_previouspage( )
   {
      if ( GRDCRONOGRAMA_nFirstRecordOnPage >= subGrdcronograma_fnc_Recordsperpage( ) )
      {
         GRDCRONOGRAMA_nFirstRecordOnPage = (long)(GRDCRONOGRAMA_nFirstRecordOnPage-subGrdcronograma_fnc_Recordsperpage( ));
      }
      else
      {
         return 2 ;
      }
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nFirstRecordOnPage), 15, 0, ".", "")));
      if ( isFullAjaxMode( ) )
      {
         gxgrGrdcronograma_refresh( subGrdcronograma_Rows, AV13GHId, AV20SdtGlobal, AV16respuesta, AV19SaGHIdPant, AV10FecDesde, AV11FecHasta, AV23FechaCierre, AV17SAGhDescPant, AV12GHDesc, A378CroFecha, A383CroGHId, A379CroFunId, AV6GHHMId, A395GHId, AV18SaGHId, A553GHCalFerId, A555GHHMId, AV21Sincro, AV14Hay) ;
      }
      send_integrity_footer_hashes( ) ;
      return 0 ;
   }

   /// <summary>
   /// The last page starts at the count minus its remainder by 10, or minus 10 when there is no
   /// remainder. 25 records give 25 - 5 = 20, 30 records give 30 - 10 = 20, and 10 or fewer give 0.
   /// </summary>
   protected short subgrdcronograma_lastpage( )
   {
      GRDCRONOGRAMA_nRecordCount = subGrdcronograma_fnc_Recordcount( );
      if ( GRDCRONOGRAMA_nRecordCount > subGrdcronograma_fnc_Recordsperpage( ) )
      {
         if ( ((int)((GRDCRONOGRAMA_nRecordCount) % (subGrdcronograma_fnc_Recordsperpage( )))) == 0 )
         {
            GRDCRONOGRAMA_nFirstRecordOnPage = (long)(GRDCRONOGRAMA_nRecordCount-subGrdcronograma_fnc_Recordsperpage( ));
         }
         else
         {
            GRDCRONOGRAMA_nFirstRecordOnPage = (long)(GRDCRONOGRAMA_nRecordCount-((int)((GRDCRONOGRAMA_nRecordCount) % (subGrdcronograma_fnc_Recordsperpage( )))));
         }
      }
      else
      {
         GRDCRONOGRAMA_nFirstRecordOnPage = 0;
      }
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nFirstRecordOnPage), 15, 0, ".", "")));
      if ( isFullAjaxMode( ) )
      {
         gxgrGrdcronograma_refresh( subGrdcronograma_Rows, AV13GHId, AV20SdtGlobal, AV16respuesta, AV19SaGHIdPant, AV10FecDesde, AV11FecHasta, AV23FechaCierre, AV17SAGhDescPant, AV12GHDesc, A378CroFecha, A383CroGHId, A379CroFunId, AV6GHHMId, A395GHId, AV18SaGHId, A553GHCalFerId, A555GHHMId, AV21Sincro, AV14Hay) ;
      }
      send_integrity_footer_hashes( ) ;
      return 0 ;
   }

   /// <summary>
   /// Page n starts at record 10 × (n − 1), so page 3 starts at 20. Zero or negative page numbers
   /// go to record 0.
   /// </summary>
   protected int subgrdcronograma_gotopage( int nPageNo )
   {
      if ( nPageNo > 0 )
      {
         GRDCRONOGRAMA_nFirstRecordOnPage = (long)(subGrdcronograma_fnc_Recordsperpage( )*(nPageNo-1));
      }
      else
      {
         GRDCRONOGRAMA_nFirstRecordOnPage = 0;
      }
      GxWebStd.gx_hidden_field( context, "GRDCRONOGRAMA_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRDCRONOGRAMA_nFirstRecordOnPage), 15, 0, ".", "")));
      if ( isFullAjaxMode( ) )
      {
         gxgrGrdcronograma_refresh( subGrdcronograma_Rows, AV13GHId, AV20SdtGlobal, AV16respuesta, AV19SaGHIdPant, AV10FecDesde, AV11FecHasta, AV23FechaCierre, AV17SAGhDescPant, AV12GHDesc, A378CroFecha, A383CroGHId, A379CroFunId, AV6GHHMId, A395GHId, AV18SaGHId, A553GHCalFerId, A555GHHMId, AV21Sincro, AV14Hay) ;
      }
      send_integrity_footer_hashes( ) ;
      return 0 ;
   }

   /// <summary>
   /// Sets the same values as initialize_formulas and then runs the multi-value hook. STRUP0J0 runs
   /// it before Start, so E190J2 finds today's date in Gx_date.
   /// </summary>
   protected void before_start_formulas( )
   {
      /* GeneXus formulas. */
      Gx_date = DateTimeUtil.Today( context) ;
      context.Gx_err = 0;
      edtavGhdesc_Enabled = 0;
      AssignProp("", false, edtavGhdesc_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavGhdesc_Enabled), 5, 0), true);
      fix_multi_value_controls( ) ;
   }

   /// <summary>
   /// Start-up order: formulas first, then the Start handler E190J2 with wbGlbDoneStart at 0 while
   /// it runs, then on POST the posted values replace what Start set. As a result, Start's defaults
   /// show on a first visit, and on a post the user's dates and shift take their place.
   /// </summary>
   protected void STRUP0J0( )
   {
      /* Before Start, stand alone formulas. */
      before_start_formulas( ) ;
      context.wbGlbDoneStart = 0;
      /* Execute Start event if defined. */
      /* Execute user event: E190J2 */
      E190J2 ();
      context.wbGlbDoneStart = 1;
      if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
      {
         /* Read saved values. */
         nRC_GXsfl_48 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_48"), ",", "."));
         GRDCRONOGRAMA_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRDCRONOGRAMA_nFirstRecordOnPage"), ",", "."));
         GRDCRONOGRAMA_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRDCRONOGRAMA_nEOF"), ",", "."));
         /* Read variables values. */
         if ( context.localUtil.VCDate( cgiGet( edtavFecdesde_Internalname), 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fec Desde"}), 1, "vFECDESDE");
            GX_FocusControl = edtavFecdesde_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV10FecDesde = DateTime.MinValue;
            AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
         }
         else
         {
            AV10FecDesde = context.localUtil.CToD( cgiGet( edtavFecdesde_Internalname), 2);
            AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
         }
         if ( context.localUtil.VCDate( cgiGet( edtavFechasta_Internalname), 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fec Hasta"}), 1, "vFECHASTA");
            GX_FocusControl = edtavFechasta_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV11FecHasta = DateTime.MinValue;
            AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
         }
         else
         {
            AV11FecHasta = context.localUtil.CToD( cgiGet( edtavFechasta_Internalname), 2);
            AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
         }
         AV13GHId = StringUtil.Upper( cgiGet( edtavGhid_Internalname));
         AssignAttri("", false, "AV13GHId", AV13GHId);
         AV12GHDesc = cgiGet( edtavGhdesc_Internalname);
         AssignAttri("", false, "AV12GHDesc", AV12GHDesc);
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         // A changed shift filter sends paging back to the first record, because the old position
         // was computed for a different list.
         if ( StringUtil.StrCmp(cgiGet( "GXH_vGHID"), AV13GHId) != 0 )
         {
            GRDCRONOGRAMA_nFirstRecordOnPage = 0;
         }
      }
      else
      {
         dynload_actions( ) ;
      }
   }

   protected void GXStart( )
   {
      /* Execute user event: E190J2 */
      E190J2 ();
      if (returnInSub) return;
   }

   /// <summary>
   /// Start handler. It loads the global structure and then the Sincro and Hay values that E230J2
   /// checks before allowing a deletion, signing each one. The period defaults to the first day of
   /// Gx_date's month and is then passed to pparlf, which may replace it. The end date is the month
   /// end of the resulting start date and is passed to pparlf the same way. The shift filter and
   /// the closing date are obtained the same way too.
   /// </summary>
   protected void E190J2( )
   {
      /* Start Routine */
      returnInSub = false;
      new get_sdtglobal(context ).execute( out  AV20SdtGlobal) ;
      // ref arguments must be variables, so the group and key literals are copied into these
      // temporaries before each call.
      GXt_char1 = "SincroAuto";
      GXt_char2 = "Mar";
      GXt_int3 = 0;
      new pparlc(context ).execute(  ref GXt_char1,  ref GXt_char2,  ref GXt_int3,  ref  AV21Sincro) ;
      AssignAttri("", false, "AV21Sincro", AV21Sincro);
      GxWebStd.gx_hidden_field( context, "gxhash_vSINCRO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV21Sincro, "")), context));
      GXt_char4 = "SincroAuto";
      GXt_char5 = "Hay";
      GXt_int6 = 0;
      new pparlc(context ).execute(  ref GXt_char4,  ref GXt_char5,  ref GXt_int6,  ref  AV14Hay) ;
      AssignAttri("", false, "AV14Hay", AV14Hay);
      GxWebStd.gx_hidden_field( context, "gxhash_vHAY", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV14Hay, "")), context));
      // Example: if today is the 17th of a 30-day month, FecDesde becomes the 1st. FecHasta then
      // follows whatever FecDesde pparlf leaves, here the 30th.
      AV10FecDesde = context.localUtil.YMDToD( DateTimeUtil.Year( Gx_date), DateTimeUtil.Month( Gx_date), 1);
      AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
      GXt_char5 = "CronoGrup";
      GXt_char4 = "FecDesde";
      GXt_int6 = 0;
      new pparlf(context ).execute(  ref GXt_char5,  ref GXt_char4,  ref GXt_int6,  ref  AV10FecDesde) ;
      AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
      AV11FecHasta = DateTimeUtil.DateEndOfMonth( AV10FecDesde);
      AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
      GXt_char5 = "CronoGrup";
      GXt_char4 = "FecHasta";
      GXt_int6 = 0;
      new pparlf(context ).execute(  ref GXt_char5,  ref GXt_char4,  ref GXt_int6,  ref  AV11FecHasta) ;
      AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
      // The shift filter is cleared first, so it stays blank unless pparlc supplies a value.
      AV13GHId = "";
      AssignAttri("", false, "AV13GHId", AV13GHId);
      GXt_char5 = "CronoGrup";
      GXt_char4 = "Turno";
      GXt_int6 = 0;
      new pparlc(context ).execute(  ref GXt_char5,  ref GXt_char4,  ref GXt_int6,  ref  AV13GHId) ;
      AssignAttri("", false, "AV13GHId", AV13GHId);
      GXt_char2 = "MARCAS";
      GXt_char1 = "FCIERRE";
      GXt_int3 = 0;
      // The closing date is filled only through pparlf and signed here. E200J2 compares it with
      // the period start when it deletes.
      new pparlf(context ).execute(  ref GXt_char2,  ref GXt_char1,  ref GXt_int3,  ref  AV23FechaCierre) ;
      AssignAttri("", false, "AV23FechaCierre", context.localUtil.Format(AV23FechaCierre, "99/99/99"));
      GxWebStd.gx_hidden_field( context, "gxhash_vFECHACIERRE", GetSecureSignedToken( "", AV23FechaCierre, context));
   }

   /// <summary>
   /// Refresh handler. Runs at most once per request because gx_refresh_fired latches it, even
   /// though RF0J2 and gxgrGrdcronograma_refresh both call it. If a delete confirmation is pending,
   /// it deletes and audits first. It then stores the period as parameters, validates the shift
   /// filter, and stores the shift when the filter is empty or names an existing shift.
   /// </summary>
   protected void E200J2( )
   {
      /* Refresh Routine */
      if ( gx_refresh_fired )
      {
         return  ;
      }
      gx_refresh_fired = true;
      returnInSub = false;
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16respuesta)) )
      {
         // The deletion runs only when the confirmation answer is S, a shift is pending and both
         // dates are set. pelicrogrupo receives the period and the shift by ref, and whatever it
         // leaves in them is sent back to the client.
         if ( StringUtil.StrCmp(AV16respuesta, "S") == 0 && ! String.IsNullOrEmpty(StringUtil.RTrim( AV19SaGHIdPant)) && ! (DateTime.MinValue==AV10FecDesde) && ! (DateTime.MinValue==AV11FecHasta) )
         {
            new pelicrogrupo(context ).execute(  ref AV10FecDesde,  ref AV11FecHasta,  ref AV19SaGHIdPant) ;
            AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
            AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
            AssignAttri("", false, "AV19SaGHIdPant", AV19SaGHIdPant);
            // The warning is shown when the closing date falls on or after the start of the period,
            // compared on date alone. Example: period 01/03 to 31/03 with closing date 15/03 or 10/04
            // shows the warning; closing date 28/02 does not.
            if ( DateTimeUtil.ResetTime(AV23FechaCierre) >= DateTimeUtil.ResetTime(AV10FecDesde) )
            {
               GX_msglist.addItem("Los cronogramas que tienen fecha anterior a la fecha de cierre no se eliminaron");
            }
            // The audit text names the pending shift, its description and the period, with dates
            // in DToC format 2 and slash separators. Code 15 and this text go to pauditoriaw.
            AV5AudDescripcion = "Elimina cronograma del turno. " + "Turno = " + AV19SaGHIdPant + " - " + AV17SAGhDescPant + ", Desde " + context.localUtil.DToC( AV10FecDesde, 2, "/") + " hasta " + context.localUtil.DToC( AV11FecHasta, 2, "/");
            GXt_int6 = 15;
            new pauditoriaw(context ).execute(  ref GXt_int6,  ref AV5AudDescripcion) ;
         }
         // The answer and the pending shift are cleared whether or not the answer was S, so one
         // confirmation triggers at most one deletion and a refusal is dropped.
         AV16respuesta = "";
         AssignAttri("", false, "AV16respuesta", AV16respuesta);
         AV19SaGHIdPant = "";
         AssignAttri("", false, "AV19SaGHIdPant", AV19SaGHIdPant);
         AV17SAGhDescPant = "";
         AssignAttri("", false, "AV17SAGhDescPant", AV17SAGhDescPant);
      }
      // The period is stored as parameters under the CronoGrup group, so the values typed in
      // the filter are remembered on every refresh and read back by Start on the next visit.
      GXt_char5 = "CronoGrup";
      GXt_char4 = "FecDesde";
      GXt_int6 = 0;
      // ppargf gets each date by ref, and the AssignAttri that follows sends back whatever value
      // it leaves.
      new ppargf(context ).execute(  ref GXt_char5,  ref GXt_char4,  ref GXt_int6,  ref  AV10FecDesde) ;
      AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
      GXt_char2 = "CronoGrup";
      GXt_char1 = "FecHasta";
      GXt_int3 = 0;
      new ppargf(context ).execute(  ref GXt_char2,  ref GXt_char1,  ref GXt_int3,  ref  AV11FecHasta) ;
      AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
      // S112 validates the filter and refreshes AV12GHDesc. The condition below depends on that
      // description, so S112 has to run first.
      S112 ();
      if (returnInSub) return;
      // The shift is stored only when the filter is empty or the description came back
      // non-empty, that is, when the typed shift exists.
      if ( StringUtil.StrCmp(AV13GHId, "") == 0 || StringUtil.StrCmp(AV12GHDesc, "") != 0 )
      {
         GXt_char5 = "CronoGrup";
         GXt_char4 = "Turno";
         GXt_int6 = 0;
         new ppargc(context ).execute(  ref GXt_char5,  ref GXt_char4,  ref GXt_int6,  ref  AV13GHId) ;
         AssignAttri("", false, "AV13GHId", AV13GHId);
      }
   }

   /// <summary>
   /// Load handler, called by RF0J2 for each record in A1102SaGHId, A1103SAGhDesc and A81FunId. It
   /// sets the row images, copies the shift to AV18SaGHId, gets its GHHMId through S122, and counts
   /// with cursor H000J4 using the shift and the period. The record is shown when the count or
   /// AV6GHHMId is non-zero. Otherwise it is dropped without moving the counter, so dropped records
   /// take no page slot.
   /// </summary>
   private void E210J2( )
   {
      /* Load Routine */
      returnInSub = false;
      AV8BtnModificar = context.GetImagePath( "7c63c2b9-483e-4035-b512-febf9186a274", "", context.GetTheme( ));
      AssignAttri("", false, edtavBtnmodificar_Internalname, AV8BtnModificar);
      // The _GXI variables keep the URL form of the same images. sendrow_482 and EVT0J2 fall back
      // to them when the plain image value is blank.
      AV27Btnmodificar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7c63c2b9-483e-4035-b512-febf9186a274", "", context.GetTheme( )), null);
      AV7BtnEliminar = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
      AssignAttri("", false, edtavBtneliminar_Internalname, AV7BtnEliminar);
      AV28Btneliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )), null);
      AV18SaGHId = A1102SaGHId;
      AssignAttri("", false, "AV18SaGHId", AV18SaGHId);
      GxWebStd.gx_hidden_field( context, "gxhash_vSAGHID", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV18SaGHId, "@!")), context));
      S122 ();
      if (returnInSub) return;
      // AV9cont is zeroed and then increased by the cursor's single count, so it holds exactly
      // that count for this record.
      AV9cont = 0;
      /* Using cursor H000J4 */
      pr_default.execute(2, new Object[] {AV18SaGHId, AV10FecDesde, AV11FecHasta});
      cV9cont = H000J4_AV9cont[0];
      pr_default.close(2);
      AV9cont = (long)(AV9cont+cV9cont);
      if ( AV9cont != 0 )
      {
         // A row is sent when its counter value lies in the page window [start, start + 10), or
         // when Islastpage is 1. With a start of 10, the values 10 to 19 are sent.
         if ( ( subGrdcronograma_Islastpage == 1 ) || ( ( GRDCRONOGRAMA_nCurrentRecord >= GRDCRONOGRAMA_nFirstRecordOnPage ) && ( GRDCRONOGRAMA_nCurrentRecord < GRDCRONOGRAMA_nFirstRecordOnPage + subGrdcronograma_fnc_Recordsperpage( ) ) ) )
         {
            sendrow_482( ) ;
         }
         GRDCRONOGRAMA_nCurrentRecord = (long)(GRDCRONOGRAMA_nCurrentRecord+1);
         // DoAjaxLoad is used only for full-Ajax loads outside a grid refresh. During RF0J2,
         // bGXsfl_48_Refreshing is true and rows go through the container instead.
         if ( isFullAjaxMode( ) && ! bGXsfl_48_Refreshing )
         {
            context.DoAjaxLoad(48, GrdcronogramaRow);
         }
      }
      else
      {
         if ( AV6GHHMId != 0 )
         {
            if ( ( subGrdcronograma_Islastpage == 1 ) || ( ( GRDCRONOGRAMA_nCurrentRecord >= GRDCRONOGRAMA_nFirstRecordOnPage ) && ( GRDCRONOGRAMA_nCurrentRecord < GRDCRONOGRAMA_nFirstRecordOnPage + subGrdcronograma_fnc_Recordsperpage( ) ) ) )
            {
               sendrow_482( ) ;
            }
            GRDCRONOGRAMA_nCurrentRecord = (long)(GRDCRONOGRAMA_nCurrentRecord+1);
            if ( isFullAjaxMode( ) && ! bGXsfl_48_Refreshing )
            {
               context.DoAjaxLoad(48, GrdcronogramaRow);
            }
         }
      }
   }

   public void GXEnter( )
   {
      /* Execute user event: E220J2 */
      E220J2 ();
      if (returnInSub) return;
   }

   /// <summary>
   /// Enter handler, raised by a row's modify image. It needs a row shift and both dates, and then
   /// navigates to crogrupo.aspx with the from date, the to date, the shift and UPD. An empty row
   /// shift does nothing and shows no message.
   /// </summary>
   protected void E220J2( )
   {
      /* 'Enter' Routine */
      returnInSub = false;
      if ( StringUtil.StrCmp(A1102SaGHId, "") != 0 )
      {
         if ( (DateTime.MinValue==AV10FecDesde) || (DateTime.MinValue==AV11FecHasta) )
         {
            GX_msglist.addItem("Falta indicar Fecha desde y/o hasta");
         }
         else
         {
            // The cookie is created when missing because GXKey, the key that encrypts the link, is
            // read from it. Every navigating handler here repeats this step.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
            // Parameters follow the page name, URL-encoded and separated by commas. Dates are
            // written with FormatDateParm.
            GXEncryptionTmp = "crogrupo.aspx"+UrlEncode(DateTimeUtil.FormatDateParm(AV10FecDesde)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV11FecHasta)) + "," + UrlEncode(StringUtil.RTrim(A1102SaGHId)) + "," + UrlEncode(StringUtil.RTrim("UPD"));
            // A checksum of the parameter string is appended before the whole string is encrypted
            // with GXKey by UriEncrypt64 and used as the query.
            CallWebObject(formatLink("crogrupo.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
            context.wjLocDisableFrm = 1;
         }
      }
   }

   /// <summary>
   /// Add handler. With both dates set it navigates to crogrupo.aspx with the period, an empty
   /// shift and INS, encrypted the same way as in E220J2. AV15mal makes the missing-date message
   /// and the navigation mutually exclusive.
   /// </summary>
   protected void E110J2( )
   {
      /* 'Agregar' Routine */
      returnInSub = false;
      AV15mal = false;
      if ( (DateTime.MinValue==AV10FecDesde) || (DateTime.MinValue==AV11FecHasta) )
      {
         GX_msglist.addItem("Falta indicar Fecha desde y/o hasta");
         AV15mal = true;
      }
      if ( ! (AV15mal) )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         GXEncryptionTmp = "crogrupo.aspx"+UrlEncode(DateTimeUtil.FormatDateParm(AV10FecDesde)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV11FecHasta)) + "," + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode(StringUtil.RTrim("INS"));
         CallWebObject(formatLink("crogrupo.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
         context.wjLocDisableFrm = 1;
      }
   }

   /// <summary>
   /// Delete handler for a row. When Sincro and Hay are both S, it refuses with a message.
   /// Otherwise, for a non-empty row shift, it opens a confirm popup whose answer returns into
   /// AV16respuesta, keeps the shift and description as pending values, and asks for a refresh.
   /// E200J2 then deletes when that refresh finds the answer S.
   /// </summary>
   protected void E230J2( )
   {
      /* 'Eliminar' Routine */
      returnInSub = false;
      if ( StringUtil.StrCmp(AV21Sincro, "S") == 0 && StringUtil.StrCmp(AV14Hay, "S") == 0 )
      {
         GX_msglist.addItem("No puede eliminar cronogramas de turnos, esta tabla se copia automáticamente.");
      }
      else
      {
         if ( StringUtil.StrCmp(A1102SaGHId, "") != 0 )
         {
            // The confirmation text shows the shift and the period in DToC format 2. The same
            // dates are later passed to pelicrogrupo.
            Gx_msg = "¿Confirma la eliminación del cronograma del turno " + A1102SaGHId + " desde " + context.localUtil.DToC( AV10FecDesde, 2, "/") + " hasta " + context.localUtil.DToC( AV11FecHasta, 2, "/") + "?";
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
            GXEncryptionTmp = "confirm.aspx"+UrlEncode(StringUtil.RTrim("Eliminación cronograma de turno")) + "," + UrlEncode(StringUtil.RTrim(Gx_msg)) + "," + UrlEncode(StringUtil.RTrim(""));
            context.PopUp(formatLink("confirm.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV16respuesta"});
            // The shift is trimmed, so the value passed to pelicrogrupo and written into the audit
            // text has no trailing blanks.
            AV19SaGHIdPant = StringUtil.Trim( A1102SaGHId);
            AssignAttri("", false, "AV19SaGHIdPant", AV19SaGHIdPant);
            AV17SAGhDescPant = A1103SAGhDesc;
            AssignAttri("", false, "AV17SAGhDescPant", AV17SAGhDescPant);
            context.DoAjaxRefresh();
         }
      }
   }

   /// <summary>
   /// Runs when the shift field changes: the shift is validated and a refresh is requested, so the
   /// description and the grid follow the new filter.
   /// </summary>
   protected void E120J2( )
   {
      /* Ghid_Isvalid Routine */
      returnInSub = false;
      S112 ();
      if (returnInSub) return;
      context.DoAjaxRefresh();
   }

   /// <summary>
   /// A date change needs no check here. The refresh alone reloads the grid for the new period, and
   /// E200J2 stores it.
   /// </summary>
   protected void E130J2( )
   {
      /* Vfecdesde_Isvalid Routine */
      returnInSub = false;
      context.DoAjaxRefresh();
   }

   protected void E140J2( )
   {
      /* Vfechasta_Isvalid Routine */
      returnInSub = false;
      context.DoAjaxRefresh();
   }

   /// <summary>
   /// Opens the shift picker selturno.aspx, whose result returns into AV13GHId. The refresh then
   /// validates that value and stores it through E200J2.
   /// </summary>
   protected void E150J2( )
   {
      /* 'Buscaturno' Routine */
      returnInSub = false;
      if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
      {
         gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
      }
      GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
      GXEncryptionTmp = "selturno.aspx"+UrlEncode(StringUtil.LTrimStr(2,1,0)) + "," + UrlEncode(StringUtil.RTrim(""));
      context.PopUp(formatLink("selturno.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {"AV13GHId"});
      context.DoAjaxRefresh();
   }

   /// <summary>
   /// Next-period handler (&gt; button). pdifdias gets both dates by ref with 1, and the refresh
   /// reloads the grid for whatever dates it leaves. If either date is empty, only a message is
   /// shown.
   /// </summary>
   protected void E160J2( )
   {
      /* 'Agregadias' Routine */
      returnInSub = false;
      if ( ! ( (DateTime.MinValue==AV10FecDesde) || (DateTime.MinValue==AV11FecHasta) ) )
      {
         GXt_int6 = 1;
         new pdifdias(context ).execute(  ref AV10FecDesde,  ref AV11FecHasta,  ref GXt_int6) ;
         AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
         AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
         context.DoAjaxRefresh();
      }
      else
      {
         GX_msglist.addItem("Debe ingresar fecha desde y hasta");
      }
   }

   /// <summary>
   /// Previous-period handler (&lt; button). It works like E160J2 but passes 2 to pdifdias. If
   /// either date is empty, only a message is shown.
   /// </summary>
   protected void E170J2( )
   {
      /* 'Restadias' Routine */
      returnInSub = false;
      if ( ! ( (DateTime.MinValue==AV10FecDesde) || (DateTime.MinValue==AV11FecHasta) ) )
      {
         GXt_int6 = 2;
         new pdifdias(context ).execute(  ref AV10FecDesde,  ref AV11FecHasta,  ref GXt_int6) ;
         AssignAttri("", false, "AV10FecDesde", context.localUtil.Format(AV10FecDesde, "99/99/99"));
         AssignAttri("", false, "AV11FecHasta", context.localUtil.Format(AV11FecHasta, "99/99/99"));
         context.DoAjaxRefresh();
      }
      else
      {
         GX_msglist.addItem("Debe ingresar fecha desde y hasta");
      }
   }

   /// <summary>
   /// Validates the shift filter. pgetdesturno fills AV12GHDesc from AV13GHId. A non-empty code
   /// with an empty description gives Turno no existe. Otherwise a non-empty code is checked with
   /// supervisaturno, and any answer other than S gives No supervisa el turno. Both outcomes only
   /// add messages, so the caller carries on.
   /// </summary>
   protected void S112( )
   {
      /* 'VALIDAR TURNO' Routine */
      returnInSub = false;
      new pgetdesturno(context ).execute(  ref AV13GHId,  ref  AV12GHDesc) ;
      AssignAttri("", false, "AV13GHId", AV13GHId);
      AssignAttri("", false, "AV12GHDesc", AV12GHDesc);
      if ( StringUtil.StrCmp(AV13GHId, "") != 0 && StringUtil.StrCmp(AV12GHDesc, "") == 0 )
      {
         GX_msglist.addItem("Turno no existe");
      }
      else
      {
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GHId)) )
         {
            new supervisaturno(context ).execute( AV13GHId, 1, 0, out  AV22Supervisa) ;
            if ( StringUtil.StrCmp(AV22Supervisa, "S") != 0 )
            {
               GX_msglist.addItem("No supervisa el turno");
            }
         }
      }
   }

   /// <summary>
   /// Reads cursor H000J5 for AV18SaGHId and keeps only its first record, copying GHHMId into
   /// AV6GHHMId and signing it again. AV6GHHMId is assigned only when a record is found. E210J2
   /// uses it to decide on records whose count is zero.
   /// </summary>
   protected void S122( )
   {
      /* 'ASIGNA CALEND' Routine */
      returnInSub = false;
      /* Using cursor H000J5 */
      pr_default.execute(3, new Object[] {AV18SaGHId});
      while ( (pr_default.getStatus(3) != 101) )
      {
         A395GHId = H000J5_A395GHId[0];
         A553GHCalFerId = H000J5_A553GHCalFerId[0];
         n553GHCalFerId = H000J5_n553GHCalFerId[0];
         A555GHHMId = H000J5_A555GHHMId[0];
         n555GHHMId = H000J5_n555GHHMId[0];
         AV6GHHMId = A555GHHMId;
         AssignAttri("", false, "AV6GHHMId", StringUtil.LTrimStr( (decimal)(AV6GHHMId), 4, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vGHHMID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6GHHMId), "ZZZZ"), context));
         /* Exit For each command. Update data (if necessary), close cursors & exit. */
         if (true) break;
      }
      pr_default.close(3);
   }

   /// <summary>
   /// Help handler. It navigates to redireccion.aspx with the help page path and a link back to
   /// this page, encrypted with GXKey like the other navigations.
   /// </summary>
   protected void E180J2( )
   {
      /* 'Ayuda' Routine */
      returnInSub = false;
      AV32Urlvolver = formatLink("liscrogrupo.aspx") ;
      if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
      {
         gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(System.DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
      }
      GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
      GXEncryptionTmp = "redireccion.aspx"+UrlEncode(StringUtil.RTrim("Help/Spanish/hlp_liscrogrupo.htm")) + "," + UrlEncode(StringUtil.RTrim(AV32Urlvolver));
      CallWebObject(formatLink("redireccion.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey));
      context.wjLocDisableFrm = 1;
   }

   /// <summary>
   /// Takes no values from obj. It only creates and initializes the page's objects.
   /// </summary>
   public override void setparameters( Object[] obj )
   {
      createObjects();
      initialize();
   }

   /// <summary>
   /// Renders the page inside another output. It swaps in a local message list, marks parameters as
   /// read and the page as wrapped, runs start-up, events and refresh in that order, cleans up and
   /// restores the caller's message list. The markup goes to the context's output, and the method
   /// returns an empty string.
   /// </summary>
   public override string getresponse( string sGXDynURL )
   {
      initialize_properties( ) ;
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      sDynURL = sGXDynURL;
      nGotPars = 1;
      nGXWrapped = 1;
      context.SetWrapped(true);
      PA0J2( ) ;
      WS0J2( ) ;
      WE0J2( ) ;
      cleanup();
      context.SetWrapped(false);
      context.GX_msglist = BackMsgLst;
      return "";
   }

   public void responsestatic( string sGXDynURL )
   {
   }

   /// <summary>
   /// Adds the calendar style, the theme sheet and the form's script sources. In SPA requests
   /// output is turned on while they are added and turned off again only if it was off before.
   /// </summary>
   protected void define_styles( )
   {
      AddStyleSheetFile("calendar-system.css", "", false);
      AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
      bool outputEnabledBackup = isOutputEnabled();
      bool isSpaRequestBackup = context.isSpaRequest();
      if (isSpaRequestBackup) {
      enableOutput();
      }
      for ( idxLst = 1 ;  idxLst <= Form.Jscriptsrc.Count ;  idxLst++ )
      {
         context.AddJavascriptSource(StringUtil.RTrim( ((String)Form.Jscriptsrc.Item(idxLst))), "?2024926934199", true, true);
      }
      if (!outputEnabledBackup) {
      if (context.isSpaRequest()) {
      disableOutput();
      }
      }
   }

   protected void include_jscripts( )
   {
      context.AddJavascriptSource("messages.spa.js", "?" + GetCacheInvalidationToken( ), false, true);
      context.AddJavascriptSource("liscrogrupo.js", "?2024926934199", false, true);
   }

   /// <summary>
   /// Gives the row controls their per-row names; with sGXsfl_48_idx 0003 the shift field is
   /// SAGHID_0003. It must be called every time the row index changes, before row controls are read
   /// or written.
   /// </summary>
   protected void SubsflControlProps_482( )
   {
      edtSaGHId_Internalname = "SAGHID_"+sGXsfl_48_idx;
      edtSAGhDesc_Internalname = "SAGHDESC_"+sGXsfl_48_idx;
      edtavBtnmodificar_Internalname = "vBTNMODIFICAR_"+sGXsfl_48_idx;
      edtavBtneliminar_Internalname = "vBTNELIMINAR_"+sGXsfl_48_idx;
      edtFunId_Internalname = "FUNID_"+sGXsfl_48_idx;
   }

   /// <summary>
   /// Same naming, built from sGXsfl_48_fel_idx instead of the current row index.
   /// </summary>
   protected void SubsflControlProps_fel_482( )
   {
      edtSaGHId_Internalname = "SAGHID_"+sGXsfl_48_fel_idx;
      edtSAGhDesc_Internalname = "SAGHDESC_"+sGXsfl_48_fel_idx;
      edtavBtnmodificar_Internalname = "vBTNMODIFICAR_"+sGXsfl_48_fel_idx;
      edtavBtneliminar_Internalname = "vBTNELIMINAR_"+sGXsfl_48_fel_idx;
      edtFunId_Internalname = "FUNID_"+sGXsfl_48_fel_idx;
   }

   /// <summary>
   /// Adds one grid row from the current record fields. WB0J0 runs first, so the layout is written
   /// before the first row. The row gets its style, five cells in header order and its row-level
   /// hashes. It then joins the container, and the index moves on.
   /// </summary>
   protected void sendrow_482( )
   {
      SubsflControlProps_482( ) ;
      WB0J0( ) ;
      // Only indexes up to 10 produce a row; a call with a higher index adds nothing.
      if ( nGXsfl_48_idx <= subGrdcronograma_fnc_Recordsperpage( ) )
      {
         GrdcronogramaRow = GXWebRow.GetNew(context,GrdcronogramaContainer);
         // The row style follows Backcolorstyle. With class Grid, style 0 gives GridOdd, 1 gives
         // GridUniform with Allbackcolor, and 2 gives GridOdd with a white background. Style 3
         // alternates by index.
         if ( subGrdcronograma_Backcolorstyle == 0 )
         {
            /* None style subfile background logic. */
            subGrdcronograma_Backstyle = 0;
            if ( StringUtil.StrCmp(subGrdcronograma_Class, "") != 0 )
            {
               subGrdcronograma_Linesclass = subGrdcronograma_Class+"Odd";
            }
         }
         else
         {
            if ( subGrdcronograma_Backcolorstyle == 1 )
            {
               /* Uniform style subfile background logic. */
               subGrdcronograma_Backstyle = 0;
               subGrdcronograma_Backcolor = subGrdcronograma_Allbackcolor;
               if ( StringUtil.StrCmp(subGrdcronograma_Class, "") != 0 )
               {
                  subGrdcronograma_Linesclass = subGrdcronograma_Class+"Uniform";
               }
            }
            else
            {
               if ( subGrdcronograma_Backcolorstyle == 2 )
               {
                  /* Header style subfile background logic. */
                  subGrdcronograma_Backstyle = 1;
                  if ( StringUtil.StrCmp(subGrdcronograma_Class, "") != 0 )
                  {
                     subGrdcronograma_Linesclass = subGrdcronograma_Class+"Odd";
                  }
                  subGrdcronograma_Backcolor = (int)(0xFFFFFF);
               }
               else
               {
                  /* Report style subfile background logic. */
                  if ( subGrdcronograma_Backcolorstyle == 3 )
                  {
                     subGrdcronograma_Backstyle = 1;
                     // Report style alternates by row index: even rows get 0xF5F5F5 and GridEven,
                     // odd rows white and GridOdd. Row 0004 is even.
                     if ( ((int)((nGXsfl_48_idx) % (2))) == 0 )
                     {
                        subGrdcronograma_Backcolor = (int)(0xF5F5F5);
                        if ( StringUtil.StrCmp(subGrdcronograma_Class, "") != 0 )
                        {
                           subGrdcronograma_Linesclass = subGrdcronograma_Class+"Even";
                        }
                     }
                     else
                     {
                        subGrdcronograma_Backcolor = (int)(0xFFFFFF);
                        if ( StringUtil.StrCmp(subGrdcronograma_Class, "") != 0 )
                        {
                           subGrdcronograma_Linesclass = subGrdcronograma_Class+"Odd";
                        }
                     }
                  }
               }
            }
         }
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<tr "+" class=\"Grid\" style=\"\""+" gxrow=\""+sGXsfl_48_idx+"\">") ;
         }
         /* Subfile cell */
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\""+""+"\">") ;
         }
         /* Single line edit */
         ROClassString = "Attribute";
         // Shift cell: a read-only edit shown with the @! picture, the same picture its row token
         // is signed with.
         GrdcronogramaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtSaGHId_Internalname,StringUtil.RTrim( A1102SaGHId),StringUtil.RTrim( context.localUtil.Format( A1102SaGHId, "@!")),(String)"",(String)"'"+""+"'"+",false,"+"'"+""+"'",(String)"",(String)"",(String)"",(String)"",(String)edtSaGHId_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(short)0,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)10,(short)0,(short)0,(short)48,(short)1,(short)-1,(short)-1,(bool)true,(String)"",(String)"left",(bool)true,(String)""});
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\""+""+"\">") ;
         }
         /* Single line edit */
         ROClassString = "Attribute";
         GrdcronogramaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtSAGhDesc_Internalname,StringUtil.RTrim( A1103SAGhDesc),(String)"",(String)"",(String)"'"+""+"'"+",false,"+"''",(String)"",(String)"",(String)"",(String)"",(String)edtSAGhDesc_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)-1,(short)0,(short)0,(String)"text",(String)"",(short)0,(String)"px",(short)17,(String)"px",(short)20,(short)0,(short)0,(short)48,(short)1,(short)-1,(short)-1,(bool)true,(String)"",(String)"left",(bool)true,(String)""});
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+""+"\">") ;
         }
         /* Active images/pictures */
         TempTags = " " + ((edtavBtnmodificar_Enabled!=0)&&(edtavBtnmodificar_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 51,'',false,'',48)\""+"" : " ");
         ClassString = "Image";
         StyleString = "";
         // IsBlob is true when AV8BtnModificar has a value or when both it and the URL form are
         // blank. Only a blank value with a URL form gives false, and then the URL form becomes
         // the image source.
         AV8BtnModificar_IsBlob = (bool)(!(!String.IsNullOrEmpty(StringUtil.RTrim( AV8BtnModificar)) || !String.IsNullOrEmpty(StringUtil.RTrim( AV27Btnmodificar_GXI))) || !String.IsNullOrEmpty(StringUtil.RTrim( AV8BtnModificar)));
         sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV8BtnModificar)) ? AV27Btnmodificar_GXI : context.PathToRelativeUrl( AV8BtnModificar));
         // Clicking the modify image posts EENTER followed by this row's index, and EVT0J2 turns
         // that into Enter for the row. The delete image below posts 'ELIMINAR' the same way.
         GrdcronogramaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavBtnmodificar_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",(String)context.GetTheme( ),(short)-1,(short)1,(String)"",(String)"Modificar",(short)0,(short)1,(short)16,(String)"px",(short)16,(String)"px",(short)0,(short)0,(short)5,(String)edtavBtnmodificar_Jsonclick,(String)"'"+""+"'"+",false,"+"'"+"EENTER."+sGXsfl_48_idx+"'",(String)StyleString,(String)ClassString,(String)"",(String)"",(String)"",(String)"",(String)TempTags,(String)"",(String)"",(short)1,(bool)AV8BtnModificar_IsBlob,(bool)false,context.GetImageSrcSet( sImgUrl)});
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+""+"\">") ;
         }
         /* Active images/pictures */
         TempTags = " " + ((edtavBtneliminar_Enabled!=0)&&(edtavBtneliminar_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 52,'',false,'',48)\""+"" : " ");
         ClassString = "Image";
         StyleString = "";
         AV7BtnEliminar_IsBlob = (bool)(!(!String.IsNullOrEmpty(StringUtil.RTrim( AV7BtnEliminar)) || !String.IsNullOrEmpty(StringUtil.RTrim( AV28Btneliminar_GXI))) || !String.IsNullOrEmpty(StringUtil.RTrim( AV7BtnEliminar)));
         sImgUrl = (String.IsNullOrEmpty(StringUtil.RTrim( AV7BtnEliminar)) ? AV28Btneliminar_GXI : context.PathToRelativeUrl( AV7BtnEliminar));
         GrdcronogramaRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavBtneliminar_Internalname,(String)sImgUrl,(String)"",(String)"",(String)"",(String)context.GetTheme( ),(short)-1,(short)1,(String)"",(String)"Eliminar",(short)0,(short)1,(short)16,(String)"px",(short)16,(String)"px",(short)0,(short)0,(short)5,(String)edtavBtneliminar_Jsonclick,(String)"'"+""+"'"+",false,"+"'"+"E\\'ELIMINAR\\'."+sGXsfl_48_idx+"'",(String)StyleString,(String)ClassString,(String)"",(String)"",(String)"",(String)"",(String)TempTags,(String)"",(String)"",(short)1,(bool)AV7BtnEliminar_IsBlob,(bool)false,context.GetImageSrcSet( sImgUrl)});
         if ( GrdcronogramaContainer.GetWrapped()==1 )
         {
            context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"display:none;\">") ;
         }
         /* Single line edit */
         ROClassString = "Attribute";
         // The FunId cell is hidden but carries the value that EVT0J2 reads back for the row.
         GrdcronogramaRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFunId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A81FunId), 9, 0, ",", "")),StringUtil.LTrim( context.localUtil.Format( (decimal)(A81FunId), "ZZZZZZZZ9")),(String)" inputmode=\"numeric\" pattern=\"[0-9]*\"",(String)"'"+""+"'"+",false,"+"''",(String)"",(String)"",(String)"",(String)"",(String)edtFunId_Jsonclick,(short)0,(String)"Attribute",(String)"",(String)ROClassString,(String)"",(String)"",(short)0,(short)0,(short)0,(String)"text",(String)"1",(short)0,(String)"px",(short)17,(String)"px",(short)9,(short)0,(short)0,(short)48,(short)1,(short)-1,(short)0,(bool)true,(String)"",(String)"right",(bool)false,(String)""});
         // The row tokens are written before the row joins the container, so each sent row has its
         // own token.
         send_integrity_lvl_hashes0J2( ) ;
         GrdcronogramaContainer.AddRow(GrdcronogramaRow);
         // Same index rule as in gxnrGrdcronograma_newrow. The control names are then rebuilt for
         // the next row.
         nGXsfl_48_idx = ((subGrdcronograma_Islastpage==1)&&(nGXsfl_48_idx+1>subGrdcronograma_fnc_Recordsperpage( )) ? 1 : nGXsfl_48_idx+1);
         sGXsfl_48_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_48_idx), 4, 0), 4, "0");
         SubsflControlProps_482( ) ;
      }
      /* End function sendrow_482 */
   }

   protected void init_web_controls( )
   {
   }

   /// <summary>
   /// Base control names. Grid controls get a row suffix later from SubsflControlProps_482. The
   /// filter names vFECDESDE, vFECHASTA and vGHID are the posted names STRUP0J0 reads.
   /// </summary>
   protected void init_default_properties( )
   {
      divGroup2table_Internalname = "GROUP2TABLE";
      grpGroup2_Internalname = "GROUP2";
      edtavFecdesde_Internalname = "vFECDESDE";
      edtavFechasta_Internalname = "vFECHASTA";
      bttBtnrestadias_Internalname = "BTNRESTADIAS";
      bttBtnagregadias_Internalname = "BTNAGREGADIAS";
      divTable2_Internalname = "TABLE2";
      edtavGhid_Internalname = "vGHID";
      imgImgbuscaturno_Internalname = "IMGBUSCATURNO";
      edtavGhdesc_Internalname = "vGHDESC";
      divTable1_Internalname = "TABLE1";
      divTable6_Internalname = "TABLE6";
      grpGroup1_Internalname = "GROUP1";
      imgImgagregar_Internalname = "IMGAGREGAR";
      edtSaGHId_Internalname = "SAGHID";
      edtSAGhDesc_Internalname = "SAGHDESC";
      edtavBtnmodificar_Internalname = "vBTNMODIFICAR";
      edtavBtneliminar_Internalname = "vBTNELIMINAR";
      edtFunId_Internalname = "FUNID";
      bttBtnayuda_Internalname = "BTNAYUDA";
      divTable10_Internalname = "TABLE10";
      divTable9_Internalname = "TABLE9";
      divMaintable_Internalname = "MAINTABLE";
      Form.Internalname = "FORM";
      subGrdcronograma_Internalname = "GRDCRONOGRAMA";
   }

   /// <summary>
   /// Resets control state at the start of each request: every filter field enabled, grid class
   /// Grid with no background style, and subGrdcronograma_Rows at 10, equal to the fixed page size.
   /// </summary>
   public override void initialize_properties( )
   {
      context.SetDefaultTheme("FennovanCarmine");
      if ( context.isSpaRequest( ) )
      {
         disableJsOutput();
      }
      init_default_properties( ) ;
      edtFunId_Jsonclick = "";
      edtavBtneliminar_Jsonclick = "";
      edtavBtneliminar_Visible = -1;
      edtavBtneliminar_Enabled = 1;
      edtavBtnmodificar_Jsonclick = "";
      edtavBtnmodificar_Visible = -1;
      edtavBtnmodificar_Enabled = 1;
      edtSAGhDesc_Jsonclick = "";
      edtSaGHId_Jsonclick = "";
      subGrdcronograma_Allowcollapsing = 0;
      subGrdcronograma_Allowselection = 0;
      subGrdcronograma_Sortable = 0;
      subGrdcronograma_Header = "";
      subGrdcronograma_Class = "Grid";
      subGrdcronograma_Backcolorstyle = 0;
      edtavGhdesc_Jsonclick = "";
      edtavGhdesc_Enabled = 1;
      edtavGhid_Jsonclick = "";
      edtavGhid_Enabled = 1;
      edtavFechasta_Jsonclick = "";
      edtavFechasta_Enabled = 1;
      edtavFecdesde_Jsonclick = "";
      edtavFecdesde_Enabled = 1;
      Form.Headerrawhtml = "";
      Form.Background = "";
      Form.Textcolor = (int)(0x000000);
      Form.Backcolor = (int)(0xFFFFFF);
      Form.Caption = "Cronogramas turnos";
      subGrdcronograma_Rows = 10;
      context.GX_msglist.DisplayMode = 1;
      if ( context.isSpaRequest( ) )
      {
         enableJsOutput();
      }
   }

   public override bool SupportAjaxEvent( )
   {
      return true ;
   }

   public override String AjaxOnSessionTimeout( )
   {
      return "Warn" ;
   }

   /// <summary>
   /// Declares, for each client event, the server handler and the values it exchanges. Each event
   /// takes two calls whose texts join into one object: the first opens it with handler and iparms,
   /// and the second adds oparms and closes it, so both halves must stay together. The entries
   /// marked hsh:true are the values this class signs before sending.
   /// </summary>
   public override void InitializeDynEvents( )
   {
      // Refresh takes the whole page state, including paging, the pending-delete fields and every
      // hashed value. It returns the filter and pending-delete fields that E200J2 may change.
      setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true}]");
      setEventMetadata("REFRESH",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      // Enter takes only the hashed row shift and the period, which are the values E220J2 reads.
      setEventMetadata("ENTER","{handler:'E220J2',iparms:[{av:'A1102SaGHId',fld:'SAGHID',pic:'@!',hsh:true},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''}]");
      setEventMetadata("ENTER",",oparms:[]}");
      setEventMetadata("'AGREGAR'","{handler:'E110J2',iparms:[{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''}]");
      setEventMetadata("'AGREGAR'",",oparms:[]}");
      // ELIMINAR also takes the row's shift and description, which E230J2 copies into the
      // pending-delete fields listed among its outputs.
      setEventMetadata("'ELIMINAR'","{handler:'E230J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true},{av:'A1102SaGHId',fld:'SAGHID',pic:'@!',hsh:true},{av:'A1103SAGhDesc',fld:'SAGHDESC',pic:''}]");
      setEventMetadata("'ELIMINAR'",",oparms:[{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("VGHID.ISVALID","{handler:'E120J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true}]");
      setEventMetadata("VGHID.ISVALID",",oparms:[{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''}]}");
      setEventMetadata("VFECDESDE.ISVALID","{handler:'E130J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true}]");
      setEventMetadata("VFECDESDE.ISVALID",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("VFECHASTA.ISVALID","{handler:'E140J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true}]");
      setEventMetadata("VFECHASTA.ISVALID",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("'BUSCATURNO'","{handler:'E150J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true}]");
      setEventMetadata("'BUSCATURNO'",",oparms:[{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("'AGREGADIAS'","{handler:'E160J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true}]");
      setEventMetadata("'AGREGADIAS'",",oparms:[{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("'RESTADIAS'","{handler:'E170J2',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV12GHDesc',fld:'vGHDESC',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true}]");
      setEventMetadata("'RESTADIAS'",",oparms:[{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("'AYUDA'","{handler:'E180J2',iparms:[]");
      setEventMetadata("'AYUDA'",",oparms:[]}");
      // The paging events carry the same state as Refresh because in full-Ajax mode they rebuild
      // the grid through gxgrGrdcronograma_refresh.
      setEventMetadata("GRDCRONOGRAMA_FIRSTPAGE","{handler:'subgrdcronograma_firstpage',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]");
      setEventMetadata("GRDCRONOGRAMA_FIRSTPAGE",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("GRDCRONOGRAMA_PREVPAGE","{handler:'subgrdcronograma_previouspage',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]");
      setEventMetadata("GRDCRONOGRAMA_PREVPAGE",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("GRDCRONOGRAMA_NEXTPAGE","{handler:'subgrdcronograma_nextpage',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]");
      setEventMetadata("GRDCRONOGRAMA_NEXTPAGE",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("GRDCRONOGRAMA_LASTPAGE","{handler:'subgrdcronograma_lastpage',iparms:[{av:'GRDCRONOGRAMA_nFirstRecordOnPage'},{av:'GRDCRONOGRAMA_nEOF'},{av:'subGrdcronograma_Rows',ctrl:'GRDCRONOGRAMA',prop:'Rows'},{av:'AV20SdtGlobal',fld:'vSDTGLOBAL',pic:''},{av:'A378CroFecha',fld:'CROFECHA',pic:''},{av:'A383CroGHId',fld:'CROGHID',pic:'@!'},{av:'A379CroFunId',fld:'CROFUNID',pic:'ZZZZZZZZ9'},{av:'AV6GHHMId',fld:'vGHHMID',pic:'ZZZZ',hsh:true},{av:'A395GHId',fld:'GHID',pic:'@!'},{av:'AV18SaGHId',fld:'vSAGHID',pic:'@!',hsh:true},{av:'A553GHCalFerId',fld:'GHCALFERID',pic:'@!'},{av:'A555GHHMId',fld:'GHHMID',pic:'ZZZZ'},{av:'AV21Sincro',fld:'vSINCRO',pic:'',hsh:true},{av:'AV14Hay',fld:'vHAY',pic:'',hsh:true},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV23FechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]");
      setEventMetadata("GRDCRONOGRAMA_LASTPAGE",",oparms:[{av:'AV19SaGHIdPant',fld:'vSAGHIDPANT',pic:'@!'},{av:'AV11FecHasta',fld:'vFECHASTA',pic:''},{av:'AV10FecDesde',fld:'vFECDESDE',pic:''},{av:'AV16respuesta',fld:'vRESPUESTA',pic:''},{av:'AV17SAGhDescPant',fld:'vSAGHDESCPANT',pic:''},{av:'AV13GHId',fld:'vGHID',pic:'@!'},{av:'AV12GHDesc',fld:'vGHDESC',pic:''}]}");
      setEventMetadata("VALIDV_FECDESDE","{handler:'Validv_Fecdesde',iparms:[]");
      setEventMetadata("VALIDV_FECDESDE",",oparms:[]}");
      setEventMetadata("VALIDV_FECHASTA","{handler:'Validv_Fechasta',iparms:[]");
      setEventMetadata("VALIDV_FECHASTA",",oparms:[]}");
      setEventMetadata("VALID_SAGHID","{handler:'Valid_Saghid',iparms:[]");
      setEventMetadata("VALID_SAGHID",",oparms:[]}");
      setEventMetadata("NULL","{handler:'Valid_Funid',iparms:[]");
      setEventMetadata("NULL",",oparms:[]}");
   }

   /// <summary>
   /// Flushes the output and closes the connections only for the instance that owns its context
   /// (IsMain). A nested instance leaves them to its caller.
   /// </summary>
   public override void cleanup( )
   {
      flushBuffer();
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
   }

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// Gives every field its empty starting value and binds the result arrays of the four cursors.
   /// The position of each group passed to DataStoreProvider is the cursor number used with
   /// pr_default: 0 fills H000J2's arrays, 1 H000J3's count, 2 H000J4's count, and 3 H000J5's
   /// values with their null flags.
   /// </summary>
   public override void initialize( )
   {
      gxfirstwebparm = "";
      gxfirstwebparm_bkp = "";
      AV13GHId = "";
      AV20SdtGlobal = new SdtsdtGlobal(context);
      AV16respuesta = "";
      AV19SaGHIdPant = "";
      AV10FecDesde = DateTime.MinValue;
      AV11FecHasta = DateTime.MinValue;
      AV23FechaCierre = DateTime.MinValue;
      AV17SAGhDescPant = "";
      AV12GHDesc = "";
      A378CroFecha = DateTime.MinValue;
      A383CroGHId = "";
      A395GHId = "";
      AV18SaGHId = "";
      A553GHCalFerId = "";
      AV21Sincro = "";
      AV14Hay = "";
      sDynURL = "";
      FormProcess = "";
      bodyStyle = "";
      GXKey = "";
      GX_FocusControl = "";
      Form = new GXWebForm();
      sPrefix = "";
      TempTags = "";
      ClassString = "";
      StyleString = "";
      bttBtnrestadias_Jsonclick = "";
      bttBtnagregadias_Jsonclick = "";
      sImgUrl = "";
      imgImgbuscaturno_Jsonclick = "";
      imgImgagregar_Jsonclick = "";
      GrdcronogramaContainer = new GXWebGrid( context);
      sStyleString = "";
      subGrdcronograma_Linesclass = "";
      GrdcronogramaColumn = new GXWebColumn();
      A1102SaGHId = "";
      A1103SAGhDesc = "";
      AV8BtnModificar = "";
      AV7BtnEliminar = "";
      bttBtnayuda_Jsonclick = "";
      sEvt = "";
      EvtGridId = "";
      EvtRowId = "";
      sEvtType = "";
      AV27Btnmodificar_GXI = "";
      AV28Btneliminar_GXI = "";
      Gx_date = DateTime.MinValue;
      scmdbuf = "";
      H000J2_A81FunId = new int[1] ;
      H000J2_A1103SAGhDesc = new string[] {""} ;
      H000J2_A1102SaGHId = new string[] {""} ;
      H000J3_AGRDCRONOGRAMA_nRecordCount = new long[1] ;
      AV5AudDescripcion = "";
      GXt_char2 = "";
      GXt_char1 = "";
      GXt_char5 = "";
      GXt_char4 = "";
      H000J4_AV9cont = new long[1] ;
      GrdcronogramaRow = new GXWebRow();
      GXEncryptionTmp = "";
      Gx_msg = "";
      AV22Supervisa = "";
      H000J5_A395GHId = new string[] {""} ;
      H000J5_A553GHCalFerId = new string[] {""} ;
      H000J5_n553GHCalFerId = new bool[] {false} ;
      H000J5_A555GHHMId = new short[1] ;
      H000J5_n555GHHMId = new bool[] {false} ;
      AV32Urlvolver = "";
      BackMsgLst = new msglist();
      LclMsgLst = new msglist();
      ROClassString = "";
      pr_default = new DataStoreProvider(context, new liscrogrupo__default(),
         new Object[][] {
             new Object[] {
            H000J2_A81FunId, H000J2_A1103SAGhDesc, H000J2_A1102SaGHId
            }
            , new Object[] {
            H000J3_AGRDCRONOGRAMA_nRecordCount
            }
            , new Object[] {
            H000J4_AV9cont
            }
            , new Object[] {
            H000J5_A395GHId, H000J5_A553GHCalFerId, H000J5_n553GHCalFerId, H000J5_A555GHHMId, H000J5_n555GHHMId
            }
         }
      );
      Gx_date = DateTimeUtil.Today( context);
      /* GeneXus formulas. */
      Gx_date = DateTimeUtil.Today( context) ;
      context.Gx_err = 0;
      edtavGhdesc_Enabled = 0;
   }

   /// <summary>
   /// 1 once the grid cursor ran out during the last read, 0 otherwise. It is posted back and is
   /// checked by next-page.
   /// </summary>
   private short GRDCRONOGRAMA_nEOF ;
   private short nRcdExists_4 ;
   private short nIsMod_4 ;
   private short nRcdExists_3 ;
   private short nIsMod_3 ;
   private short nGotPars ;
   private short GxWebError ;
   private short AV6GHHMId ;
   private short A555GHHMId ;
   private short initialized ;
   private short gxajaxcallmode ;
   /// <summary>
   /// Set to 48, the grid's id, by RF0J2 after its read loop so that the next WB0J0 call closes the
   /// grid; set back to 0 once that is done.
   /// </summary>
   private short wbEnd ;
   private short wbStart ;
   private short subGrdcronograma_Backcolorstyle ;
   private short subGrdcronograma_Titlebackstyle ;
   private short subGrdcronograma_Sortable ;
   private short subGrdcronograma_Allowselection ;
   private short subGrdcronograma_Allowhovering ;
   private short subGrdcronograma_Allowcollapsing ;
   private short subGrdcronograma_Collapsed ;
   private short nDonePA ;
   private short gxcookieaux ;
   private short GXt_int3 ;
   private short GXt_int6 ;
   private short nGXWrapped ;
   private short subGrdcronograma_Backstyle ;
   /// <summary>
   /// Number of rows sent in the last render. It is posted back and bounds row-append requests.
   /// </summary>
   private int nRC_GXsfl_48 ;
   private int subGrdcronograma_Rows ;
   private int A379CroFunId ;
   private int edtavFecdesde_Enabled ;
   private int edtavFechasta_Enabled ;
   private int edtavGhid_Enabled ;
   private int edtavGhdesc_Enabled ;
   private int subGrdcronograma_Titlebackcolor ;
   private int subGrdcronograma_Allbackcolor ;
   private int A81FunId ;
   private int subGrdcronograma_Selectedindex ;
   private int subGrdcronograma_Selectioncolor ;
   private int subGrdcronograma_Hoveringcolor ;
   private int subGrdcronograma_Islastpage ;
   private int AV20SdtGlobal_gxTpr_Funid ;
   private int idxLst ;
   private int subGrdcronograma_Backcolor ;
   private int edtavBtnmodificar_Enabled ;
   private int edtavBtnmodificar_Visible ;
   private int edtavBtneliminar_Enabled ;
   private int edtavBtneliminar_Visible ;
   /// <summary>
   /// Current grid row index, starting at 1. sGXsfl_48_idx holds the same value padded to four
   /// digits, such as 0012.
   /// </summary>
   private int nGXsfl_48_idx=1 ;
   /// <summary>
   /// Zero-based position of the first record on the current page, moved in steps of 10. It
   /// survives posts in a hidden field.
   /// </summary>
   private long GRDCRONOGRAMA_nFirstRecordOnPage ;
   /// <summary>
   /// Counts the records E210J2 has accepted in the current read. It is compared with the page
   /// window to choose which rows are sent.
   /// </summary>
   private long GRDCRONOGRAMA_nCurrentRecord ;
   private long GRDCRONOGRAMA_nRecordCount ;
   /// <summary>
   /// Count from cursor H000J4 for the current record. cV9cont receives the raw cursor value before
   /// it is added.
   /// </summary>
   private long AV9cont ;
   private long cV9cont ;
   private String gxfirstwebparm ;
   private String gxfirstwebparm_bkp ;
   private String sGXsfl_48_idx="0001" ;
   private String sGXsfl_48_fel_idx="0001" ;
   private String AV13GHId ;
   /// <summary>
   /// Answer returned by the confirm popup. E200J2 deletes only when it is S, and clears it either
   /// way.
   /// </summary>
   private String AV16respuesta ;
   /// <summary>
   /// Shift waiting for deletion, set by E230J2 and cleared by E200J2. AV17SAGhDescPant holds its
   /// description for the audit text.
   /// </summary>
   private String AV19SaGHIdPant ;
   private String AV17SAGhDescPant ;
   private String AV12GHDesc ;
   private String A383CroGHId ;
   private String A395GHId ;
   private String AV18SaGHId ;
   private String A553GHCalFerId ;
   private String AV21Sincro ;
   private String AV14Hay ;
   private String sDynURL ;
   private String FormProcess ;
   private String bodyStyle ;
   private String GXKey ;
   private String GX_FocusControl ;
   private String sPrefix ;
   private String divMaintable_Internalname ;
   private String divTable9_Internalname ;
   private String grpGroup2_Internalname ;
   private String divGroup2table_Internalname ;
   private String grpGroup1_Internalname ;
   private String divTable6_Internalname ;
   private String divTable1_Internalname ;
   private String edtavFecdesde_Internalname ;
   private String TempTags ;
   private String edtavFecdesde_Jsonclick ;
   private String edtavFechasta_Internalname ;
   private String edtavFechasta_Jsonclick ;
   private String divTable2_Internalname ;
   private String ClassString ;
   private String StyleString ;
   private String bttBtnrestadias_Internalname ;
   private String bttBtnrestadias_Jsonclick ;
   private String bttBtnagregadias_Internalname ;
   private String bttBtnagregadias_Jsonclick ;
   private String edtavGhid_Internalname ;
   private String edtavGhid_Jsonclick ;
   private String sImgUrl ;
   private String imgImgbuscaturno_Internalname ;
   private String imgImgbuscaturno_Jsonclick ;
   private String edtavGhdesc_Internalname ;
   private String edtavGhdesc_Jsonclick ;
   private String imgImgagregar_Internalname ;
   private String imgImgagregar_Jsonclick ;
   private String sStyleString ;
   private String subGrdcronograma_Internalname ;
   private String subGrdcronograma_Class ;
   private String subGrdcronograma_Linesclass ;
   private String subGrdcronograma_Header ;
   private String A1102SaGHId ;
   private String A1103SAGhDesc ;
   private String divTable10_Internalname ;
   private String bttBtnayuda_Internalname ;
   private String bttBtnayuda_Jsonclick ;
   private String sEvt ;
   private String EvtGridId ;
   private String EvtRowId ;
   private String sEvtType ;
   private String edtSaGHId_Internalname ;
   private String edtSAGhDesc_Internalname ;
   private String edtavBtnmodificar_Internalname ;
   private String edtavBtneliminar_Internalname ;
   private String edtFunId_Internalname ;
   private String scmdbuf ;
   private String AV5AudDescripcion ;
   private String GXt_char2 ;
   private String GXt_char1 ;
   private String GXt_char5 ;
   private String GXt_char4 ;
   private String GXEncryptionTmp ;
   private String Gx_msg ;
   private String AV22Supervisa ;
   private String AV32Urlvolver ;
   private String ROClassString ;
   private String edtSaGHId_Jsonclick ;
   private String edtSAGhDesc_Jsonclick ;
   private String edtavBtnmodificar_Jsonclick ;
   private String edtavBtneliminar_Jsonclick ;
   private String edtFunId_Jsonclick ;
   private DateTime AV10FecDesde ;
   private DateTime AV11FecHasta ;
   private DateTime AV23FechaCierre ;
   private DateTime A378CroFecha ;
   private DateTime Gx_date ;
   private bool entryPointCalled ;
   private bool toggleJsOutput ;
   private bool n553GHCalFerId ;
   private bool n555GHHMId ;
   /// <summary>
   /// True once WB0J0 has written the layout. START0J2 clears it, so each start writes the layout
   /// once.
   /// </summary>
   private bool wbLoad ;
   private bool Rfr0gs ;
   private bool wbErr ;
   private bool gxdyncontrolsrefreshing ;
   /// <summary>
   /// Each handler clears it on entry, and callers test it after running a subroutine.
   /// </summary>
   private bool returnInSub ;
   private bool gx_refresh_fired ;
   private bool AV15mal ;
   private bool AV8BtnModificar_IsBlob ;
   private bool AV7BtnEliminar_IsBlob ;
   /// <summary>
   /// Set by RF0J2. While it is true, E210J2 does not call DoAjaxLoad.
   /// </summary>
   private bool bGXsfl_48_Refreshing=false ;
   private String AV27Btnmodificar_GXI ;
   private String AV28Btneliminar_GXI ;
   private String AV8BtnModificar ;
   private String AV7BtnEliminar ;
   private GXWebGrid GrdcronogramaContainer ;
   private GXWebRow GrdcronogramaRow ;
   private GXWebColumn GrdcronogramaColumn ;
   private IGxDataStore dsSAICO_MASTER ;
   private IGxDataStore dsMaster ;
   private IGxDataStore dsDefault ;
   private GXWebForm Form ;
   /// <summary>
   /// Cursor provider over the liscrogrupo__default statements. Cursor numbers 0 to 3 match the
   /// array groups bound in initialize.
   /// </summary>
   private IDataStoreProvider pr_default ;
   /// <summary>
   /// One-element buffers that the provider fills on each execute or readNext. RF0J2 copies element
   /// 0 into the record fields.
   /// </summary>
   private int[] H000J2_A81FunId ;
   private String[] H000J2_A1103SAGhDesc ;
   private String[] H000J2_A1102SaGHId ;
   private long[] H000J3_AGRDCRONOGRAMA_nRecordCount ;
   private long[] H000J4_AV9cont ;
   private String[] H000J5_A395GHId ;
   private String[] H000J5_A553GHCalFerId ;
   private bool[] H000J5_n553GHCalFerId ;
   private short[] H000J5_A555GHHMId ;
   private bool[] H000J5_n555GHHMId ;
   private msglist BackMsgLst ;
   private msglist LclMsgLst ;
   /// <summary>
   /// Structure loaded by get_sdtglobal in E190J2. Its Funid is a parameter of both grid cursors,
   /// and the structure travels to the client as vSDTGLOBAL.
   /// </summary>
   private SdtsdtGlobal AV20SdtGlobal ;
}

}

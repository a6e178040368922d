/*
 * Shows the shifts of GRUPOHORARIO in a paged grid inside the application's master page and
 * returns the chosen shift id. RF0Y2 reads the shifts in id order and sends only the rows of the
 * current page. The page's first record and the end-of-data flag round-trip through hidden fields
 * and come back as inputs to the four paging handlers. Each handler moves the first record and
 * then reloads through RF0Y2. Choosing a row fires 'SELECCIONAR', whose handler receives that
 * row's id and returns it as the result.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Encryption;
using GeneXus.Metadata;
using GeneXus.WebControls;
namespace GeneXus.Programs {
/// <summary>
/// Popup that lists the shifts (id and description), ten a page. Choosing one returns its id.
/// </summary>
public class selturno : GXDataArea, System.Web.SessionState.IRequiresSessionState
{
   public selturno( )
   {
      context = new GxContext( );
      // Data stores must be loaded before "Default" is fetched, and the provider that initialize
      // builds uses this context.
      DataStoreUtil.LoadDataStores( context);
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   /// <summary>
   /// The parameters come in the order the caller sends them: the number, then the shift id.
   /// </summary>
   protected void INITWEB( )
   {
      initialize_properties( ) ;
      if ( nGotPars == 0 )
      {
         // The number comes in as text and is converted with "." as the decimal separator before
         // being narrowed to short.
         AV8Numero = (short)(NumberUtil.Val( GetNextPar( ), "."));
         // The incoming shift id is only the starting value; choosing a row replaces it.
         AV9GHId = GetNextPar( );
      }
   }

   public override void webExecute( )
   {
      createObjects();
      // initialize must run before INITWEB, because initialize_properties writes Form.Caption and
      // Form is only created in initialize.
      initialize();
      INITWEB( ) ;
      MasterPageObj = (GeneXus.Http.GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
      MasterPageObj.setDataArea(this,false);
      // The master page runs the start event and dispatches the grid and row events before
      // rendering.
      MasterPageObj.webExecute();
      // cleanup closes the connections only for the main object, which the constructor marks this
      // page as.
      cleanup();
   }

   public override void RenderHtmlHeaders( )
   {
      GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv, true);
   }

   public override void RenderHtmlOpenForm( )
   {
      context.WriteHtmlText( "<title>") ;
      context.SendWebValue( Form.Caption) ;
      context.WriteHtmlTextNl( "</title>") ;
      MasterPageObj.master_styles();
      context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 159740), false, true);
      context.CloseHtmlHeader();
      context.WriteHtmlText( "<body class=\"form-horizontal Form\" style='opacity:0;'>") ;
      // Posts back to selturno.aspx itself, so paging and selection are handled by this class.
      context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"form-horizontal Form\" action=\"" + formatLink("selturno.aspx") + "\">") ;
   }

   public override void RenderHtmlContent( )
   {
      GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
      RF0Y2( ) ;
      GxWebStd.gx_div_end( context, "left", "top", "div");
   }

   public override void RenderHtmlCloseForm( )
   {
      // The number and id are posted back with the form, which keeps them across requests.
      GxWebStd.gx_hidden_field( context, "vNUMERO", StringUtil.LTrimStr( (decimal)(AV8Numero), 4, 0));
      GxWebStd.gx_hidden_field( context, "vGHID", StringUtil.RTrim( AV9GHId));
      SendState();
      context.WriteHtmlTextNl( "</form>") ;
   }

   public override String GetPgmdesc( )
   {
      return "Selección de turno" ;
   }

   /// <summary>
   /// Loads the page of shifts that starts at the first record on the page. EOF is 1 when the
   /// cursor ran out of data before the page was full.
   /// </summary>
   protected void RF0Y2( )
   {
      GrdturnosContainer = new GXWebGrid( context);
      GrdturnosContainer.AddObjectProperty("GridName", "Grdturnos");
      GrdturnosContainer.AddObjectProperty("Class", "Grid");
      GRDTURNOS_nCurrentRecord = 0;
      // Row indexes restart at 1 on every load, so control names such as GHID_0001 are reused from
      // page to page.
      nGXsfl_12_idx = 1;
      /* Using cursor H000Y2 */
      pr_default.execute(0);
      // Rows before the page are read and skipped, and reading stops at the page's end. With first
      // record 10 it reads records 0 to 19 and sends 10 to 19.
      while ( ( (pr_default.getStatus(0) != 101) ) && ( GRDTURNOS_nCurrentRecord < GRDTURNOS_nFirstRecordOnPage + subGrdturnos_fnc_Recordsperpage( ) ) )
      {
         A395GHId = H000Y2_A395GHId[0];
         A396GHDesc = H000Y2_A396GHDesc[0];
         if ( GRDTURNOS_nCurrentRecord >= GRDTURNOS_nFirstRecordOnPage )
         {
            sendrow_122( ) ;
         }
         GRDTURNOS_nCurrentRecord = (long)(GRDTURNOS_nCurrentRecord+1);
         // Fetching one row past the page lets the check below see whether any row follows: with
         // 20 shifts and first record 10, the fetch after record 19 hits the end and sets EOF to
         // 1; with 21 it stays 0.
         pr_default.readNext(0);
      }
      GRDTURNOS_nEOF = (short)(((pr_default.getStatus(0) == 101) ? 1 : 0));
      pr_default.close(0);
      // These hidden fields feed the paging handlers' inputs on the next request.
      GxWebStd.gx_hidden_field( context, "GRDTURNOS_nFirstRecordOnPage", StringUtil.LTrimStr( (decimal)(GRDTURNOS_nFirstRecordOnPage), 15, 0));
      GxWebStd.gx_hidden_field( context, "GRDTURNOS_nEOF", StringUtil.LTrimStr( (decimal)(GRDTURNOS_nEOF), 1, 0));
      context.WriteHtmlText( "<div id=\""+"GrdturnosContainerDiv"+"\"></div>") ;
      context.httpAjaxContext.ajax_rsp_assign_grid("_Grdturnos", GrdturnosContainer);
      // A full page load also embeds the grid data in a hidden field, while an Ajax call relies on
      // the grid assigned to the Ajax response just above.
      if ( ! context.isAjaxRequest( ) )
      {
         GxWebStd.gx_hidden_field( context, "GrdturnosContainerData", GrdturnosContainer.ToJavascriptSource());
      }
   }

   /// <summary>
   /// One row: the id, the description and the image that chooses the row.
   /// </summary>
   protected void sendrow_122( )
   {
      // The index is left-padded to four digits: row 3 becomes "0003".
      sGXsfl_12_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_12_idx), 4, 0), 4, "0");
      GrdturnosRow = GXWebRow.GetNew(context,GrdturnosContainer);
      GrdturnosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {"GHID_"+sGXsfl_12_idx,StringUtil.RTrim( A395GHId),"","","","","","","","","",0,"","","","",-1});
      GrdturnosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {"GHDESC_"+sGXsfl_12_idx,StringUtil.RTrim( A396GHDesc),"","","","","","","","","",0,"","","","",-1});
      // The image's event string ends with the row index, so 'SELECCIONAR' knows which row's GHID
      // to send as E110Y2's input.
      GrdturnosRow.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {"vSELECCIONAR_"+sGXsfl_12_idx,context.GetImagePath( "selturno-seleccionar", "", context.GetTheme( )),"","","","",-1,1,"","Seleccionar",0,1,16,"px",16,"px",0,0,5,"","'"+""+"'"+",false,"+"'"+"E\\'SELECCIONAR\\'."+sGXsfl_12_idx+"'"});
      GrdturnosContainer.AddRow(GrdturnosRow);
      // Moves to the next row index only after the row has been added.
      nGXsfl_12_idx = (int)(nGXsfl_12_idx+1);
   }

   /// <summary>
   /// Ten rows per page; paging steps and the last-page start are all computed from this.
   /// </summary>
   protected int subGrdturnos_fnc_Recordsperpage( )
   {
      return 10 ;
   }

   protected int subGrdturnos_fnc_Recordcount( )
   {
      /* Using cursor H000Y3 */
      pr_default.execute(1);
      // COUNT(*) has no filter, so it matches the rows H000Y2 lists.
      GRDTURNOS_nRecordCount = H000Y3_AGRDTURNOS_nRecordCount[0];
      pr_default.close(1);
      return (int)(GRDTURNOS_nRecordCount) ;
   }

   protected short subgrdturnos_firstpage( )
   {
      GRDTURNOS_nFirstRecordOnPage = 0;
      RF0Y2( ) ;
      return 0 ;
   }

   protected short subgrdturnos_nextpage( )
   {
      // On the last page EOF is 1, so next page just reloads the same rows.
      if ( GRDTURNOS_nEOF == 0 )
      {
         GRDTURNOS_nFirstRecordOnPage = (long)(GRDTURNOS_nFirstRecordOnPage+subGrdturnos_fnc_Recordsperpage( ));
      }
      RF0Y2( ) ;
      return 0 ;
   }

   protected short subgrdturnos_previouspage( )
   {
      // From the first page (first record below 10) previous page keeps the start at 0 and
      // reloads.
      if ( GRDTURNOS_nFirstRecordOnPage >= subGrdturnos_fnc_Recordsperpage( ) )
      {
         GRDTURNOS_nFirstRecordOnPage = (long)(GRDTURNOS_nFirstRecordOnPage-subGrdturnos_fnc_Recordsperpage( ));
      }
      RF0Y2( ) ;
      return 0 ;
   }

   /// <summary>
   /// The last page starts at the last multiple of ten below the count: 25 shifts start at 20.
   /// </summary>
   protected short subgrdturnos_lastpage( )
   {
      GRDTURNOS_nRecordCount = subGrdturnos_fnc_Recordcount( );
      // The count is a long, so the division truncates: 25 gives (24/10)*10 = 20, 10 gives 0, and
      // 0 gives -1/10, which truncates to 0.
      GRDTURNOS_nFirstRecordOnPage = (long)(((GRDTURNOS_nRecordCount-1)/subGrdturnos_fnc_Recordsperpage( ))*subGrdturnos_fnc_Recordsperpage( ));
      if ( GRDTURNOS_nFirstRecordOnPage < 0 )
      {
         GRDTURNOS_nFirstRecordOnPage = 0;
      }
      RF0Y2( ) ;
      return 0 ;
   }

   /// <summary>
   /// Choosing a row returns its shift id to the caller.
   /// </summary>
   protected void E110Y2( )
   {
      /* 'Seleccionar' Routine */
      AV9GHId = StringUtil.RTrim( A395GHId);
      // AV9GHId is also the output 'SELECCIONAR' maps to the hidden vGHID field.
      context.setWebReturnParms(new Object[] {AV9GHId});
   }

   public override void initialize_properties( )
   {
      divMaintable_Internalname = "MAINTABLE";
      Form.Caption = "Selección de turno";
   }

   public override void InitializeDynEvents( )
   {
      // Each event's metadata is split over two calls that join into one string, so the second
      // must follow the first. 'SELECCIONAR' takes the row's GHID as A395GHId.
      setEventMetadata("'SELECCIONAR'","{handler:'E110Y2',iparms:[{av:'A395GHId',fld:'GHID',pic:'@!'}]");
      setEventMetadata("'SELECCIONAR'",",oparms:[{av:'AV9GHId',fld:'vGHID',pic:'@!'}]}");
      // Every paging handler receives the page start and EOF from the hidden fields and returns no
      // outputs.
      setEventMetadata("GRDTURNOS_FIRSTPAGE","{handler:'subgrdturnos_firstpage',iparms:[{av:'GRDTURNOS_nFirstRecordOnPage'},{av:'GRDTURNOS_nEOF'}]");
      setEventMetadata("GRDTURNOS_FIRSTPAGE",",oparms:[]}");
      setEventMetadata("GRDTURNOS_PREVPAGE","{handler:'subgrdturnos_previouspage',iparms:[{av:'GRDTURNOS_nFirstRecordOnPage'},{av:'GRDTURNOS_nEOF'}]");
      setEventMetadata("GRDTURNOS_PREVPAGE",",oparms:[]}");
      setEventMetadata("GRDTURNOS_NEXTPAGE","{handler:'subgrdturnos_nextpage',iparms:[{av:'GRDTURNOS_nFirstRecordOnPage'},{av:'GRDTURNOS_nEOF'}]");
      setEventMetadata("GRDTURNOS_NEXTPAGE",",oparms:[]}");
      setEventMetadata("GRDTURNOS_LASTPAGE","{handler:'subgrdturnos_lastpage',iparms:[{av:'GRDTURNOS_nFirstRecordOnPage'},{av:'GRDTURNOS_nEOF'}]");
      setEventMetadata("GRDTURNOS_LASTPAGE",",oparms:[]}");
   }

   public override void cleanup( )
   {
      if ( IsMain )
      {
         context.CloseConnections();
      }
   }

   public override void initialize( )
   {
      AV9GHId = "";
      A395GHId = "";
      A396GHDesc = "";
      // Matches the first row index, 1, padded to four digits.
      sGXsfl_12_idx = "0001";
      Form = new GXWebForm();
      GrdturnosContainer = new GXWebGrid( context);
      H000Y2_A395GHId = new string[] {""} ;
      H000Y2_A396GHDesc = new string[] {""} ;
      H000Y3_AGRDTURNOS_nRecordCount = new long[1] ;
      // The buffer groups follow the cursor order of selturno__default: group 0 receives the id
      // and description of H000Y2, group 1 the count of H000Y3.
      pr_default = new DataStoreProvider(context, new selturno__default(),
         new Object[][] {
             new Object[] {
            H000Y2_A395GHId, H000Y2_A396GHDesc
            }
            , new Object[] {
            H000Y3_AGRDTURNOS_nRecordCount
            }
         }
      );
   }

   private short nGotPars ;
   private short AV8Numero ;
   private short GRDTURNOS_nEOF ;
   private int nGXsfl_12_idx=1 ;
   private long GRDTURNOS_nFirstRecordOnPage ;
   private long GRDTURNOS_nCurrentRecord ;
   private long GRDTURNOS_nRecordCount ;
   private String AV9GHId ;
   private String A395GHId ;
   private String A396GHDesc ;
   private String sGXsfl_12_idx ;
   private String divMaintable_Internalname ;
   private GXWebForm Form ;
   private GXWebGrid GrdturnosContainer ;
   private GXWebRow GrdturnosRow ;
   private IGxDataStore dsDefault ;
   private IDataStoreProvider pr_default ;
   private String[] H000Y2_A395GHId ;
   private String[] H000Y2_A396GHDesc ;
   private long[] H000Y3_AGRDTURNOS_nRecordCount ;
}

public class selturno__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      return new ICursor[] {
          new ForEachCursor(new CursorDef("H000Y2", "SELECT GHId, GHDesc FROM GRUPOHORARIO ORDER BY GHId", false, new ParDef[] {}))
         ,new ForEachCursor(new CursorDef("H000Y3", "SELECT COUNT(*) FROM GRUPOHORARIO", false, new ParDef[] {}))
       };
   }

   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 10);
               ((string[]) buf[1])[0] = rslt.getString(2, 20);
               return;
            case 1 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               return;
      }
   }

}

}

// Runtime stand-in for the generated pages (no registry serves the real runtime). It holds the
// members that the pages and the application's own classes call, and does their work: it writes
// the HTML that a page asks for, reads the posted form, the JSON event route and the query string,
// keeps cookies and the session, encrypts URL parameters, runs SQL on PostgreSQL through Npgsql,
// formats and parses dates and numbers by picture, and collects messages. Written from its callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.WebControls;
using Newtonsoft.Json.Linq;

namespace GeneXus.Application
{
   // The request's context. The generated code types it by this name; GxContext creates it.
   public abstract class IGxContext
   {
      public int handle;
      public Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>();
      public HttpContext HttpContext;
      public LocalUtil localUtil = new LocalUtil();
      public msglist GX_msglist = new msglist();
      public HttpAjaxContext httpAjaxContext;
      public HttpResponse GX_webresponse => HttpContext.Response;
      public string wjLoc = "";
      public int wjLocDisableFrm, nUserReturn, wbHandled, wbGlbDoneStart, Gx_err;
      // The posted values of the event route; null on other requests.
      public JObject AjaxValues;
      public bool OutputEnabled = true;
      public TextWriter Output;
      private string theme = "";

      protected void Init( int handle, Dictionary<string, IGxDataStore> dataStores, HttpContext httpContext )
      {
         this.handle = handle;
         if ( dataStores != null ) DataStores = dataStores;
         HttpContext = httpContext;
         Output = httpContext?.Response.Output;
         httpAjaxContext = new HttpAjaxContext(this);
      }

      public IGxDataStore GetDataStore( string name ) { return DataStores.TryGetValue(name, out var ds) ? ds : null; }
      public void CloseConnections( ) { foreach ( var ds in DataStores.Values ) ds.Close(); }

      public void SetDefaultTheme( string t ) { theme = t; }
      public string GetTheme( ) { return theme; }
      public void SetWrapped( bool w ) { }

      public bool isAjaxRequest( ) { return AjaxValues != null; }
      public bool isSpaRequest( ) { return false; }
      public bool IsLocalStorageSupported( ) { return true; }
      public void PushCurrentUrl( ) { }
      public bool ExposeMetadata( ) { return false; }
      public string GetRequestMethod( ) { return HttpContext?.Request.HttpMethod ?? "GET"; }
      /// <summary>
      /// Always 0 in this stub, without looking at the request; GeneXus works out the browser from
      /// the request's user agent.
      /// </summary>
      public int GetBrowserType( ) { return 0; }
      public string GetBrowserVersion( ) { return ""; }
      public string GetBuildNumber( int n ) { return n.ToString(); }
      public short GetHttpSecure( ) { return (short)(HttpContext != null && HttpContext.Request.IsSecureConnection ? 1 : 0); }
      public string GetButtonType( ) { return "button"; }

      // Values of the posted form, or of the event route's JSON.
      public string cgiGet( string name )
      {
         if ( AjaxValues != null ) return (string)AjaxValues[name] ?? "";
         return HttpContext?.Request.Form[name] ?? "";
      }

      public string GetCookie( string name )
      {
         var c = HttpContext?.Request.Cookies[name];
         return c == null ? "" : HttpUtility.UrlDecode(c.Value);
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         var c = new HttpCookie(name, HttpUtility.UrlEncode(value)) { HttpOnly = true, Secure = secure == 1, Path = string.IsNullOrEmpty(path) ? "/" : path };
         if ( expires != DateTime.MinValue ) c.Expires = expires;
         HttpContext.Response.Cookies.Add(c);
         HttpContext.Request.Cookies.Set(c);
         return 0;
      }

      /// <summary>
      /// Only GXM_faildate has a text here, and any other id comes back as its own text, unlike
      /// GeneXus, which looks each id up in the language's message resources.
      /// </summary>
      public string GetMessage( string id, object[] args )
      {
         string text = id == "GXM_faildate" ? "Fecha no válida en el campo {0}" : id;
         return string.Format(text, args);
      }

      // Output.
      public void WriteHtmlText( string s ) { if ( OutputEnabled ) Output?.Write(s); }
      public void WriteHtmlTextNl( string s ) { WriteHtmlText(s + "\n"); }
      public void SendWebValue( string s ) { WriteHtmlText(HttpUtility.HtmlEncode(s)); }
      public void skipLines( int n ) { WriteHtmlText("\n"); }
      public void CloseHtmlHeader( ) { WriteHtmlTextNl("</head>"); }
      public string BuildHTMLColor( int c ) { return "#" + c.ToString("X6"); }
      public string convertURL( string url ) { return url ?? ""; }
      public string PathToRelativeUrl( string path ) { return path ?? ""; }
      public void AddJavascriptSource( string name, string ver, bool a, bool b )
      {
         WriteHtmlTextNl("<script type=\"text/javascript\" src=\"" + name + ver + "\"></script>");
      }
      /// <summary>
      /// kb and theme are ignored here, and every image sits under Resources by its id; GeneXus
      /// resolves the image for the given theme.
      /// </summary>
      public string GetImagePath( string id, string kb, string theme ) { return "Resources/" + id; }
      public string GetImageSrcSet( string url ) { return ""; }

      // Commands: a redirect, a popup, a refresh; the event route sends them to the client.
      public List<JObject> Commands = new List<JObject>();
      public bool WillRedirect( ) { return !string.IsNullOrEmpty(wjLoc); }
      public void Redirect( string url ) { if ( !isAjaxRequest() ) HttpContext.Response.Redirect(url, false); }
      public void DispatchAjaxCommands( ) { }
      public void DoAjaxRefresh( ) { Commands.Add(new JObject { ["refresh"] = true }); }
      public void DoAjaxLoad( int grid, GXWebRow row ) { }
      public void PopUp( string url, object[] returns )
      {
         var flds = new JArray();
         foreach ( var av in returns ) flds.Add(FieldOf?.Invoke((string)av) ?? av);
         Commands.Add(new JObject { ["popup"] = url, ["returns"] = flds });
      }
      // Maps a variable to its form field, from the page's event metadata.
      public Func<string, string> FieldOf;
      // A popup page's answer.
      public void setWebReturnParms( object[] values ) { Commands.Add(new JObject { ["ret"] = new JArray(values) }); }

      public string getJSONResponse( ) { return httpAjaxContext.Response.ToString(Newtonsoft.Json.Formatting.None); }
   }

   public class GxContext : IGxContext
   {
      public GxContext( ) { Init(0, null, System.Web.HttpContext.Current); }
      public GxContext( int handle, Dictionary<string, IGxDataStore> dataStores, HttpContext httpContext ) { Init(handle, dataStores, httpContext); }
   }

   public class HttpAjaxContext
   {
      private readonly IGxContext context;
      public JObject Response = new JObject { ["values"] = new JObject(), ["hiddens"] = new JObject(), ["props"] = new JArray(), ["grids"] = new JObject() };
      public HttpAjaxContext( IGxContext context ) { this.context = context; }

      public void ajax_rsp_assign_hidden( string name, string value ) { Response["hiddens"][name] = value; }
      public void ajax_rsp_assign_prop( string ctrl, string prop, string value ) { ((JArray)Response["props"]).Add(new JObject { ["ctrl"] = ctrl, ["prop"] = prop, ["value"] = value }); }
      public void ajax_rsp_assign_sdt_attri( string cmp, bool b, string name, GxUserType sdt ) { ajax_rsp_assign_hidden(name, sdt.ToJSonString()); }
      public void ajax_rsp_assign_hidden_sdt( string name, GxUserType sdt ) { ajax_rsp_assign_hidden(name, sdt.ToJSonString()); }
      public void ajax_rsp_assign_grid( string name, GXWebGrid grid ) { if ( context.isAjaxRequest() ) Response["grids"][name.TrimStart('_')] = grid.ToJObject(); }
      public string getJSONContainerResponse( GXWebGrid grid ) { return grid.ToJavascriptSource(); }
   }

   // Dates and numbers by picture: 99/99/99 is dd/mm/yy, Z blanks a leading zero, @! upper case.
   public class LocalUtil
   {
      private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

      /// <summary>
      /// The picture is ignored in this stub, which gives dd/mm/yy, or an empty string for no date;
      /// GeneXus formats the date by the picture passed.
      /// </summary>
      public string Format( DateTime d, string pic )
      {
         return d == DateTime.MinValue ? "" : d.ToString("dd/MM/yy", inv);
      }
      public string Format( string s, string pic ) { return pic == "@!" ? StringUtil.Upper(s) : (s ?? ""); }
      public string Format( decimal v, string pic )
      {
         int dot = pic.IndexOf('.');
         int dec = dot < 0 ? 0 : pic.Length - dot - 1;
         string digits = Math.Abs(Math.Round(v, dec)).ToString(dec > 0 ? "0." + new string('0', dec) : "0", inv);
         string s = digits.PadLeft(pic.Length, ' ');
         return (v < 0 ? "-" : "") + (s.Length > pic.Length ? s : s.Substring(s.Length - pic.Length));
      }
      // The application's dates are day, month, year.
      public string DToC( DateTime d, int fmt, string sep )
      {
         return d == DateTime.MinValue ? "  " + sep + "  " + sep + "  " : d.ToString("dd'" + sep + "'MM'" + sep + "'yy", inv);
      }
      public DateTime YMDToD( int y, int m, int d ) { return y == 0 ? DateTime.MinValue : new DateTime(y, m, d); }
      public DateTime ParseDateParm( string s ) { return DateTimeUtil.ParseDateParm(s); }

      // Typed dates, dd/mm/yy (years below 50 are 20yy); empty is no date.
      public bool TryCToD( string s, out DateTime d )
      {
         d = DateTime.MinValue;
         s = (s ?? "").Trim();
         if ( s.Length == 0 || s.Replace("/", "").Replace("0", "").Trim().Length == 0 ) return true;
         string[] p = s.Split('/');
         if ( p.Length != 3 || !int.TryParse(p[0], out int dd) || !int.TryParse(p[1], out int mm) || !int.TryParse(p[2], out int yy) ) return false;
         if ( p[2].Length <= 2 ) yy += yy < 50 ? 2000 : 1900;
         if ( mm < 1 || mm > 12 || yy < 1 || dd < 1 || dd > DateTime.DaysInMonth(yy, mm) ) return false;
         d = new DateTime(yy, mm, dd);
         return true;
      }
      public short VCDate( string s, int fmt ) { return (short)(TryCToD(s, out _) ? 1 : 0); }
      public DateTime CToD( string s, int fmt ) { TryCToD(s, out DateTime d); return d; }
      public decimal CToN( string s, string decSep, string thSep ) { return NumberUtil.Val((s ?? "").Replace(thSep, ""), decSep); }
   }
}

namespace GeneXus.Utils
{
   public class msglist : List<msglist.Item>
   {
      public class Item { public string Text; public int Type; public string Att; }
      public int DisplayMode;
      public void addItem( string text ) { addItem(text, 0, ""); }
      public void addItem( string text, int type, string att ) { Add(new Item { Text = text, Type = type, Att = att ?? "" }); }
   }

   // Structured data types serialise to JSON in hidden fields.
   public abstract class GxUserType
   {
      public abstract string ToJSonString( );
      public abstract bool FromJSonString( string s );
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Application;
   public abstract class GXProcedure
   {
      public IGxContext context;
      protected bool IsMain;
   }
}

namespace GeneXus.Application
{
   // The web session, as text values.
   public class GxWebSession
   {
      private readonly System.Web.SessionState.HttpSessionState session;
      public GxWebSession( IGxContext context ) { session = context.HttpContext?.Session; }
      public string Get( string key ) { return session?[key] as string ?? ""; }
   }
}

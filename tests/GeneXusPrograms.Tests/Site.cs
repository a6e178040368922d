/*
 * Loads web.config's appSettings into environment variables once, then plays a browser against the
 * site on Url. Open GETs a page and gathers every input's name and value, with grid cells read
 * from fields ending in ContainerData. Fire posts the event, row and all values as JSON and merges
 * the hiddens, values and grids of the answer back. A popup Site shares its opener's cookies and
 * HttpClient, so both run in one session. Static helpers seed and query the PostgreSQL database
 * named by DATABASE, which is why tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using GeneXus.Encryption;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneXus.Programs.Tests
{
   // A browser's view of the site: the session's cookies, the form's values as the client
   // stand-in posts them (grid cells included), and the event route.
   public class Site
   {
      public const string Url = "http://127.0.0.1:8080/";
      /// <summary>
      /// Holds the session cookie; SessionKey reads GX_SESSION_ID from it.
      /// </summary>
      private readonly CookieContainer cookies = new CookieContainer();
      private readonly HttpClient http;
      /// <summary>
      /// Replaced on each Open, merged on each Fire, and posted whole by every Fire.
      /// </summary>
      public Dictionary<string, string> Values = new Dictionary<string, string>();
      /// <summary>
      /// Each grid row as its first and second cell values joined by a space, for example "B2
      /// Tarde". It is replaced by the last grid read.
      /// </summary>
      public List<string> Rows = new List<string>();
      /// <summary>
      /// Page is the path finally reached by the last Open, after redirects, and is where Fire
      /// posts.
      /// </summary>
      public string Html, Page;

      private static readonly string top;
      /// <summary>
      /// Walks up from the output folder to the first folder that holds GeneXusPrograms/web.config;
      /// Source searches from there.
      /// </summary>
      static Site()
      {
         string dir = AppDomain.CurrentDomain.BaseDirectory;
         while ( !File.Exists(Path.Combine(dir, "GeneXusPrograms", "web.config")) ) dir = Path.GetDirectoryName(dir);
         top = dir;
         // Each add element's key and value become an environment variable, which is where Sql
         // gets DATABASE.
         foreach ( var add in XDocument.Load(Path.Combine(dir, "GeneXusPrograms", "web.config")).Descendants("appSettings").Elements("add") )
            Environment.SetEnvironmentVariable((string)add.Attribute("key"), (string)add.Attribute("value"));
      }

      // The source file of a page, in any of the four parts.
      public static string Source( string page ) { return Directory.GetFiles(top, page + ".cs", SearchOption.AllDirectories).First(); }

      /// <summary>
      /// funId 0 opens the list anonymously; any other value signs in and follows the redirect.
      /// </summary>
      public Site( int funId = 0 )
      {
         http = new HttpClient(new HttpClientHandler { CookieContainer = cookies });
         Open(funId == 0 ? "liscrogrupo.aspx" : "signin.aspx?funid=" + funId);
      }

      // A popup that the opener's answer names, in the opener's session.
      public Site( Site opener, string path )
      {
         // The popup shares the session but keeps its own Values, Rows and Page.
         cookies = opener.cookies;
         http = opener.http;
         Open(path);
      }

      public string Open( string path )
      {
         var r = http.GetAsync(Url + path).Result;
         Html = r.Content.ReadAsStringAsync().Result;
         // A failing status fails the test and shows the page's HTML as the message.
         Assert.True(r.IsSuccessStatusCode, Html);
         // The request URI after redirects, so a sign-in ends on the page it redirected to.
         Page = r.RequestMessage.RequestUri.AbsolutePath.TrimStart('/');
         Values.Clear();
         foreach ( Match m in Regex.Matches(Html, "<input[^>]*>") )
         {
            // Attributes are found in any order; an input without a value attribute gets an empty
            // string.
            Match name = Regex.Match(m.Value, "name=\"([^\"]*)\""), value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            if ( name.Success ) Values[name.Groups[1].Value] = HttpUtility.HtmlDecode(value.Groups[1].Value);
         }
         // ToList is needed because Grid writes into Values while the keys are walked.
         foreach ( var k in Values.Keys.Where(k => k.EndsWith("ContainerData")).ToList() ) Grid(JObject.Parse(Values[k]));
         return Html;
      }

      private void Grid( JObject grid )
      {
         // Assumes every row has at least two cells.
         Rows = grid["Rows"].Select(r => (string)r[0]["value"] + " " + (string)r[1]["value"]).ToList();
         // Cells become form values under their names, so Fire posts them back.
         foreach ( var cell in grid["Rows"].SelectMany(r => r) ) Values[(string)cell["name"]] = (string)cell["value"];
      }

      // Fires an event as the client does and applies its answer.
      public JObject Fire( string evt, string row = "", params string[] set )
      {
         // set holds name and value pairs that overwrite fields before posting.
         for ( int i = 0; i < set.Length; i += 2 ) Values[set[i]] = set[i + 1];
         var body = new JObject { ["event"] = evt, ["row"] = row, ["values"] = JObject.FromObject(Values) };
         var r = http.PostAsync(Url + Page, new StringContent(body.ToString(), Encoding.UTF8, "application/json")).Result;
         var a = JObject.Parse(r.Content.ReadAsStringAsync().Result);
         // Hiddens are applied first, so a field in both takes its value from values.
         foreach ( var p in ((JObject)a["hiddens"]).Properties().Concat(((JObject)a["values"]).Properties()) ) Values[p.Name] = (string)p.Value;
         foreach ( var g in ((JObject)a["grids"]).Properties() ) Grid((JObject)g.Value);
         return a;
      }

      // Fires an event and then the refresh that its answer asks for.
      public JObject FireAndRefresh( string evt, string row = "", params string[] set )
      {
         var a = Fire(evt, row, set);
         // Refreshes only when the answer carries a refresh command; otherwise it returns the
         // first answer.
         return a["commands"].Any(c => c["refresh"] != null) ? Fire("REFRESH") : a;
      }

      /// <summary>
      /// Message texts joined with "|", or an empty string when there are none.
      /// </summary>
      public static string Messages( JObject a ) { return string.Join("|", a["messages"].Select(m => (string)m["text"])); }

      /// <summary>
      /// URL-decodes the session cookie and decrypts it with the server key.
      /// </summary>
      public string SessionKey => Crypto.Decrypt64(HttpUtility.UrlDecode(cookies.GetCookies(new Uri(Url))["GX_SESSION_ID"].Value), Crypto.GetServerKey());

      // The parameters of a link that the page encrypted, with the checksum checked.
      public string[] Parameters( string link )
      {
         // Decrypts everything after the first '?'; its last six characters must equal the
         // checksum of the rest.
         string plain = Crypto.UriDecrypt64(link.Substring(link.IndexOf('?') + 1), SessionKey);
         string data = plain.Substring(0, plain.Length - 6);
         Assert.Equal(Crypto.CheckSum(data, 6), plain.Substring(plain.Length - 6));
         // Drops a leading run ending in .aspx before the first comma, then splits on commas and
         // URL-decodes each part.
         return Regex.Replace(data, "^[^,]*?\\.aspx", "").Split(',').Select(HttpUtility.UrlDecode).ToArray();
      }

      public static DateTime Today => DateTime.Today;
      public static DateTime MonthStart => new DateTime(Today.Year, Today.Month, 1);
      /// <summary>
      /// For example 5 March 2026 becomes "05/03/26".
      /// </summary>
      public static string D( DateTime d ) { return d.ToString("dd/MM/yy"); }

      // SQL with the arguments as parameters @p0, @p1, ...
      public static object Sql( string sql, params object[] args )
      {
         // Opens a new connection on each call; ExecuteScalar returns the first column of the
         // first row, or null when nothing is returned.
         using ( var c = new NpgsqlConnection(Environment.GetEnvironmentVariable("DATABASE")) )
         {
            c.Open();
            using ( var cmd = new NpgsqlCommand(sql, c) )
            {
               // Arguments are bound by position as p0, p1, matching @p0, @p1 in the text.
               for ( int i = 0; i < args.Length; i++ ) cmd.Parameters.AddWithValue("p" + i, args[i]);
               return cmd.ExecuteScalar();
            }
         }
      }

      // Employee 101 supervises the shifts given as id, description, GHHMId.
      public static void Shifts( params object[] shifts )
      {
         // Empties all five tables on every call, so Schedule and Parameter must come after
         // Shifts.
         Sql("DELETE FROM AUDITORIA; DELETE FROM PARAMETRO; DELETE FROM CRONOGRAMA; DELETE FROM FUNSUPTURNO; DELETE FROM GRUPOHORARIO");
         for ( int i = 0; i < shifts.Length; i += 3 )
         {
            Sql("INSERT INTO GRUPOHORARIO VALUES (@p0, @p1, NULL, @p2)", shifts[i], shifts[i + 1], Convert.ToInt16(shifts[i + 2]));
            // Every shift given is tied to employee 101.
            Sql("INSERT INTO FUNSUPTURNO VALUES (101, @p0)", shifts[i]);
         }
      }

      /// <summary>
      /// Inserts funId, day and shift, with funId 1 when none is given.
      /// </summary>
      public static void Schedule( string shift, DateTime day, int funId = 1 ) { Sql("INSERT INTO CRONOGRAMA VALUES (@p0, @p1, @p2)", funId, day, shift); }
      public static void Parameter( string group, string name, string text, DateTime? date )
      {
         // A null text or date is stored as SQL NULL.
         Sql("INSERT INTO PARAMETRO VALUES (@p0, @p1, 0, @p2, @p3)", group, name, (object)text ?? DBNull.Value, (object)date ?? DBNull.Value);
      }
      /// <summary>
      /// Converts the scalar, such as a COUNT(*) result, to long.
      /// </summary>
      public static long Count( string sql, params object[] args ) { return Convert.ToInt64(Sql(sql, args)); }
   }
}

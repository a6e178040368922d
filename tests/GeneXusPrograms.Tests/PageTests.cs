/*
 * Seeds the database with shifts, schedule rows and stored parameters, opens the liscrogrupo list
 * through Site, and checks the dates, filter field and grid rows it renders. Each test begins with
 * Site.Shifts, which empties the tables, so no test sees another's data. Four tests go over HTTP
 * with a signed-in or anonymous Site. The last one builds an HttpContext in the test process and
 * calls the page object directly to read the HTML it writes.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Xunit;

namespace GeneXus.Programs.Tests
{
   // The schedule page as it opens.
   public class PageTests
   {
      /// <summary>
      /// Last day of the current month: the month start plus one month, minus one day. For example
      /// 1 March becomes 1 April and then 31 March.
      /// </summary>
      private static readonly DateTime MonthEnd = Site.MonthStart.AddMonths(1).AddDays(-1);

      [Fact]
      public void Opening_signed_in_shows_this_month_and_the_shifts_with_rows_or_an_hours_model( )
      {
         // Shifts come in triples of id, description and a short value. Only A1 and B2 get
         // schedule rows, yet D4 is listed because its value is 5. C3 has 0 and no rows, so it
         // must be absent.
         Site.Shifts("A1", "Mañana", 0, "B2", "Tarde", 0, "C3", "Noche", 0, "D4", "Rotativo", 5);
         Site.Schedule("A1", Site.MonthStart.AddDays(2));
         Site.Schedule("B2", Site.MonthStart.AddDays(5), 2);
         // funId 101 opens signin.aspx first, and Shifts made employee 101 supervisor of every
         // shift.
         var s = new Site(101);
         // Dates are compared as dd/MM/yy text through Site.D.
         Assert.Equal(Site.D(Site.MonthStart), s.Values["vFECDESDE"]);
         Assert.Equal(Site.D(MonthEnd), s.Values["vFECHASTA"]);
         Assert.Equal(new[] { "A1 Mañana", "B2 Tarde", "D4 Rotativo" }, s.Rows);
         Assert.Contains("<legend class=\"GroupDefaultTitle\">Filtro</legend>", s.Html);
      }

      [Fact]
      public void Stored_parameters_replace_the_default_period_and_filter( )
      {
         Site.Shifts("A1", "Mañana", 0, "B2", "Tarde", 0);
         Site.Schedule("A1", new DateTime(2026, 3, 5));
         Site.Schedule("B2", new DateTime(2026, 3, 5), 2);
         // The parameters go in after Shifts, because Shifts deletes every PARAMETRO row.
         Site.Parameter("CronoGrup", "FecDesde", null, new DateTime(2026, 3, 1));
         Site.Parameter("CronoGrup", "FecHasta", null, new DateTime(2026, 3, 15));
         Site.Parameter("CronoGrup", "Turno", "B2", null);
         var s = new Site(101);
         // With the stored Turno set to B2, the grid keeps only B2 even though A1 has a row in the
         // same period.
         Assert.Equal(new[] { "01/03/26", "15/03/26", "B2" }, new[] { s.Values["vFECDESDE"], s.Values["vFECHASTA"], s.Values["vGHID"] });
         Assert.Equal(new[] { "B2 Tarde" }, s.Rows);
      }

      [Fact]
      public void Not_signed_in_the_page_opens_with_an_empty_list_and_no_message( )
      {
         // The value 3 would list A1 for a signed-in supervisor, so the empty grid comes from
         // opening without signing in.
         Site.Shifts("A1", "Mañana", 3);
         var s = new Site();
         Assert.Empty(s.Rows);
         Assert.Contains("<div id=\"gxErrorViewer\" class=\"ErrorViewer\"></div>", s.Html);
      }

      // Schedule rows count from the first to the last day of the period, both included.
      [Fact]
      public void A_shift_without_an_hours_model_is_listed_only_with_schedule_rows_inside_the_period( )
      {
         Site.Shifts("A1", "Antes", 0, "B2", "Ultimo", 0, "C3", "Primero", 0);
         // A1's only row falls on the day before the month starts, one day outside the period.
         Site.Schedule("A1", Site.MonthStart.AddDays(-1));
         Site.Schedule("B2", MonthEnd, 2);
         Site.Schedule("C3", Site.MonthStart, 3);
         Assert.Equal(new[] { "B2 Ultimo", "C3 Primero" }, new Site(101).Rows);
      }

      [Fact]
      public void As_a_component_the_page_writes_the_grid_as_a_table_with_titles_and_rows( )
      {
         Site.Shifts("A1", "Mañana", 0, "D4", "Rotativo", 5);
         var output = new StringWriter();
         // The response writes into output, so the page's HTML can be read after getresponse.
         var http = new HttpContext(new HttpRequest("liscrogrupo.aspx", Site.Url + "liscrogrupo.aspx", ""), new HttpResponse(output));
         // Gives the context an in-process session, which the next line needs before it can store
         // SdtGlobal.
         SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("test", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
         // Puts FunId 101 into the session under SdtGlobal, in place of the sign-in request the
         // HTTP tests make.
         http.Session["SdtGlobal"] = "{\"FunId\":101}";
         var context = new GeneXus.Application.GxContext(0, null, http);
         // The data stores are loaded on the context before the page is built.
         GeneXus.Data.DataStoreUtil.LoadDataStores(context);
         var page = new liscrogrupo(context);
         // Parameters are set, here none, before getresponse renders the page.
         page.setparameters(new object[0]);
         page.getresponse("");
         // Decoded so that accented titles such as Descripción match as plain text.
         string html = HttpUtility.HtmlDecode(output.ToString());
         Assert.Contains("<table id=\"GRDCRONOGRAMA\"", html);
         Assert.Matches("<th[^>]*>Turno</th>.*\\s*<th[^>]*>Descripción</th>", html);
         // Row 0001 is D4, because A1 has value 0 and no schedule rows.
         Assert.Matches("<tr [^>]*gxrow=\"0001\"><td[^>]*>D4</td><td[^>]*>Rotativo</td>", html);
      }
   }
}

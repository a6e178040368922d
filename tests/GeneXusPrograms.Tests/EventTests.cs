using System;
using System.Linq;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GeneXus.Programs.Tests
{
   // The list's events through the event route, as the client stand-in fires them.
   public class EventTests
   {
      /// <summary>
      /// Single throws unless the answer holds exactly one redirect command, so each use also
      /// checks that only one redirect was sent.
      /// </summary>
      private static string Redirect( JObject a ) { return (string)a["commands"].Single(c => c["redirect"] != null)["redirect"]; }
      private static JToken Popup( JObject a ) { return a["commands"].Single(c => c["popup"] != null); }

      [Fact]
      public void The_shift_filter_lists_its_shift_reports_a_wrong_one_and_is_remembered( )
      {
         Site.Shifts("A1", "Mañana", 1, "B2", "Tarde", 1);
         Site.Sql("INSERT INTO GRUPOHORARIO VALUES ('E5', 'Ajeno', NULL, 1)");
         var s = new Site(101);
         // ZZ is no shift at all, and the list stays empty after the rejection.
         Assert.Equal("Turno no existe", Site.Messages(s.FireAndRefresh("VGHID.ISVALID", "", "vGHID", "ZZ")));
         Assert.Empty(s.Rows);
         // E5 exists but is inserted directly rather than through Site.Shifts, and the page
         // answers that employee 101 does not supervise it.
         Assert.Equal("No supervisa el turno", Site.Messages(s.FireAndRefresh("VGHID.ISVALID", "", "vGHID", "E5")));
         // An empty filter lists every shift again.
         s.FireAndRefresh("VGHID.ISVALID", "", "vGHID", "");
         Assert.Equal(new[] { "A1 Mañana", "B2 Tarde" }, s.Rows);
         // The lower-case b2 still finds B2 and fills its description into vGHDESC.
         var a = s.FireAndRefresh("VFECDESDE.ISVALID", "", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26", "vGHID", "b2");
         Assert.Equal("", Site.Messages(a));
         Assert.Equal(new[] { "B2 Tarde" }, s.Rows);
         Assert.Equal("Tarde", s.Values["vGHDESC"]);
         // A new page for the same employee reads back the period and the filter, with the shift
         // saved in upper case.
         var again = new Site(101);
         Assert.Equal(new[] { "01/03/26", "31/03/26", "B2" }, new[] { again.Values["vFECDESDE"], again.Values["vFECHASTA"], again.Values["vGHID"] });
      }

      [Fact]
      public void The_period_takes_typed_dates_and_moves_by_months_or_by_its_days( )
      {
         // With 0 as the third value, a shift is listed only for schedule rows inside the period.
         Site.Shifts("A1", "Marzo", 0, "B2", "Abril", 0);
         Site.Schedule("A1", new DateTime(2026, 3, 20));
         Site.Schedule("B2", new DateTime(2026, 4, 20), 2);
         var s = new Site(101);
         s.FireAndRefresh("VFECDESDE.ISVALID", "", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26");
         Assert.Equal(new[] { "A1 Marzo" }, s.Rows);
         // A whole month moves to the next whole month: 01/03–31/03 becomes 01/04–30/04, so only
         // B2's row of 20/04 qualifies.
         s.FireAndRefresh("'AGREGADIAS'");
         Assert.Equal(new[] { "01/04/26", "30/04/26" }, new[] { s.Values["vFECDESDE"], s.Values["vFECHASTA"] });
         Assert.Equal(new[] { "B2 Abril" }, s.Rows);
         // Back from 01/03–31/03 gives 01/02–28/02, keeping February's own length.
         s.FireAndRefresh("'RESTADIAS'", "", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26");
         Assert.Equal(new[] { "01/02/26", "28/02/26" }, new[] { s.Values["vFECDESDE"], s.Values["vFECHASTA"] });
         // 10/03–19/03 is ten days, so it moves by ten to 20/03–29/03, which holds A1's row of
         // 20/03.
         s.FireAndRefresh("'AGREGADIAS'", "", "vFECDESDE", "10/03/26", "vFECHASTA", "19/03/26");
         Assert.Equal(new[] { "20/03/26", "29/03/26", "A1 Marzo" }, new[] { s.Values["vFECDESDE"], s.Values["vFECHASTA"], s.Rows.Single() });
         // 31/02/26 is no date: the message is tied to vFECHASTA, names the field "Fec Hasta" and
         // sends no commands.
         var bad = s.Fire("VFECHASTA.ISVALID", "", "vFECHASTA", "31/02/26");
         Assert.Equal("vFECHASTA", (string)bad["messages"].Single()["att"]);
         Assert.Contains("Fec Hasta", Site.Messages(bad));
         Assert.Empty(bad["commands"]);
         foreach ( string evt in new[] { "'AGREGADIAS'", "'RESTADIAS'" } )
         {
            // An empty start date blocks both moves with a message and leaves the end date as it
            // was.
            var a = s.Fire(evt, "", "vFECDESDE", "", "vFECHASTA", "29/03/26");
            Assert.Equal("Debe ingresar fecha desde y hasta", Site.Messages(a));
            Assert.Equal("29/03/26", s.Values["vFECHASTA"]);
         }
      }

      [Fact]
      public void Paging_moves_ten_rows_at_a_time_over_the_qualifying_shifts( )
      {
         // Two-digit ids keep S01 to S25 in order, so 25 shifts make pages of 10, 10 and 5.
         Site.Shifts(Enumerable.Range(1, 25).SelectMany(i => new object[] { "S" + i.ToString("00"), "Turno " + i, 1 }).ToArray());
         var s = new Site(101);
         string Page( ) => s.Rows.First().Substring(0, 3) + "-" + s.Rows.Last().Substring(0, 3);
         Assert.Equal("S01-S10", Page());
         s.Fire("GRDCRONOGRAMA_NEXTPAGE");
         Assert.Equal("S11-S20", Page());
         s.Fire("GRDCRONOGRAMA_LASTPAGE");
         Assert.Equal("S21-S25", Page());
         s.Fire("GRDCRONOGRAMA_PREVPAGE");
         Assert.Equal("S11-S20", Page());
         s.Fire("GRDCRONOGRAMA_FIRSTPAGE");
         Assert.Equal("S01-S10", Page());
      }

      [Fact]
      public void Add_hands_off_the_period_to_the_schedule_editor_in_insert_mode( )
      {
         Site.Shifts("A1", "Mañana", 1);
         var s = new Site(101);
         // The period is handed over as yyyyMMdd, with an empty shift and the mode INS.
         var a = s.Fire("'AGREGAR'", "", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26");
         Assert.StartsWith("crogrupo.aspx?", Redirect(a));
         Assert.Equal(new[] { "20260301", "20260331", "", "INS" }, s.Parameters(Redirect(a)));
         // Only the end date is cleared here, and that alone stops the redirect.
         a = s.Fire("'AGREGAR'", "", "vFECHASTA", "");
         Assert.Equal("Falta indicar Fecha desde y/o hasta", Site.Messages(a));
         Assert.Empty(a["commands"]);
      }

      [Fact]
      public void Modify_hands_off_the_rows_shift_in_update_mode( )
      {
         Site.Shifts("A1", "Mañana", 1, "B2", "Tarde", 1);
         var s = new Site(101);
         // ENTER on row 0002 picks the second shift, B2, and hands it over with the mode UPD.
         var a = s.Fire("ENTER", "0002", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26");
         Assert.Equal(new[] { "20260301", "20260331", "B2", "UPD" }, s.Parameters(Redirect(a)));
      }

      [Fact]
      public void Help_hands_off_the_help_file_and_the_way_back( )
      {
         var s = new Site(101);
         var a = s.Fire("'AYUDA'");
         Assert.StartsWith("redireccion.aspx?", Redirect(a));
         Assert.Equal(new[] { "Help/Spanish/hlp_liscrogrupo.htm", "liscrogrupo.aspx" }, s.Parameters(Redirect(a)));
      }

      [Fact]
      public void Delete_asks_to_confirm_and_deletes_the_period_of_the_shift_only_when_confirmed( )
      {
         Site.Shifts("A1", "Mañana", 0, "B2", "Tarde", 0);
         Site.Schedule("B2", new DateTime(2026, 3, 1));
         Site.Schedule("B2", new DateTime(2026, 3, 31), 2);
         Site.Schedule("B2", new DateTime(2026, 4, 1), 3);
         Site.Schedule("A1", new DateTime(2026, 3, 10), 4);
         var s = new Site(101);
         s.FireAndRefresh("VFECDESDE.ISVALID", "", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26");
         // ELIMINAR deletes nothing yet: it opens a popup that returns into vRESPUESTA and keeps
         // the row's shift in vSAGHIDPANT.
         var a = s.Fire("'ELIMINAR'", "0002");
         Assert.Equal(new[] { "vRESPUESTA" }, Popup(a)["returns"].Select(r => (string)r));
         Assert.Contains(a["commands"], c => c["refresh"] != null);
         Assert.Equal(new[] { "Eliminación cronograma de turno", "¿Confirma la eliminación del cronograma del turno B2 desde 01/03/26 hasta 31/03/26?", "" }, s.Parameters((string)Popup(a)["popup"]));
         Assert.Equal("B2", s.Values["vSAGHIDPANT"]);
         // The delete runs on the following REFRESH; the answer N leaves all four rows.
         s.Fire("REFRESH", "", "vRESPUESTA", "N");
         Assert.Equal(4, Site.Count("SELECT COUNT(*) FROM CRONOGRAMA"));
         s.Fire("'ELIMINAR'", "0002");
         // S deletes B2's rows of 01/03 and 31/03, keeping B2's row of 01/04 and A1's row inside
         // the period, then clears the answer and the kept shift.
         a = s.Fire("REFRESH", "", "vRESPUESTA", "S");
         Assert.Equal(new[] { "A1", "B2" }, Site.Sql("SELECT string_agg(trim(CroGHId), ',' ORDER BY CroGHId) FROM CRONOGRAMA").ToString().Split(','));
         Assert.Equal(new[] { "", "", "" }, new[] { s.Values["vRESPUESTA"], s.Values["vSAGHIDPANT"], s.Values["vSAGHDESCPANT"] });
         Assert.Equal("", Site.Messages(a));
         // One audit row of type 15 records the shift, its description, the period and employee
         // 101.
         Assert.Equal("15|Elimina cronograma del turno. Turno = B2 - Tarde, Desde 01/03/26 hasta 31/03/26|101",
            Site.Sql("SELECT AudTipo || '|' || AudDescripcion || '|' || AudFunId FROM AUDITORIA"));
      }

      [Fact]
      public void Every_page_registers_each_event_as_one_object_with_handler_and_parameters( )
      {
         foreach ( GeneXus.Http.GXHttpHandler page in new GeneXus.Http.GXHttpHandler[] { new liscrogrupo(), new planlicencia(), new resulevalobj(), new tplanlicencia() } )
         {
            page.InitializeDynEvents();
            string source = System.IO.File.ReadAllText(Site.Source(page.GetType().Name));
            // Each distinct name the source registers with setEventMetadata must give a string
            // handler and arrays of input and output parameters.
            foreach ( string name in System.Text.RegularExpressions.Regex.Matches(source, "setEventMetadata\\(\"([^\"]+)\"").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).Distinct() )
            {
               JObject meta = page.GetEventMetadata(name);
               Assert.True(meta["handler"].Type == JTokenType.String && meta["iparms"] is JArray && meta["oparms"] is JArray, page.GetType().Name + " " + name);
            }
         }
         var two = new resulevalobj();
         two.InitializeDynEvents();
         Assert.Equal("Validv_Gxv9", (string)two.GetEventMetadata("NULL")["handler"]);
         // The mail account's user, passwords and host are not sent to the page nor posted back.
         var leave = new tplanlicencia();
         leave.InitializeDynEvents();
         foreach ( string name in new[] { "REFRESH", "AFTER TRN" } )
            Assert.DoesNotContain(leave.GetEventMetadata(name).Descendants().OfType<JProperty>(), p => p.Name == "fld" && new[] { "vUSUARIO", "vPWD", "vPWD1", "vHOST" }.Contains((string)p.Value));
      }
   }
}

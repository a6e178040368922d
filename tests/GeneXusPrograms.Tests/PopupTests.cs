/*
 * Each test fires an event on a list page whose JSON answer carries a popup command. It then opens
 * that path as a new Site sharing the opener's session and fires the popup's own event. Return
 * copies the popup's returned value into the opener's field, and a REFRESH then applies it.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GeneXus.Programs.Tests
{
   // The popups return their answer into the opener's field, and the opener refreshes.
   public class PopupTests
   {
      /// <summary>
      /// Finds the one popup command in the opener's answer and the one ret command in the popup's
      /// answer. It writes the first returned value into the field named first under returns.
      /// Single throws when there is none or more than one, which fails the test.
      /// </summary>
      private static void Return( Site opener, JObject openerAnswer, JObject popupAnswer )
      {
         var popup = openerAnswer["commands"].Single(c => c["popup"] != null);
         var values = popupAnswer["commands"].Single(c => c["ret"] != null)["ret"];
         opener.Values[(string)popup["returns"][0]] = (string)values[0];
      }

      [Fact]
      public void Confirm_shows_the_question_and_its_answer_decides_the_delete( )
      {
         Site.Shifts("B2", "Tarde", 0);
         Site.Schedule("B2", Site.MonthStart);
         var list = new Site(101);
         // Row 0001 is the first grid row, the only schedule row B2 has.
         var ask = list.Fire("'ELIMINAR'", "0001");
         var confirm = new Site(list, (string)ask["commands"].Single(c => c["popup"] != null)["popup"]);
         Assert.Contains("Eliminación cronograma de turno", System.Web.HttpUtility.HtmlDecode(confirm.Html));
         Assert.Contains("¿Confirma la eliminación del cronograma del turno B2 desde", System.Web.HttpUtility.HtmlDecode(confirm.Html));
         // Answering NO and refreshing must leave the row in place, so the count stays at 1.
         Return(list, ask, confirm.Fire("'NO'"));
         list.Fire("REFRESH");
         Assert.Equal(1, Site.Count("SELECT COUNT(*) FROM CRONOGRAMA"));
         ask = list.Fire("'ELIMINAR'", "0001");
         confirm = new Site(list, (string)ask["commands"].Single(c => c["popup"] != null)["popup"]);
         Return(list, ask, confirm.Fire("'SI'"));
         list.Fire("REFRESH");
         Assert.Equal(0, Site.Count("SELECT COUNT(*) FROM CRONOGRAMA"));
      }

      [Fact]
      public void The_shift_list_pages_by_ten_and_the_chosen_shift_becomes_the_filter( )
      {
         // Twelve shifts S01 to S12, padded by the "00" format, each with value 1 so all are
         // listed.
         Site.Shifts(Enumerable.Range(1, 12).SelectMany(i => new object[] { "S" + i.ToString("00"), "Turno " + i, 1 }).ToArray());
         var list = new Site(101);
         var ask = list.Fire("'BUSCATURNO'");
         var select = new Site(list, (string)ask["commands"].Single(c => c["popup"] != null)["popup"]);
         Assert.Equal(10, select.Rows.Count);
         // The second page holds the two shifts left after the first ten.
         select.Fire("GRDTURNOS_NEXTPAGE");
         Assert.Equal(new[] { "S11 Turno 11", "S12 Turno 12" }, select.Rows);
         // Row 0002 on that page is S12, which becomes the list's filter.
         Return(list, ask, select.Fire("'SELECCIONAR'", "0002"));
         list.Fire("REFRESH");
         Assert.Equal(new[] { "S12 Turno 12" }, list.Rows);
         Assert.Equal("Turno 12", list.Values["vGHDESC"]);
      }
   }
}

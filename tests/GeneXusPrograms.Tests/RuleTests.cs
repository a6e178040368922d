/*
 * Calls pdifdias directly to check how a period moves forward or back. Drives the list page to
 * check two delete rules: the MARCAS closing date, below which rows survive and a warning appears,
 * and the SincroAuto flags, which block deletion only when both are S.
 */
using System;
using System.Linq;
using GeneXus.Application;
using Xunit;

namespace GeneXus.Programs.Tests
{
   // The rules that the list's jobs rest on.
   public class RuleTests
   {
      /// <summary>
      /// Parses both dd/MM/yy dates, lets pdifdias change them in place through ref together with
      /// the direction, and returns them as "from-to".
      /// </summary>
      private static string Move( string from, string to, short direction )
      {
         DateTime d = DateTime.ParseExact(from, "dd/MM/yy", null), h = DateTime.ParseExact(to, "dd/MM/yy", null);
         new pdifdias(new GxContext()).execute(ref d, ref h, ref direction);
         return Site.D(d) + "-" + Site.D(h);
      }

      [Fact]
      public void A_whole_calendar_month_moves_by_months_any_other_period_by_its_days( )
      {
         // A whole month moves to the whole next month with direction 1, or the previous one with
         // 2, so February 2024 becomes all 31 days of March.
         Assert.Equal("01/03/24-31/03/24", Move("01/02/24", "29/02/24", 1));
         Assert.Equal("01/11/25-30/11/25", Move("01/12/25", "31/12/25", 2));
         // 30/01 to 28/02 is 30 days, not a calendar month, so it moves to the 30 days starting
         // the next day, 01/03 to 30/03.
         Assert.Equal("01/03/26-30/03/26", Move("30/01/26", "28/02/26", 1));
         // 01/02 to 26/02 is 26 days, so moving back ends the day before, 31/01, and starts 26
         // days earlier, 06/01.
         Assert.Equal("06/01/26-31/01/26", Move("01/02/26", "26/02/26", 2));
      }

      [Fact]
      public void Delete_keeps_the_rows_up_to_the_closing_date_and_warns_when_it_falls_in_the_period( )
      {
         Site.Shifts("B2", "Tarde", 0);
         // Rows on the 14th, 15th and 16th, each with its day as funId.
         for ( int day = 14; day <= 16; day++ ) Site.Schedule("B2", new DateTime(2026, 3, day), day);
         Site.Parameter("MARCAS", "FCIERRE", null, new DateTime(2026, 3, 15));
         var s = new Site(101);
         s.FireAndRefresh("VFECDESDE.ISVALID", "", "vFECDESDE", "01/03/26", "vFECHASTA", "31/03/26");
         s.Fire("'ELIMINAR'", "0001");
         // vRESPUESTA set to S is the answer the confirm popup would return, and it is posted with
         // the REFRESH.
         var a = s.Fire("REFRESH", "", "vRESPUESTA", "S");
         Assert.Equal("Los cronogramas que tienen fecha anterior a la fecha de cierre no se eliminaron", Site.Messages(a));
         // The 14th and 15th, on or before the closing date 15/03, survive; only the 16th is
         // deleted.
         Assert.Equal("14,15", Site.Sql("SELECT string_agg(to_char(CroFecha, 'DD'), ',' ORDER BY CroFecha) FROM CRONOGRAMA"));
         // A period that starts after the closing date gives no warning.
         s.FireAndRefresh("VFECDESDE.ISVALID", "", "vFECDESDE", "16/03/26", "vFECHASTA", "31/03/26");
         s.Fire("'ELIMINAR'", "0001");
         Assert.Equal("", Site.Messages(s.Fire("REFRESH", "", "vRESPUESTA", "S")));
      }

      [Fact]
      public void Delete_is_refused_only_while_both_sync_flags_are_set( )
      {
         // Value 1 lists B2 without schedule rows, so row 0001 exists.
         Site.Shifts("B2", "Tarde", 1);
         Site.Parameter("SincroAuto", "Mar", "S", null);
         Site.Parameter("SincroAuto", "Hay", "S", null);
         var a = new Site(101).Fire("'ELIMINAR'", "0001");
         Assert.Equal("No puede eliminar cronogramas de turnos, esta tabla se copia automáticamente.", Site.Messages(a));
         Assert.Empty(a["commands"]);
         // With Hay at N only one flag is set, so deleting goes on to the confirm popup.
         Site.Sql("UPDATE PARAMETRO SET ParValorC = 'N' WHERE ParNombre = 'Hay'");
         a = new Site(101).Fire("'ELIMINAR'", "0001");
         Assert.Equal("", Site.Messages(a));
         Assert.Contains(a["commands"], c => ((string)c["popup"] ?? "").StartsWith("confirm.aspx?"));
      }
   }
}

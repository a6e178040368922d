using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
/// <summary>
/// Moves the period forward (1) or back (2) by its own length in days. A period that is one whole
/// calendar month moves to the whole next or previous month.
/// </summary>
public class pdifdias : GXProcedure
{
   public pdifdias( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref DateTime aP0_FecDesde ,
                        ref DateTime aP1_FecHasta ,
                        ref short aP2_Sentido )
   {
      AV10Signo = (short)((aP2_Sentido==1) ? 1 : -1);
      if ( ( DateTimeUtil.Day( aP0_FecDesde) == 1 ) && ( aP1_FecHasta == DateTimeUtil.DateEndOfMonth( aP0_FecDesde) ) )
      {
         aP0_FecDesde = aP0_FecDesde.AddMonths(AV10Signo);
         aP1_FecHasta = DateTimeUtil.DateEndOfMonth( aP0_FecDesde);
      }
      else
      {
         AV9Dias = (DateTimeUtil.DDiff( aP1_FecHasta, aP0_FecDesde)+1) * AV10Signo;
         aP0_FecDesde = DateTimeUtil.DAdd( aP0_FecDesde, AV9Dias);
         aP1_FecHasta = DateTimeUtil.DAdd( aP1_FecHasta, AV9Dias);
      }
   }

   private short AV10Signo ;
   private int AV9Dias ;
}

}

/*
 * Clears a shift's schedule within a period without touching closed days. The closing date comes
 * from the stored parameter (MARCAS, FCIERRE, 0) read through pparlf, and the delete keeps every
 * row dated on or before it. Both period bounds are inclusive.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// Deletes the schedule rows of shift GHId dated from..to, except those on or before the closing
/// date (parameter MARCAS / FCIERRE).
/// </summary>
public class pelicrogrupo : GXProcedure
{
   public pelicrogrupo( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref DateTime aP0_FecDesde ,
                        ref DateTime aP1_FecHasta ,
                        ref string aP2_GHId )
   {
      initialize();
      GXt_char1 = "MARCAS";
      GXt_char2 = "FCIERRE";
      GXt_int3 = 0;
      // This is the default pparlf keeps when no closing date is stored or it is null; every real
      // schedule date is then after it, so no row in the range is spared.
      AV8FechaCierre = DateTime.MinValue;
      // The ref temporaries exist because pparlf takes every argument by reference.
      new pparlf(context ).execute(  ref GXt_char1,  ref GXt_char2,  ref GXt_int3,  ref  AV8FechaCierre) ;
      /* Using cursor P000E2 */
      pr_default.execute(0, new Object[] {aP2_GHId, aP0_FecDesde, aP1_FecHasta, AV8FechaCierre});
      pr_default.close(0);
   }

   public void initialize( )
   {
      pr_default = new DataStoreProvider(context, new pelicrogrupo__default(),
         new Object[][] {
             new Object[] {
            }
         }
      );
   }

   private short GXt_int3 ;
   private string GXt_char1 ;
   private string GXt_char2 ;
   private DateTime AV8FechaCierre ;
   private IDataStoreProvider pr_default ;
}

public class pelicrogrupo__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      // The four conditions are ANDed, so an empty range (from after to) or a closing date at or
      // after to deletes nothing.
      return new ICursor[] {
          new UpdateCursor(new CursorDef("P000E2", "DELETE FROM CRONOGRAMA WHERE (CroGHId = :GHId) AND (CroFecha >= :FecDesde) AND (CroFecha <= :FecHasta) AND (CroFecha > :FechaCierre)", false, new ParDef[] {
             new ParDef("GHId",GXType.Char,10,0) ,
             new ParDef("FecDesde",GXType.Date,8,0) ,
             new ParDef("FecHasta",GXType.Date,8,0) ,
             new ParDef("FechaCierre",GXType.Date,8,0)
          }))
       };
   }

   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
   }

}

}

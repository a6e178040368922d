/*
 * Answers "S" when table FUNSUPTURNO holds a row that pairs the FunId of the global structure from
 * get_sdtglobal with shift GHId, and "N" otherwise. execute first builds the data store through
 * initialize. It then runs cursor 0 of supervisaturno__default once with those two values and
 * decides on the cursor's status alone.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// "S" when the signed-in employee supervises shift GHId, else "N". The list passes 1 and 0 as
/// the two numbers between them.
/// </summary>
public class supervisaturno : GXProcedure
{
   public supervisaturno( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( string aP0_GHId ,
                        int aP1_Nivel ,
                        int aP2_Modo ,
                        out string aP3_Supervisa )
   {
      initialize();
      new get_sdtglobal(context ).execute( out  AV8SdtGlobal) ;
      AV9Supervisa = "N";
      /* Using cursor P000D2 */
      pr_default.execute(0, new Object[] {AV8SdtGlobal.gxTpr_Funid, aP0_GHId});
      // Status 101 means no row was found, so any other status means at least one match; how many
      // rows match does not matter.
      if ( (pr_default.getStatus(0) != 101) )
      {
         AV9Supervisa = "S";
      }
      pr_default.close(0);
      aP3_Supervisa=this.AV9Supervisa;
   }

   public void initialize( )
   {
      P000D2_A81FunId = new int[1] ;
      pr_default = new DataStoreProvider(context, new supervisaturno__default(),
         new Object[][] {
             new Object[] {
            P000D2_A81FunId
            }
         }
      );
   }

   private string AV9Supervisa ;
   private SdtsdtGlobal AV8SdtGlobal ;
   private IDataStoreProvider pr_default ;
   private int[] P000D2_A81FunId ;
}

public class supervisaturno__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      // Its two parameters bind in order to the FunId and GHId values that execute passes for
      // cursor 0.
      return new ICursor[] {
          new ForEachCursor(new CursorDef("P000D2", "SELECT FunId FROM FUNSUPTURNO WHERE FunId = :FunId AND SaGHId = :GHId", false, new ParDef[] {
             new ParDef("FunId",GXType.Int32,9,0) ,
             new ParDef("GHId",GXType.Char,10,0)
          }))
       };
   }

   /// <summary>
   /// Fills the one-element FunId buffer that initialize registered for cursor 0.
   /// </summary>
   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      ((int[]) buf[0])[0] = rslt.getInt(1);
   }

}

}

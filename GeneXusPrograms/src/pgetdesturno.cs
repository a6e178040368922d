/*
 * Looks up one shift's description in GRUPOHORARIO by its id. The result starts empty and is
 * replaced only when the cursor finds a row, so an unknown id yields an empty string; trailing
 * blanks are trimmed before it is returned.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
/// <summary>
/// The description of shift GHId, empty when the shift does not exist.
/// </summary>
public class pgetdesturno : GXProcedure
{
   public pgetdesturno( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref string aP0_GHId ,
                        ref string aP1_GHDesc )
   {
      initialize();
      // Reset on every call, so a miss never returns the description from a previous call.
      AV9GHDesc = "";
      /* Using cursor P000C2 */
      pr_default.execute(0, new Object[] {aP0_GHId});
      // Status 101 is how the cursor reports that no row was found.
      if ( (pr_default.getStatus(0) != 101) )
      {
         // Only the first fetched row is used.
         AV9GHDesc = StringUtil.RTrim( P000C2_A396GHDesc[0]);
      }
      pr_default.close(0);
      aP1_GHDesc=this.AV9GHDesc;
   }

   public void initialize( )
   {
      // The buffer must be registered with the provider before executing, because getResults fills
      // it in place.
      P000C2_A396GHDesc = new string[] {""} ;
      pr_default = new DataStoreProvider(context, new pgetdesturno__default(),
         new Object[][] {
             new Object[] {
            P000C2_A396GHDesc
            }
         }
      );
   }

   private string AV9GHDesc ;
   private IDataStoreProvider pr_default ;
   private string[] P000C2_A396GHDesc ;
}

public class pgetdesturno__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      return new ICursor[] {
          new ForEachCursor(new CursorDef("P000C2", "SELECT GHDesc FROM GRUPOHORARIO WHERE GHId = :GHId", false, new ParDef[] {
             new ParDef("GHId",GXType.Char,10,0)
          }))
       };
   }

   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      ((string[]) buf[0])[0] = rslt.getString(1, 20);
   }

}

}

/*
 * Inserts one audit row for the signed-in employee. The employee comes from get_sdtglobal, which
 * reads the session, so with nobody signed in the row is written with FunId 0. The statement takes
 * the server's current time, the type and the description, and reads nothing back.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// Writes an audit row: the time, the type, the description and the signed-in employee.
/// </summary>
public class pauditoriaw : GXProcedure
{
   public pauditoriaw( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref short aP0_AudTipo ,
                        ref string aP1_AudDescripcion )
   {
      initialize();
      // Reading the session globals here ties each row to whoever is signed in at call time.
      new get_sdtglobal(context ).execute( out  AV8SdtGlobal) ;
      /* Using cursor P000F2 */
      pr_default.execute(0, new Object[] {DateTime.Now, aP0_AudTipo, aP1_AudDescripcion, AV8SdtGlobal.gxTpr_Funid});
      // Closing the cursor right after the insert leaves no statement open for the next call.
      pr_default.close(0);
   }

   public void initialize( )
   {
      // The inner buffer list is empty because the insert returns no columns.
      pr_default = new DataStoreProvider(context, new pauditoriaw__default(),
         new Object[][] {
             new Object[] {
            }
         }
      );
   }

   private SdtsdtGlobal AV8SdtGlobal ;
   private IDataStoreProvider pr_default ;
}

/// <summary>
/// Holds the single insert; it reads no rows, so getResults has nothing to do.
/// </summary>
public class pauditoriaw__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      return new ICursor[] {
          new UpdateCursor(new CursorDef("P000F2", "INSERT INTO AUDITORIA (AudFecha, AudTipo, AudDescripcion, AudFunId) VALUES (:AudFecha, :AudTipo, :AudDescripcion, :AudFunId)", false, new ParDef[] {
             new ParDef("AudFecha",GXType.DateTime,8,5) ,
             new ParDef("AudTipo",GXType.Int16,4,0) ,
             new ParDef("AudDescripcion",GXType.VarChar,500,0) ,
             new ParDef("AudFunId",GXType.Int32,9,0)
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

/*
 * Writes a date value for the parameter keyed by group, name and number in one statement,
 * inserting the row or, when the key exists, replacing only its date value. pparlf reads the same
 * column back. The arguments are passed by reference but none is changed.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// Stores the last argument as the parameter (group, name, number) as a date, inserting it or
/// updating the stored one.
/// </summary>
public class ppargf : GXProcedure
{
   public ppargf( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref string aP0_ParGrupo ,
                        ref string aP1_ParNombre ,
                        ref short aP2_ParNumero ,
                        ref DateTime aP3_ParValorF )
   {
      // initialize creates the data store provider, so it must run before the statement executes.
      initialize();
      /* Using cursor P000B2 */
      pr_default.execute(0, new Object[] {aP0_ParGrupo, aP1_ParNombre, aP2_ParNumero, aP3_ParValorF});
      pr_default.close(0);
   }

   public void initialize( )
   {
      pr_default = new DataStoreProvider(context, new ppargf__default(),
         new Object[][] {
             new Object[] {
            }
         }
      );
   }

   private IDataStoreProvider pr_default ;
}

public class ppargf__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      // ON CONFLICT needs a unique constraint on (ParGrupo, ParNombre, ParNumero); on a match only
      // ParValorF is set, so the row's text value is kept.
      return new ICursor[] {
          new UpdateCursor(new CursorDef("P000B2", "INSERT INTO PARAMETRO (ParGrupo, ParNombre, ParNumero, ParValorF) VALUES (:ParGrupo, :ParNombre, :ParNumero, :ParValorF) ON CONFLICT (ParGrupo, ParNombre, ParNumero) DO UPDATE SET ParValorF = EXCLUDED.ParValorF", false, new ParDef[] {
             new ParDef("ParGrupo",GXType.Char,20,0) ,
             new ParDef("ParNombre",GXType.Char,20,0) ,
             new ParDef("ParNumero",GXType.Int16,4,0) ,
             new ParDef("ParValorF",GXType.Date,200,0)
          }))
       };
   }

   /// <summary>
   /// The upsert returns no rows, so there is nothing to read.
   /// </summary>
   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
   }

}

}

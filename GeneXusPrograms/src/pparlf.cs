/*
 * Reads the date value of the parameter keyed by group, name and number. The arguments are copied
 * into fields, the lookup runs on them, and the value field goes back to the caller. That field
 * starts as the caller's date and is replaced only by a non-null stored date, so the caller's
 * argument doubles as the default; pelicrogrupo relies on this with DateTime.MinValue.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// Reads the stored parameter (group, name, number) as a date into the last argument. When none is
/// stored, the argument keeps the default the caller put in it.
/// </summary>
public class pparlf : GXProcedure
{
   public pparlf( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref string aP0_ParGrupo ,
                        ref string aP1_ParNombre ,
                        ref short aP2_ParNumero ,
                        ref DateTime aP3_ParValorF )
   {
      this.AV8ParGrupo = aP0_ParGrupo;
      this.AV9ParNombre = aP1_ParNombre;
      this.AV10ParNumero = aP2_ParNumero;
      // Keeping the incoming date is what makes it the default: executePrivate overwrites it only
      // on a found, non-null row.
      this.AV11ParValorF = aP3_ParValorF;
      // initialize must follow the copies and precede executePrivate, because it creates the
      // provider the lookup uses.
      initialize();
      executePrivate();
      // Example: a caller passing DateTime.MinValue gets it back when no row exists or ParValorF
      // is null, and the stored date otherwise.
      aP3_ParValorF=this.AV11ParValorF;
   }

   void executePrivate( )
   {
      /* Using cursor P000A2 */
      pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParNombre, AV10ParNumero});
      // Status 101 means no row matched; the null flag filled by getResults guards against a row
      // whose date is null.
      if ( (pr_default.getStatus(0) != 101) && ! P000A2_nParValorF[0] )
      {
         // Only the first matching row is used.
         AV11ParValorF = P000A2_AParValorF[0];
      }
      pr_default.close(0);
   }

   public void initialize( )
   {
      P000A2_AParValorF = new DateTime[1] ;
      P000A2_nParValorF = new bool[1] ;
      pr_default = new DataStoreProvider(context, new pparlf__default(),
         new Object[][] {
             new Object[] {
            P000A2_AParValorF, P000A2_nParValorF
            }
         }
      );
   }

   private short AV10ParNumero ;
   private string AV8ParGrupo ;
   private string AV9ParNombre ;
   private DateTime AV11ParValorF ;
   private IDataStoreProvider pr_default ;
   private DateTime[] P000A2_AParValorF ;
   private bool[] P000A2_nParValorF ;
}

public class pparlf__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      return new ICursor[] {
          new ForEachCursor(new CursorDef("P000A2", "SELECT ParValorF FROM PARAMETRO WHERE ParGrupo = :ParGrupo AND ParNombre = :ParNombre AND ParNumero = :ParNumero", false, new ParDef[] {
             new ParDef("ParGrupo",GXType.Char,20,0) ,
             new ParDef("ParNombre",GXType.Char,20,0) ,
             new ParDef("ParNumero",GXType.Int16,4,0)
          }))
       };
   }

   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
      ((bool[]) buf[1])[0] = rslt.wasNull(1);
   }

}

}

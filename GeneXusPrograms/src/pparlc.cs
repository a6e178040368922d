/*
 * Reads the text value of the parameter keyed by group, name and number. The arguments are copied
 * into fields, the lookup runs on them, and the value field goes back to the caller. That field
 * starts as the caller's value and is replaced only by a non-null stored text, so the caller's
 * argument doubles as the default.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// Reads the stored parameter (group, name, number) as text into the last argument. When none is
/// stored, the argument keeps the default the caller put in it.
/// </summary>
public class pparlc : GXProcedure
{
   public pparlc( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref string aP0_ParGrupo ,
                        ref string aP1_ParNombre ,
                        ref short aP2_ParNumero ,
                        ref string aP3_ParValorC )
   {
      this.AV8ParGrupo = aP0_ParGrupo;
      this.AV9ParNombre = aP1_ParNombre;
      this.AV10ParNumero = aP2_ParNumero;
      // Keeping the incoming value is what makes it the default: executePrivate overwrites it only
      // on a found, non-null row.
      this.AV11ParValorC = aP3_ParValorC;
      // initialize must follow the copies and precede executePrivate, because it creates the
      // provider the lookup uses.
      initialize();
      executePrivate();
      // Example: a caller passing "X" gets "X" back when no row exists or ParValorC is null, and
      // "abc" when the stored text is "abc   ".
      aP3_ParValorC=this.AV11ParValorC;
   }

   void executePrivate( )
   {
      /* Using cursor P000A2 */
      pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParNombre, AV10ParNumero});
      // Status 101 means no row matched; the null flag filled by getResults guards against a row
      // whose text is null.
      if ( (pr_default.getStatus(0) != 101) && ! P000A2_nParValorC[0] )
      {
         // Only the first matching row is used.
         AV11ParValorC = P000A2_AParValorC[0];
      }
      pr_default.close(0);
   }

   public void initialize( )
   {
      P000A2_AParValorC = new string[1] ;
      P000A2_nParValorC = new bool[1] ;
      pr_default = new DataStoreProvider(context, new pparlc__default(),
         new Object[][] {
             new Object[] {
            P000A2_AParValorC, P000A2_nParValorC
            }
         }
      );
   }

   private short AV10ParNumero ;
   private string AV8ParGrupo ;
   private string AV9ParNombre ;
   private string AV11ParValorC ;
   private IDataStoreProvider pr_default ;
   private string[] P000A2_AParValorC ;
   private bool[] P000A2_nParValorC ;
}

public class pparlc__default : DataStoreHelperBase, IDataStoreHelper
{
   public override ICursor[] getCursors( )
   {
      return new ICursor[] {
          new ForEachCursor(new CursorDef("P000A2", "SELECT ParValorC FROM PARAMETRO WHERE ParGrupo = :ParGrupo AND ParNombre = :ParNombre AND ParNumero = :ParNumero", false, new ParDef[] {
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
      ((string[]) buf[0])[0] = rslt.getString(1, 0).TrimEnd(' ');
      ((bool[]) buf[1])[0] = rslt.wasNull(1);
   }

}

}

/*
 * Supplies the SQL and result mapping for the four cursors liscrogrupo opens, in its buffer order.
 * The first two have no fixed text: getDynamicStatement builds them on each call from the shared
 * WHERE builder, one selecting and sorting the supervised shifts and the other counting them. The
 * other two are fixed statements over CRONOGRAMA and GRUPOHORARIO. getResults copies each fetched
 * row into the caller's buffers by cursor index, so the buffer layout there must match the column
 * order here.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Db;
namespace GeneXus.Programs {
/// <summary>
/// The cursors of liscrogrupo, in the order of its data store buffers: H000J2 the supervised
/// shifts, H000J3 their count, H000J4 the schedule rows of a shift in the period, H000J5 the shift.
/// </summary>
public class liscrogrupo__default : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// The shift condition applies only when the filter is not empty; its parameter is then left
   /// out (flag 1).
   /// </summary>
   protected Object[] conditional_H000J2( IGxContext context ,
                                          string AV13GHId ,
                                          string A1102SaGHId ,
                                          int AV20SdtGlobal__Funid ,
                                          int A81FunId ,
                                          string sSelect )
   {
      // Returns two items: the SQL text, and one flag per parameter of prmH000J2 in order (FunId,
      // then GHId), where 1 leaves that parameter out.
      String sWhereString = "";
      short[] GXv_int1 = new short[2];
      Object[] GXv_Object2 = new Object[2];
      sWhereString = " WHERE (T1.FunId = :AV20SdtGlobal__Funid)";
      // RTrim makes an all-blank id count as empty: "   " lists every shift of the employee, while
      // "T01" adds the SaGHId condition.
      if ( ! String.IsNullOrEmpty(GeneXus.Utils.StringUtil.RTrim( AV13GHId)) )
      {
         sWhereString = sWhereString + " and (T1.SaGHId = :AV13GHId)";
      }
      else
      {
         // Flag index 1 matches the second parameter, AV13GHId; without it the statement would
         // bind a parameter that its text no longer uses.
         GXv_int1[1] = 1;
      }
      // The inner join keeps only supervised rows whose shift exists in GRUPOHORARIO, both for the
      // list and for its count.
      GXv_Object2[0] = sSelect + " FROM (FUNSUPTURNO T1 INNER JOIN GRUPOHORARIO T2 ON T2.GHId = T1.SaGHId)" + sWhereString;
      GXv_Object2[1] = GXv_int1;
      return GXv_Object2 ;
   }

   public override Object [] getDynamicStatement( int cursor ,
                                                  IGxContext context ,
                                                  Object [] dynConstraints )
   {
      switch ( cursor )
      {
            case 0 :
               // The constraints are cast by position, so the caller must supply them in the order
               // GHId filter, row shift, signed-in FunId, row FunId.
               Object[] H000J2 = conditional_H000J2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3], "SELECT T1.FunId, T2.GHDesc AS SAGhDesc, T1.SaGHId");
               // Only the list is ordered; the count built below uses the same WHERE without ORDER
               // BY, so both see the same rows.
               H000J2[0] = (string)H000J2[0] + " ORDER BY T1.SaGHId";
               return H000J2 ;
            case 1 :
               return conditional_H000J2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3], "SELECT COUNT(*)") ;
      }
      // Cursors 2 and 3 have fixed text and fall through to the base class.
      return base.getDynamicStatement(cursor, context, dynConstraints);
   }

   public override ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new ICursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
       };
   }

   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      // def is static, so the definitions are built once on the first getCursors call and shared
      // by every instance afterwards.
      if ( def == null )
      {
         ParDef[] prmH000J2 = new ParDef[] {
         new ParDef("AV20SdtGlobal__Funid",GXType.Int32,9,0) ,
         new ParDef("AV13GHId",GXType.Char,10,0)
         };
         ParDef[] prmH000J4 = new ParDef[] {
         new ParDef("AV18SaGHId",GXType.Char,10,0) ,
         new ParDef("AV10FecDesde",GXType.Date,8,0) ,
         new ParDef("AV11FecHasta",GXType.Date,8,0)
         };
         ParDef[] prmH000J5 = new ParDef[] {
         new ParDef("AV18SaGHId",GXType.Char,10,0)
         };
         // H000J2 and H000J3 share prmH000J2 because they share one WHERE clause; their text stays
         // empty because getDynamicStatement provides it. Both date bounds of H000J4 are
         // inclusive.
         def= new CursorDef[] {
             new CursorDef("H000J2", "", true, prmH000J2)
            ,new CursorDef("H000J3", "", true, prmH000J2)
            ,new CursorDef("H000J4", "SELECT COUNT(*) FROM CRONOGRAMA WHERE (CroGHId = :AV18SaGHId) AND (CroFecha >= :AV10FecDesde) AND (CroFecha <= :AV11FecHasta)", false, prmH000J4)
            ,new CursorDef("H000J5", "SELECT GHId, GHCalFerId, GHHMId FROM GRUPOHORARIO WHERE GHId = :AV18SaGHId ORDER BY GHId", false, prmH000J5)
         };
      }
   }

   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 20);
               ((string[]) buf[2])[0] = rslt.getString(3, 10);
               return;
            case 1 :
            // Both counting cursors return a single COUNT(*) that lands in a long buffer.
            case 2 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               return;
            // Calendar and schedule ids may be null, so a wasNull flag follows each of them in the
            // buffers.
            case 3 :
               ((string[]) buf[0])[0] = rslt.getString(1, 10);
               ((string[]) buf[1])[0] = rslt.getString(2, 10);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((short[]) buf[3])[0] = rslt.getShort(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               return;
      }
   }

}

}

using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
namespace GeneXus.Programs {
/// <summary>
/// The signed-in globals. They travel as JSON in the hidden field vSDTGLOBAL and in the session.
/// </summary>
public class SdtsdtGlobal : GxUserType
{
   public SdtsdtGlobal( )
   {
   }

   public SdtsdtGlobal( IGxContext context )
   {
      this.context = context;
   }

   public override string ToJSonString( )
   {
      return new JObject { ["FunId"] = gxTv_SdtsdtGlobal_Funid }.ToString(Newtonsoft.Json.Formatting.None) ;
   }

   /// <summary>
   /// Empty or unreadable text leaves FunId at 0, nobody signed in.
   /// </summary>
   public override bool FromJSonString( string s )
   {
      gxTv_SdtsdtGlobal_Funid = 0;
      try
      {
         gxTv_SdtsdtGlobal_Funid = (int)(JObject.Parse(s)["FunId"] ?? 0);
         return true ;
      }
      catch ( Exception )
      {
         return false ;
      }
   }

   public int gxTpr_Funid
   {
      get {
         return gxTv_SdtsdtGlobal_Funid ;
      }

      set {
         gxTv_SdtsdtGlobal_Funid = value;
      }

   }

   protected IGxContext context ;
   protected int gxTv_SdtsdtGlobal_Funid ;
}

}

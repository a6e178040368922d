using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
/// <summary>
/// The globals that sign-in keeps in the web session under "SdtGlobal"; FunId 0 when nobody
/// signed in.
/// </summary>
public class get_sdtglobal : GXProcedure
{
   public get_sdtglobal( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( out SdtsdtGlobal aP0_SdtGlobal )
   {
      AV8SdtGlobal = new SdtsdtGlobal(context);
      AV8SdtGlobal.FromJSonString(new GxWebSession(context).Get("SdtGlobal"));
      aP0_SdtGlobal=this.AV8SdtGlobal;
   }

   private SdtsdtGlobal AV8SdtGlobal ;
}

}

// Sign-in stand-in: sign-in is a service of the rest of the application. signin.aspx?funid=N keeps
// employee N in the web session as the globals that get_sdtglobal reads, then goes to the page.
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs
{
   public class signin : IHttpHandler, IRequiresSessionState
   {
      public bool IsReusable => false;

      public void ProcessRequest( HttpContext context )
      {
         int.TryParse(context.Request.QueryString["funid"], out int funId);
         context.Session["SdtGlobal"] = "{\"FunId\":" + funId + "}";
         context.Response.Redirect("liscrogrupo.aspx", false);
      }
   }
}

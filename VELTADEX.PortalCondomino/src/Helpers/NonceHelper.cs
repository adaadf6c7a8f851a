/*
 * Gives Razor views, as an HtmlHelper extension, the per-request script nonce string stored under
 * "ScriptNonce" in the OWIN context.
 */
using System.Web;
using System.Web.Mvc;

namespace VELTADEX.PortalCondomino.Helpers
{
    public static class NonceHelper
    {
        public static IHtmlString ScriptNonce(this HtmlHelper helper)
        {
            return MvcHtmlString.Create(helper.ViewContext.HttpContext.GetOwinContext().Get<string>("ScriptNonce"));
        }
    }
}

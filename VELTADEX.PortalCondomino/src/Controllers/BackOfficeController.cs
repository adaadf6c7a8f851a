/*
 * Back-office landing and context switching: Index makes sure the session holds a current
 * commonhold id, defaulting to the first one listed, and ContextChange overwrites it from a form
 * post, then redirects.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.AdminClient.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace VELTADEX.PortalCondomino.Controllers
{
    [Route("[controller]")]
    [SecurityHeaders]
    [Authorize]
    public class BackOfficeController : Controller
    {
        public BackOfficeController()
        {
            // Tags the current tracing activity with area web when the controller is created.
            Activity.Current.SetTag("area", "web");
        }

        [HttpGet]
        public ActionResult Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);

            //Nos casos em que CommonholdId está a null, por exemplo, a primeira vez que se faz login...
            var commonholdIdInSession = HttpContext.Session.GetString("CommonholdId");
            if (string.IsNullOrEmpty(commonholdIdInSession))
            {
                // Condos is read after the fill call above, so that call must run first; if Condos
                // is not a List<CommonholdKey> or is empty, no default is stored.
                var commonholdKeys = ViewBag.Condos as List<CommonholdKey>;
                //...apanha-se o 1º condo...
                var commonholdIdDefault = commonholdKeys?.FirstOrDefault()?.Id;

                //...e mete-se na session
                if (commonholdIdDefault != null)
                {
                    HttpContext.Session.SetString("CommonholdId", commonholdIdDefault);
                }
            }

            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ContextChange([FromForm] string commonhold, [FromForm] string returnUrl)
        {
            HttpContext.Session.SetString("CommonholdId", commonhold);
            // A null, empty or non-local returnUrl sends the user to Index instead, so only paths
            // within this site are followed.
            if (!Url.IsLocalUrl(returnUrl))
            {
                return RedirectToAction(nameof(Index));
            }
            return LocalRedirect(returnUrl);
        }
    }
}

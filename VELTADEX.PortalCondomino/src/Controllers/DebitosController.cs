/*
 * Serves the authorized debts page: Index fills the shared ViewBag, reads the commonhold id from
 * the session, passes it to the base class's InternalGetIndex and renders the returned
 * DebtListModel in the default view.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class DebitosController : DebitosControllerBase
    {
        public DebitosController( ILogger<DebitosController> logger
                                , IBalanceService balanceService)
                                :base( logger
                                     , balanceService)
        {
            // Tags the current tracing activity with area=web each time this controller is
            // constructed for a request.
            System.Diagnostics.Activity.Current.SetTag("area", "web");
        }

        public ActionResult Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);
            // Debts are read for the whole commonhold from the session id; no holder filter is
            // applied here.
            string commonholdId = HttpContext.Session.GetString("CommonholdId");

            DebtListModel model = InternalGetIndex(commonholdId);
            return View(model);


        }
    }
}

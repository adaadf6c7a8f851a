/*
 * Serves the condominium index page to any authenticated user. It fills the back-office ViewBag
 * from the current HttpContext, reads the selected commonhold id from session and passes it to the
 * base class's InternalGetIndex. The returned model is rendered with the default view.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Entities.Bank;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Serilog;
using System.Diagnostics;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Controllers.Api
{
    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class CondominioController : CondominioControllerBase
    {
        public CondominioController(
            ILogger<CondominioController> logger,
            ICommonholdService condominioService,
            IBankAccountService bankAccountService
        )
            : base(logger, condominioService, bankAccountService)
        {
            // Tags the current trace activity with area "web", which separates these requests from
            // the "api" controllers in telemetry.
            Activity.Current.SetTag("area", "web");
        }

        public async Task<ActionResult> Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);
            // Session.GetString returns null when no commonhold id was stored, and that null is
            // passed on unchanged.
            var commonholdId = HttpContext.Session.GetString("CommonholdId");
            var viewModel = InternalGetIndex(commonholdId);
            return View(viewModel);
        }

    }
}

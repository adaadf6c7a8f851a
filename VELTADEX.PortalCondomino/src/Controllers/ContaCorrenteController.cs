/*
 * Serves the signed-in holder's current-account statement. Index fills the back-office view bag
 * and reads the commonhold id from session and the holder id from the view bag. It gets the
 * entries and closing balance from the base class, then orders the entries by date.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using VELTADEX.PortalCondomino.AdminClient;
using Microsoft.Extensions.Logging;
using VELTADEX.PortalCondomino.Helpers;
using IdentityServerHost.Quickstart.UI;
using VELTADEX.PortalCondomino.Models;

namespace VELTADEX.PortalCondomino.Controllers
{

    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class ContaCorrenteController : ContaCorrenteControllerBase
    {
        public ContaCorrenteController( ILogger<ContaCorrenteController> logger
                                      , IBalanceService balanceService)
                                      :base(logger, balanceService)
        {
            System.Diagnostics.Activity.Current.SetTag("area", "web");
        }

        public ActionResult Index(string sort)
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);

            string commonholdId = HttpContext.Session.GetString("CommonholdId");
            // The holder id comes from the view bag filled just above, so FillBackOfficeViewBag
            // must run before this line.
            var holderId = int.Parse(ViewBag.HolderId);
            ContaCorrenteModel model = InternalGetIndex(commonholdId, holderId);

            // Only the exact value "desc" gives newest first; null, empty or any other value falls
            // to ascending order.
            if (sort == "desc")
            {

                model.Registos = model.Registos.OrderByDescending(sel => sel.Date).ToList();
            }
            else
            {
                model.Registos = model.Registos.OrderBy(sel => sel.Date).ToList();
            }
            // Hands the raw sort value, including null, to the view.
            ViewBag.Sort = sort;
            return View(model);
        }

        [HttpGet("Details/{id}")]
        public ActionResult Details(int id)
        {
            return View();
        }
    }
}

/*
 * Serves the back-office condominium page. The single action fills the shared view bag, reads the
 * commonhold id kept in the session and hands it to the base class, which builds the view model
 * that the view renders.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Helpers;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class CondominioController : CondominioControllerBase
    {
        public CondominioController(ILogger<CondominioController> logger, 
            ICommonholdService condominioService, IBankAccountService bankAccountService) :
            base(logger, condominioService, bankAccountService) { }

        public async Task<ActionResult> Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);

            // GetString returns null when the session has no such key, and that null is passed on
            // to InternalGetIndex unchanged.
            string commonholdId = HttpContext.Session.GetString("CommonholdId");
            var model = InternalGetIndex(commonholdId);
            
            return View(model);
        }
    }
}

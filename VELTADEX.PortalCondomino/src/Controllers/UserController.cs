/*
 * Authorized back-office page where a holder views and edits their own data. GET reads the holder
 * id that FillBackOfficeViewBag places in ViewBag, loads the holder through InternalGetIndex, and
 * wraps it with the return URL. POST checks that the posted holder matches that id before calling
 * NotifyUpdatedData. It then re-renders the same view with either an error or a success flag.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class UserController : UserControllerBase
    {
        public UserController(
             ILogger<UserController> logger,
             IHolderService holderService)
             : base(logger, holderService)
        {
            Activity.Current.SetTag("area", "web");
        }

        public async Task<ActionResult> Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(this.HttpContext, ViewBag);
            // HolderId must already be in ViewBag as a numeric string; otherwise Int32.Parse
            // throws.
            int holderId = Int32.Parse(ViewBag.HolderId);
            PagadorModel holderModel = InternalGetIndex(holderId);

            PagadorViewModel vm = new PagadorViewModel(holderModel);
            vm.ReturnUrl = ViewBag.ReturnUrl;

            return View(vm);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Index(PagadorViewModel model, string returnUrl)
        {
            if (!ModelState.IsValid)
            {
                // Returning here happens before the ownership check, so nothing is sent to the
                // service.
                return View(model);
            }

            ViewBagExtensions.FillBackOfficeViewBag(this.HttpContext, ViewBag);
            int holderId = Int32.Parse(ViewBag.HolderId);

            // A null posted holder compares as unequal and is rejected too. For example, if
            // session holder 12 posts holder 15, the warning logs 12 and 15 and no update happens;
            // a missing holder is logged as 0.
            if (holderId != model?.Holder?.Id)
            {
                _logger.LogWarning("Holder {HolderId1} tried to change data for holder {HolderId2}", holderId, model?.Holder?.Id ?? 0);

                // The message is generic and does not reveal the mismatch to the user.
                ModelState.AddModelError("", "Ocorreu um erro ao gravar as alterações!");
                return View(model);
            }

            // The original VAT is sent alongside the edited holder, and the service's result
            // decides success and the error text.
            var result = _holderService.NotifyUpdatedData(model.OriginalVAT, model.Holder);
            if (!result.Success)
            {
                ModelState.AddModelError("", result.Message);
            }
            else
            {
                // The view reads Feedback to show success, because the page is re-rendered rather
                // than redirected.
                ViewBag.Feedback = "SUCCESS";
            }

            return View(model);
        }
    }
}

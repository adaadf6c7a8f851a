/*
 * Serves the public pages for requesting user access. GET Create shows the form. POST Create
 * validates it, passes it to the base CreateAsync, and redirects to Index with the returned status
 * as an integer msgid. Index builds its page from that msgid alone.
 */
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Route("[controller]")]
    public class UserAccessRequestController : UserAccessRequestControllerBase
    {
        public UserAccessRequestController(ILogger<UserAccessRequestController> logger, UserAccessRequestService serviceUAR)
               : base(logger, serviceUAR)
        {
            Activity.Current.SetTag("area", "web");
        }

        [HttpGet("")]
        public ActionResult Index(int? msgid)
        {
            // Without a msgid the page returns 404, so it is only reachable with a status code,
            // normally through the redirect after POST Create.
            if (msgid == null)
                return new NotFoundResult();

            UserAccessRequestViewModel userAccessRequest = new UserAccessRequestViewModel();
            userAccessRequest.MsgId = msgid.Value;

            ViewBagExtensions.FillGlobalViewBag(this.HttpContext, ViewBag);
            return View(userAccessRequest);
        }

        #region Create
        /// <summary>
        /// Prepara o formulário de registo de utilizador condómino.
        /// </summary>
        [HttpGet("Create")]
        public ActionResult Create()
        {
            ViewBagExtensions.FillGlobalViewBag(this.HttpContext, ViewBag);
            return View();
        }

        /// <summary>
        /// Guarda o pedido no serviço
        /// </summary>
        [HttpPost("Create")]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Create(UserAccessRequestModel uarm)
        {
            if (ModelState.IsValid)
            {
                var requestState = await CreateAsync(uarm).ConfigureAwait(false);
                // Convert.ToInt32 turns the enum status into its underlying number for the query
                // string. Redirecting instead of rendering means a browser refresh does not
                // resubmit the request.
                return RedirectToAction(nameof(Index), new { msgid = Convert.ToInt32(requestState) });
            }

            // An invalid model re-renders the form with the user's input and the validation
            // errors.
            return View(uarm);
        }
        #endregion
    }
}

/*
 * Lets the backoffice single-page app read and update the signed-in user's holder data at
 * backoffice/user. GET builds a PagadorModel through the base class from the caller's user id.
 * POST takes that model back, allows it only for the caller's own holder record, and passes the
 * original VAT number and the edited holder to the holder service.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Controllers;
using VELTADEX.PortalCondomino.Extensions;
using VELTADEX.PortalCondomino.Infrastructure;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using IdentityServerHost.Quickstart.UI;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers.Spa
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "spa")]
    [Route("backoffice/user")]
    public class SpaUserController : UserControllerBase
    {
        public SpaUserController(ILogger<SpaUserController> logger, IHolderService holderService) : base(logger, holderService)
        {
            Activity.Current.SetTag("area", "spa");
        }

        [HttpGet]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public IActionResult Index()
        {
            var userId = this.GetUserId();
            if (userId == null)
            {
                return Unauthorized();
            }

            var model = InternalGetIndex(userId.Value);
            
            return Ok(model);
        }

        /// <summary>
        /// Update user data
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(400)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public IActionResult Index([FromBody]PagadorModel model)
        {
            var userId = this.GetUserId();
            // The null-conditional chain yields null when model or Holder is missing, and null
            // never equals a non-null userId. For example, user 42 posting Holder.Id 7, or no
            // Holder at all, gets 401, while Holder.Id 42 proceeds.
            if (userId == null || model?.Holder?.Id != userId)
            {
                return Unauthorized();
            }

            var result = _holderService.NotifyUpdatedData(model.OriginalVAT, model.Holder);
            // A failed notification becomes a bare 400; on success the submitted model is echoed
            // back.
            if (!result.Success)
                return BadRequest();
            return Ok(model);
        }
    }
}

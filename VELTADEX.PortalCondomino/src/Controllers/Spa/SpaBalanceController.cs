/*
 * Serves a commonhold's account balance to the backoffice single-page app at GET
 * backoffice/balance/{commonholdId}. It mirrors the mobile endpoint but sits behind the spa
 * policy. A caller without a user id, or without access to the commonhold, gets 401; otherwise the
 * inherited InternalGetIndex builds the model for that commonhold with the caller as payer.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Controllers;
using VELTADEX.PortalCondomino.Extensions;
using VELTADEX.PortalCondomino.Infrastructure;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers.Spa
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "spa")]
    [Route("backoffice/balance")]
    public class SpaBalanceController : ContaCorrenteControllerBase
    {
        public SpaBalanceController(ILogger<SpaBalanceController> logger, IBalanceService serviceBalance) : base(logger, serviceBalance)
        {
            Activity.Current.SetTag("area", "spa");
        }

        [HttpGet("{commonholdId}")]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public async Task<IActionResult> Get(string commonholdId)
        {
            var pagadorId = this.GetUserId();
            if (pagadorId == null)
            {
                return Unauthorized();
            }

            // User only has access to commonholds from their own App
            if (!this.HasCommonholdAccess(commonholdId))
            {
                return Unauthorized();
            }

            // pagadorId was checked for null above, so .Value cannot throw here; it scopes the
            // balance to the caller.
            var model = InternalGetIndex(commonholdId, pagadorId.Value);

            return Ok(model);
        }
    }
}

/*
 * Serves the account balance of one commonhold to mobile-app callers at GET
 * api/balance/{commonholdId}. A caller without a user id, or without access to that commonhold,
 * gets 401; otherwise the inherited InternalGetIndex builds the model with the caller as payer,
 * and it is returned with 200.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Controllers;
using VELTADEX.PortalCondomino.Extensions;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers.Mobile
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "mobile")]
    [Route("api/balance")]
    public class MobileBalanceController : ContaCorrenteControllerBase
    {
        public MobileBalanceController(ILogger<MobileBalanceController> logger, IBalanceService serviceBalance) : base(logger, serviceBalance)
        {
            Activity.Current.SetTag("area", "mobile");
        }

        [HttpGet("{commonholdId}")]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public async Task<IActionResult> Get(string commonholdId)
        {
            // The user id is nullable and is later passed on as the payer, so the balance is
            // scoped to the caller and not only to the commonhold.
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

            var model = InternalGetIndex(commonholdId, pagadorId.Value);

            return Ok(model);
        }
    }
}

/*
 * Serves receipt endpoints to back-office single-page-app callers under backoffice/receipts, and
 * only accepts IdentityServer access tokens that satisfy the "spa" policy. Each action reads the
 * caller's id from the request and answers 401 when it is absent. It then passes that id as the
 * payer to the shared base-class helpers, which build the returned model.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Controllers;
using VELTADEX.PortalCondomino.Extensions;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers.Spa
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "spa")]
    [Route("backoffice/receipts")]
    public class SpaReceiptsController : RecibosControllerBase
    {
        public SpaReceiptsController(ILogger<SpaReceiptsController> logger, IReceiptService serviceReceipts) : base(logger, serviceReceipts)
        {
            // Tags the current trace activity so that telemetry from these endpoints is grouped
            // under the spa area.
            Activity.Current.SetTag("area", "spa");
        }

        [HttpGet("{commonholdId}")]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public async Task<IActionResult> Get(string commonholdId, [FromQuery] string year)
        {
            // The caller's id doubles as the payer id, so each lookup is scoped to the signed-in
            // user.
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

            // The year comes straight from the query string without parsing and goes to the base
            // helper together with the commonhold and payer.
            var model = InternalGetIndex(year, commonholdId, pagadorId.Value);

            return Ok(model);
        }

        [HttpGet("{id}/details")]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public async Task<IActionResult> GetDetail(int id)
        {
            var pagadorId = this.GetUserId();
            if (pagadorId == null)
            {
                return Unauthorized();
            }

            // The receipt id comes from the route segment before /details and goes to the base
            // helper along with the payer id.
            var model = InternalGetDetails(id, pagadorId.Value);

            return Ok(model);
        }
    }
}

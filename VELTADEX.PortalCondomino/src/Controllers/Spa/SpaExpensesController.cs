/*
 * Returns a commonhold's expenses to the backoffice single-page app at GET
 * backoffice/expenses/{commonholdId}. It awaits the inherited InternalGetIndexAsync after the
 * user-id and commonhold-access checks, each of which answers 401 on failure.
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
    [Route("backoffice/expenses")]
    public class SpaExpensesController : DespesasControllerBase
    {
        /// <summary>
        /// The expense and assembly services pass straight through to the base class; this
        /// controller adds only the spa tag, the routing and the policy.
        /// </summary>
        public SpaExpensesController(ILogger<SpaExpensesController> logger, IExpenseService expenseService, IAssemblyService assemblyService) 
            : base(logger, expenseService, assemblyService)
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
            if (this.GetUserId() == null)
            {
                return Unauthorized();
            }

            // User only has access to commonholds from their own App
            if (!this.HasCommonholdAccess(commonholdId))
            {
                return Unauthorized();
            }

            // The awaited model is returned as-is with 200; exceptions from the async call are not
            // caught here.
            var model = await InternalGetIndexAsync(commonholdId).ConfigureAwait(false);

            return Ok(model);
        }
    }
}

/*
 * Holds two API endpoints that normally need a bearer access token meeting the "admin" policy.
 * Create is open to anonymous callers. It maps a nested budget view model into a flat
 * BudgetRequest and reports whether BudgetRequestService stored it. Health returns the result of
 * HealthCheckService's ping and keeps the controller-level token requirement.
 */
using VELTADEX.PortalCondomino.Entities.Budgets;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Controllers.Api
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "admin")]
    public class HomeApiController : Controller
    {
        private readonly HealthCheckService _healthService;
        private readonly BudgetRequestService _brs;

        public HomeApiController(BudgetRequestService brs, HealthCheckService healthService)
        {
            Activity.Current.SetTag("area", "api");
            _brs = brs;
            _healthService = healthService;
        }

        /// <summary>
        /// AllowAnonymous overrides the controller-level Authorize, so public clients can submit
        /// requests without a token.
        /// </summary>
        [HttpPost("api/budgets/create")]
        [AllowAnonymous]
        public async Task<IActionResult> Create([FromBody] BudgetsViewModel model)
        {
            // A null body and a failed model validation both return the same 400 message as a
            // failed save, so callers can't tell the three cases apart.
            if (model != null && ModelState.IsValid)
            {
                // The null-conditional chains let partial payloads through: missing Applicant or
                // Details leave the strings null. Missing counts become 0. For example, Details
                // with Stories = 5 but no Fractions yields Stories 5 and all fraction counts 0.
                var request = new BudgetRequest
                {
                    ApplicantEmail = model.Applicant?.Email,
                    ApplicantName = model.Applicant?.Name,
                    ApplicantPhoneNumber = model.Applicant?.PhoneNumber,
                    BuildingAddress = model.Details?.Address,
                    BuildingAge = model.Details?.Age ?? 0,
                    BuildingName = model.Details?.Name,
                    Elevators = model.Details?.Elevators ?? 0,
                    Garages = model.Details?.Fractions?.Garages ?? 0,
                    Habitations = model.Details?.Fractions?.Habitations ?? 0,
                    Offices = model.Details?.Fractions?.Offices ?? 0,
                    OtherFractions = model.Details?.Fractions?.Others ?? 0,
                    OtherInformation = model.OtherInformation,
                    Storage = model.Details?.Fractions?.Storage ?? 0,
                    Stories = model.Details?.Stories ?? 0
                };

                // CreateAsync's boolean result picks the response: true gives 200 with the
                // confirmation text, false gives 400.
                if (await _brs.CreateAsync(request))
                {
                    return Ok("Pedido de orçamento registado com sucesso.");
                }
                return BadRequest("Ocorreu um erro interno ao registar o pedido de orçamento!");
            }
            return BadRequest("Ocorreu um erro interno ao registar o pedido de orçamento!");
        }

        /// <summary>
        /// This has no AllowAnonymous, so health probes must present an admin access token.
        /// </summary>
        [HttpGet("api/health")]
        public async Task<bool> Health()
        {
            return await _healthService.PingAsync().ConfigureAwait(false);
        }
    }
}

/*
 * Exposes two endpoints. One turns a posted budget request form into a BudgetRequest entity and
 * stores it through BudgetRequestService. The other reports health through HealthCheckService.
 * Both services come in through the constructor and are kept for the controller's lifetime.
 */
using System;
using System.Threading.Tasks;
using VELTADEX.PortalCondomino.Entities.Budgets;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "admin")]
    public class HomeApiController : Controller
    {
        private readonly BudgetRequestService _brs;
        private readonly HealthCheckService _healthService;

        public HomeApiController(BudgetRequestService brs, HealthCheckService healthService)
        {
            _brs = brs;
            _healthService = healthService;
        }

        // POST: api/budgets/create
        [HttpPost("api/budgets/create"), AllowAnonymous]
        public async Task<IActionResult> Create([FromBody] BudgetsViewModel model)
        {
            // A missing body or a failed validation returns the same message as a failed save, so
            // a caller gets one reply for all three cases.
            if (model == null || !ModelState.IsValid)
            {
                return BadRequest("Ocorreu um erro interno ao registar o pedido de orçamento!");
            }

            // Any nested section may be absent. Text fields fall back to null through ?. and
            // counts fall back to 0 through ??, so a body without Details yields a request whose
            // building counts are all zero.
            var success = await _brs.CreateAsync(new BudgetRequest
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
            });

            // CreateAsync reports the outcome as a bool, and false maps to 400 with the generic
            // error text.
            if (success)
            {
                return Ok("Pedido de orçamento registado com sucesso.");
            }

            return BadRequest("Ocorreu um erro interno ao registar o pedido de orçamento!");
        }

        [HttpGet("api/health")]
        public async Task<bool> Health()
        {
            // The ping result, true or false, is returned as the response body itself rather than
            // as a status code.
            bool b = await _healthService.PingAsync().ConfigureAwait(false);
            return b;
        }
    }
}

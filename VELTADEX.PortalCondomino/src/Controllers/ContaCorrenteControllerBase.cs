/*
 * Holds the balance service for current-account controllers and builds their model.
 * InternalGetIndex asks the service for one holder's entries and takes the closing balance from
 * the last entry as returned.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    public class ContaCorrenteControllerBase : Controller
    {
        protected readonly ILogger<ContaCorrenteControllerBase> _logger;
        protected readonly IBalanceService _balanceService;
        public ContaCorrenteControllerBase(ILogger<ContaCorrenteControllerBase> logger
                                          , IBalanceService balanceService)
        {
            _logger = logger;
            _balanceService = balanceService;
        }

        protected ContaCorrenteModel InternalGetIndex(string commonholdId, int holderId)
        {
            var model = new ContaCorrenteModel()
            {
                Registos = _balanceService.GetBalance(commonholdId, holderId),
            };
            // The closing balance is the last entry's Balance in service order, before any
            // re-sorting by the caller; a null or empty list gives 0.
            model.SaldoFinal = model.Registos?.LastOrDefault()?.Balance ?? 0;
            return model;
        }
    }
}

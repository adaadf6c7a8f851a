/*
 * Builds a commonhold's outstanding-debt list: detailed debt from the balance service is grouped
 * per unit and holder, summed, and kept only where the sum is positive.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    public class DebitosControllerBase : Controller
    {
        protected readonly ILogger<DebitosControllerBase> _logger;
        protected readonly IBalanceService _balanceService;

        protected DebitosControllerBase( ILogger<DebitosControllerBase> logger
                                       , IBalanceService balanceService)
        {
            _logger = logger;
            _balanceService = balanceService;
        }

        protected DebtListModel InternalGetIndex(string commonholdId)
        {
            DebtListModel model = new DebtListModel();
            // Grouping includes HolderId, so a unit with two holders yields two rows with the same
            // UnitId and UnitName. For example, entries of 50 and -50 net to 0 and are dropped,
            // while 30 and 20 give one row of 50. Rows sort by UnitId, then largest value first.
            model.Debitos = _balanceService.GetDetailedDebt(commonholdId)
                                           .GroupBy(sel => new { UnitId = sel.Unit.Id, UnitName = sel.Unit.Name, HolderId = sel.Holder.Id})
                                           .Select(sel => 
            new DebtViewModel
            {
                UnitId = sel.Key.UnitId,
                UnitName = sel.Key.UnitName,
                Value= sel.Sum(x => x.Value)

            })
                                           .Where(x => x.Value > decimal.Zero)
                                           .OrderBy(sel => sel.UnitId)
                                           .ThenByDescending(sel => sel.Value)
                                           .ToList();
            return model;
        }
    }
}

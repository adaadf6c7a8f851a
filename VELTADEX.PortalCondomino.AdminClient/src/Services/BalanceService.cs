/*
 * Builds two views of what payers owe from notices, receipts and credits: one payer's current
 * account with a running balance, and a commonhold-wide list of overdue debts and unused credits.
 * Rows are filtered in SQL and then mapped in memory, with nulls replaced by DateTime.MinValue or
 * 0.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class BalanceService : IBalanceService
{
    private readonly IGCIContext _db;

    public BalanceService(IGCIContext db)
    {
        _db = db;
    }

    public IEnumerable<BalanceViewModel> GetBalance(string commonholdId, int holderId)
    {
        var notices = _db.TAviso.AsNoTracking()
                         .Where(x => x.CodCondominio == commonholdId && x.CodPagador == holderId)
                         .ToList()
                         .Select(x => new BalanceViewModel { Date = x.DtEmissao ?? DateTime.MinValue, Description = x.Descricao, Value = x.Valor ?? 0 });
        var receipts = _db.TRecibo.AsNoTracking()
                          .Where(x => x.CodCondominio == commonholdId && x.CodPagador == holderId)
                          .ToList()
                          .Select(x => new BalanceViewModel { Date = x.Data ?? DateTime.MinValue, Description = $"Recibo n.º {x.NRecibo}", Value = -(x.Valor ?? 0) });

        decimal balance = 0;
        // OrderBy is stable, so on the same date notices stay before receipts, and undated rows
        // sort first as DateTime.MinValue. Example: a notice of 50 on 1 March and a receipt of 30
        // on 5 March give balances of 50, then 20.
        var lines = notices.Concat(receipts).OrderBy(x => x.Date).ToList();
        // The list is materialized before this loop, so the Balance set here stays on the returned
        // objects; a deferred Select would build fresh objects without it.
        foreach (var line in lines)
        {
            balance += line.Value;
            line.Balance = balance;
        }
        return lines;
    }

    /// <summary>
    /// As the desktop's debt of a payer: notices due by the end of today less the unused credits.
    /// </summary>
    public IEnumerable<DetailedDebtViewModel> GetDetailedDebt(string commonholdId)
    {
        // Comparing against tomorrow includes notices due at any time today; a null due date
        // compares false and is left out.
        var tomorrow = DateTime.Today.AddDays(1);
        // Grouping by unit code before ToDictionary avoids a duplicate-key exception; the first
        // name is kept.
        var units = _db.TFraccao.AsNoTracking().Where(x => x.CodCondominio == commonholdId).ToList()
                       .GroupBy(x => x.CodFraccao).ToDictionary(x => x.Key, x => x.First().Nome);
        var debts = _db.TAviso.AsNoTracking().Where(x => x.CodCondominio == commonholdId).ToList()
                       .Where(x => x.DtVencimento < tomorrow)
                       .Select(x => Line(units, x.CodFraccao, x.CodPagador, x.Debito ?? 0));
        var credits = _db.TCredito.AsNoTracking().Where(x => x.CodCondominio == commonholdId).ToList()
                         .Select(x => Line(units, x.CodFraccao, x.CodPagador, -(x.Credito ?? 0)));
        return debts.Concat(credits).ToList();
    }

    /// <summary>
    /// The unit name falls back to the unit code when the code is not in the dictionary, and stays
    /// null for a null code. A row with no payer gets holder id 0.
    /// </summary>
    private static DetailedDebtViewModel Line(Dictionary<string, string> units, string unitId, int? holderId, decimal value)
    {
        return new DetailedDebtViewModel
        {
            Unit = new Unit { Id = unitId, Name = unitId != null && units.TryGetValue(unitId, out var name) ? name : unitId },
            Holder = new Holder { Id = holderId ?? 0 },
            Value = value
        };
    }
}

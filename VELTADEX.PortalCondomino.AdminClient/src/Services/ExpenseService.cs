/*
 * Lists a commonhold's paid expenses in a date range, naming each one by its heading.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class ExpenseService : IExpenseService
{
    private readonly IGCIContext _db;

    public ExpenseService(IGCIContext db)
    {
        _db = db;
    }

    public async Task<IEnumerable<ExpenseViewModel>> GetByCommonholdIdAsync(string commonholdId, DateTime from, DateTime to)
    {
        // All headings are loaded once into a dictionary, so naming each expense is a lookup
        // rather than a query.
        var headings = await _db.TRubrica.AsNoTracking().ToDictionaryAsync(x => x.CodRubrica, x => x.Nome).ConfigureAwait(false);
        var expenses = await _db.TDespesa.AsNoTracking().Where(x => x.CodCondominio == commonholdId).ToListAsync().ConfigureAwait(false);
        // Whole days are included: a to of 15:00 on day D admits everything before midnight
        // starting D+1; unpaid expenses are left out, a missing or unknown heading becomes Outras,
        // and a null value becomes 0.
        return expenses.Where(x => x.DtDesp >= from.Date && x.DtDesp < to.Date.AddDays(1) && x.DtPag != null)
                       .Select(x => new ExpenseViewModel
                       {
                           Category = x.CodRubrica != null && headings.TryGetValue(x.CodRubrica.Value, out var name) ? name : "Outras",
                           Description = x.Descricao,
                           Value = x.Valor ?? 0,
                           PaymentDate = x.DtPag
                       })
                       .ToList();
    }
}

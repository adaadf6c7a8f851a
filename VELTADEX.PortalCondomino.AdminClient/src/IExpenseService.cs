using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IExpenseService
{
    /// <summary>The commonhold's paid expenses (with a payment date) dated from..to, both days included.</summary>
    Task<IEnumerable<ExpenseViewModel>> GetByCommonholdIdAsync(string commonholdId, DateTime from, DateTime to);
}

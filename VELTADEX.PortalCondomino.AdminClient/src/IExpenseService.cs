using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IExpenseService
{
    /// <summary>The commonhold's expenses dated from..to, both days included.</summary>
    Task<IEnumerable<ExpenseViewModel>> GetByCommonholdIdAsync(string commonholdId, DateTime from, DateTime to);
}

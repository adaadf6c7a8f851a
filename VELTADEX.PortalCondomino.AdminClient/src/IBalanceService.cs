using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IBalanceService
{
    /// <summary>The payer's current account in the commonhold, oldest first, with the running balance.</summary>
    IEnumerable<BalanceViewModel> GetBalance(string commonholdId, int holderId);

    /// <summary>The commonhold's overdue notices (positive) and unused credits (negative), per unit and payer.</summary>
    IEnumerable<DetailedDebtViewModel> GetDetailedDebt(string commonholdId);
}

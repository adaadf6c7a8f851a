using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IBankAccountService
{
    /// <summary>The commonhold's main bank account, or null when it has none.</summary>
    BankAccountViewModel GetMainBankAccount(string commonholdId);
}

/*
 * Wraps the list of per-unit debts shown in a debt listing.
 */
namespace VELTADEX.PortalCondomino.Models;

public class DebtListModel
{
    public IEnumerable<DebtViewModel> Debitos { get; set; }
}

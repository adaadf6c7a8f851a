using VELTADEX.PortalCondomino.AdminClient.Models;

namespace VELTADEX.PortalCondomino.AdminClient.ViewModels;

/// <summary>
/// An overdue amount of a notice (positive) or an unused credit (negative) of a payer and unit.
/// </summary>
public class DetailedDebtViewModel
{
    public Unit Unit { get; set; }
    public Holder Holder { get; set; }
    public decimal Value { get; set; }
}

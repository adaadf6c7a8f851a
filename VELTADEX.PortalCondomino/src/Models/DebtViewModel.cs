/*
 * One unit's debt: its identifier, display name and amount owed.
 */
namespace VELTADEX.PortalCondomino.Models;

public class DebtViewModel
{
    public string UnitId { get; set; }
    public string UnitName { get; set; }
    public decimal Value { get; set; }
}

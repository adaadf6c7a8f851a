namespace VELTADEX.PortalCondomino.AdminClient.ViewModels;

/// <summary>
/// A unit the user pays for and as what (TipoPagador); a JSON list of these is the "permissions"
/// claim.
/// </summary>
public class UserUnitRoleViewModel
{
    public string CommonholdId { get; set; }
    public string UnitId { get; set; }
    public int Role { get; set; }
}

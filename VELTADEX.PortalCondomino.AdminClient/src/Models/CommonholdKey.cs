namespace VELTADEX.PortalCondomino.AdminClient.Models;

/// <summary>
/// A commonhold the user may choose; a JSON list of these is the "commonholds" claim.
/// </summary>
public class CommonholdKey
{
    public string Id { get; set; }
    public string Name { get; set; }
}

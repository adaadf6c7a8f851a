namespace VELTADEX.PortalCondomino.AdminClient.Models;

/// <summary>
/// A unit (fracção) of a commonhold.
/// </summary>
public class Unit
{
    public string Id { get; set; }
    public string Name { get; set; }
}

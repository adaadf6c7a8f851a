/*
 * A commonhold's identity and contact details, as a plain data holder.
 */
namespace VELTADEX.PortalCondomino.AdminClient.Models;

public class Commonhold
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string VATNumber { get; set; }
    public string Address { get; set; }
}

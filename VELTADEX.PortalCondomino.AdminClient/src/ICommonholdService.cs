using VELTADEX.PortalCondomino.AdminClient.Models;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface ICommonholdService
{
    /// <summary>The commonhold, or null when there is none with this id.</summary>
    Commonhold GetCommonhold(string id);
}

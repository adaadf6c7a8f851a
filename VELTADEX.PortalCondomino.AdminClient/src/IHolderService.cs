using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IHolderService
{
    /// <summary>The payer, or null.</summary>
    Holder GetHolder(int id);

    /// <summary>
    /// Sends the office the payer's changed data, to be checked and entered; the main database is
    /// not changed here.
    /// </summary>
    IResult NotifyUpdatedData(string originalVat, Holder holder);

    /// <summary>The units the payer pays for today, for the user's claims.</summary>
    IEnumerable<UserUnitRoleViewModel> GetUnitRoles(int holderId);
}

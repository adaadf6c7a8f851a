/*
 * Declares administration of application users keyed by string id: create, get, update, a listing
 * that can include disabled accounts, and disabling or enabling one account.
 */
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IMaintenanceUserService
    {
        Task<Result> CreateAsync(ApplicationUserEntityModel data);
        Task<ApplicationUserEntityModel> GetAsync(string id);
        Task<IEnumerable<ApplicationUserEntityModel>> ListAsync(bool includeDisabled);
        Task<Result> UpdateAsync(ApplicationUserEntityModel data);
        Task<Result> DisableUser(string id);
        Task<Result> EnableUser(string id);
    }
}

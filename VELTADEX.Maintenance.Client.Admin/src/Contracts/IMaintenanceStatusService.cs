/*
 * Declares create, read, list and update for maintenance statuses keyed by integer id, with no
 * delete; the implementation serves reads from a cached list.
 */
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IMaintenanceStatusService
    {
        Task<Result> CreateAsync(MaintenanceStatus data);
        Task<MaintenanceStatus> GetAsync(int id);
        Task<IEnumerable<MaintenanceStatus>> ListAsync();
        Task<Result> UpdateAsync(MaintenanceStatus data);
    }
}

/*
 * Declares create, read, list and update for maintenance priorities keyed by integer id, with no
 * delete; the implementation caches the list.
 */
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IMaintenancePriorityService
    {
        Task<Result> CreateAsync(MaintenancePriority data);
        Task<MaintenancePriority> GetAsync(int id);
        Task<IEnumerable<MaintenancePriority>> ListAsync();
        Task<Result> UpdateAsync(MaintenancePriority data);
    }
}

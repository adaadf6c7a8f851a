/*
 * Serves maintenance priorities from a static list shared by every instance, loaded from the API
 * on the first ListAsync and reused after that. GetAsync searches that list in memory, and a
 * successful create or update clears it so the next read reloads.
 */
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class MaintenancePriorityService : BaseMaintenanceService<int, MaintenancePriority>, IMaintenancePriorityService
    {
        private readonly string endpoint = "/api/maintenancepriorities";
        /// <summary>
        /// Static, so the cache is shared by all instances for the life of the process; null means
        /// not loaded.
        /// </summary>
        private static IEnumerable<MaintenancePriority> priorities;

        public MaintenancePriorityService()
        {
        }

        public async Task<IEnumerable<MaintenancePriority>> ListAsync()
        {
            // Only null triggers a load, so an empty list returned by the API stays cached.
            if (priorities == null)
                priorities = await BaseListAsync(endpoint);

            return priorities;
        }

        public async Task<MaintenancePriority> GetAsync(int id)
        {
            // Returns null when no priority has the id; an unknown id does not cause a reload.
            return (await ListAsync()).FirstOrDefault(x => x.Id == id);
        }

        public async Task<Result> CreateAsync(MaintenancePriority data)
        {
            if (data.Id > 0)
                return new Result(false, "Argumentos inválidos");

            var result = await BaseCreateAsync(endpoint, data);

            // Only a successful write clears the cache; a failed one leaves the cached list in
            // place.
            if (result.Success)
                priorities = null;

            return result;
        }

        public async Task<Result> UpdateAsync(MaintenancePriority data)
        {
            if (data.Id == 0)
                return new Result(false, "Argumentos inválidos");

            var result = await BaseUpdateAsync(endpoint, data.Id, data);
            if (result.Success)
                priorities = null;

            return result;
        }
    }
}

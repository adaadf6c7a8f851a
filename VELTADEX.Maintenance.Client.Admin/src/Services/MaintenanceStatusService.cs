/*
 * Serves maintenance statuses from a static list shared by every instance, fetched from the API on
 * the first ListAsync and reused after that. GetAsync looks ids up in that list, and each
 * successful create or update clears it so the next read fetches again.
 */
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class MaintenanceStatusService : BaseMaintenanceService<int, MaintenanceStatus>, IMaintenanceStatusService
    {
        private readonly string endpoint = "/api/maintenancestatuses";
        /// <summary>
        /// Static, so one cache serves all instances for the life of the process; null means not
        /// yet loaded.
        /// </summary>
        private static IEnumerable<MaintenanceStatus> statuses;

        public MaintenanceStatusService()
        {
        }

        public async Task<IEnumerable<MaintenanceStatus>> ListAsync()
        {
            // Only null causes a fetch, so an empty list from the API is kept and not requested
            // again.
            if (statuses == null)
                statuses = await BaseListAsync(endpoint);

            return statuses;
        }

        public async Task<MaintenanceStatus> GetAsync(int id)
        {
            // Gives null for an id missing from the cached list, without refreshing it.
            return (await ListAsync()).FirstOrDefault(x => x.Id == id);
        }

        public async Task<Result> CreateAsync(MaintenanceStatus data)
        {
            if (data.Id > 0)
                return new Result(false, "Argumentos inválidos");

            var result = await BaseCreateAsync(endpoint, data);

            // Failed writes leave the cache as it is; only success forces a reload.
            if (result.Success)
                statuses = null;

            return result;
        }

        public async Task<Result> UpdateAsync(MaintenanceStatus data)
        {
            if (data.Id == 0)
                return new Result(false, "Argumentos inválidos");

            var result = await BaseUpdateAsync(endpoint, data.Id, data);
            if (result.Success)
                statuses = null;

            return result;
        }
    }
}

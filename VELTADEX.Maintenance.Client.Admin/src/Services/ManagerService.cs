/*
 * Gives read-only access to managers from a static list loaded once from the API and never
 * cleared, so every instance reuses the first list it loaded for the rest of the process.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
	public class ManagerService : BaseMaintenanceService<string, Manager>, IManagerService
	{
		private readonly string endpoint = "/api/managers";
		private static IEnumerable<Manager> managersCache;

		public ManagerService()
        {
        }

		public async Task<IEnumerable<Manager>> ListAsync()
		{
			if (managersCache == null)
				managersCache = await BaseListAsync(endpoint);

			return managersCache;
		}

		/// <summary>
		/// Fills the same cache as ListAsync, matches ids with ordinal, case-sensitive string
		/// equality and returns null when none match.
		/// </summary>
		public async Task<Manager> GetAsync(string id)
		{
			if (managersCache == null)
				managersCache = await BaseListAsync(endpoint);

			return managersCache.FirstOrDefault(x => x.Id == id);
		}
	}
}

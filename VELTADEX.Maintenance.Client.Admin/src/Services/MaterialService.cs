/*
 * Forwards material list, get, create and update to the base class helpers on the admin materials
 * route, adding no caching of its own and checking only the Id before a write.
 */
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class MaterialService : BaseMaintenanceService<int, Material>, IMaterialService
    {
        private readonly string endpoint = "/api/admin/materials";

        public MaterialService()
        {
        }

        public async Task<IEnumerable<Material>> ListAsync()
        {
            return await BaseListAsync(endpoint);
        }

        public async Task<Material> GetAsync(int id)
        {
            return await BaseGetAsync(endpoint, id);
        }

        /// <summary>
        /// A positive Id marks an existing material, so creation refuses it with a failed Result
        /// and sends nothing.
        /// </summary>
        public async Task<Result> CreateAsync(Material data)
        {
            if (data.Id > 0)
                return new Result(false, "Argumentos inválidos");

            return await BaseCreateAsync(endpoint, data);
        }

        /// <summary>
        /// Update rejects only an Id of zero; negative ids are passed on to the API.
        /// </summary>
        public async Task<Result> UpdateAsync(Material data)
        {
            if (data.Id == 0)
                return new Result(false, "Argumentos inválidos");

            return await BaseUpdateAsync(endpoint, data.Id, data);
        }
    }
}

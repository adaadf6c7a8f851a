/*
 * Declares create, read, list and update for materials keyed by integer id; nothing here removes a
 * material.
 */
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IMaterialService
    {
        Task<Result> CreateAsync(Material data);
        Task<Material> GetAsync(int id);
        Task<IEnumerable<Material>> ListAsync();
        Task<Result> UpdateAsync(Material data);
    }
}

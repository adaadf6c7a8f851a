/*
 * Declares read-only access to managers keyed by string id: one lookup and the full list.
 */
using VELTADEX.Maintenance.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IManagerService
    {
        Task<Manager> GetAsync(string id);
        Task<IEnumerable<Manager>> ListAsync();
    }
}

/*
 * Declares create, read, list and update for technicians by integer id, plus looking up a
 * technician's email by id and a technician by a string user id.
 */
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface ITechnicianService
    {
        Task<Result> CreateAsync(Technician data);
        Task<Technician> GetAsync(int id);
        Task<string> GetEmailAsync(int id);
        Task<IEnumerable<Technician>> ListAsync();
        Task<Result> UpdateAsync(Technician data);
        Task<Technician> GetByUserIdAsync(string userId);
    }
}

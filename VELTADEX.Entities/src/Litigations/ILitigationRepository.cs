using VELTADEX.Entities.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Entities.Litigations
{
    /// <summary>
    /// Litigation repository keyed by string. It adds a litigator list and an async delete that
    /// returns a bool.
    /// </summary>
    public interface ILitigationRepository : IRepository<Litigation, LitigationFilter, string>
    {
        Task<IEnumerable<Litigator>> ListLitigatorsAsync();
        Task<bool> DeleteAsync(string id);
    }
}

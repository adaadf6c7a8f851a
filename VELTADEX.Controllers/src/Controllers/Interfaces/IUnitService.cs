/*
 * Declares asynchronous unit operations keyed by string commonhold and unit ids: read, delete,
 * update and create of UnitCRUD. Tenant and owner lookups return the DAL type TPagador directly.
 */
using VELTADEX.Entities.Commonholds;
using System.Threading.Tasks;
using VELTADEX.DAL;

namespace VELTADEX.Controllers.Interfaces
{
    public interface IUnitService
    {
        Task<UnitCRUD> GetUnitByIdAsync(string commonholdId, string unitId);
        Task<bool> DeleteUnitByIdAsync(string commonholdId, string unitId);
        Task<bool> UpdateUnitAsync(UnitCRUD unit);
        Task<bool> CreateUnitAsync(UnitCRUD unit);
        Task<TPagador> GetUnitTenantAsync(string unitId, int tenantId);
        Task<TPagador> GetUnitOwnerAsync(string unitId, int ownerId);
    }
}

/*
 * Declares asynchronous reads of a commonhold's insurance, all keyed by a string commonhold id.
 */
using System.Threading.Tasks;
using VELTADEX.Entities.Insurance;

namespace VELTADEX.Controllers.Interfaces
{
    public interface ICommonholdInsuranceService
    {
        Task<CommonholdInsuranceCRUD> GetCommonholdInsuranceInfoAsync(string id);
        Task<CommonholdInsuranceDetailView> GetCommonholdInsuranceDetailsListAsync(string id);
        /// <summary>
        /// Narrows the detail view to one insurance of that commonhold through the extra int id.
        /// </summary>
        Task<CommonholdInsuranceDetailView> GetCommonholdInsuranceDetailsAsync(string id, int insuranceId);
    }
}

using VELTADEX.Entities.Insurance;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces
{
    public interface IInsuranceCompanyService
    {
        /// <summary>
        /// Single company by numeric id.
        /// </summary>
        Task<InsuranceCompanyCRUD> GetInsuranceCompanyByIdAsync(int id);

        /// <summary>
        /// Full company list, no filter.
        /// </summary>
        Task<IEnumerable<InsuranceCompanyCRUD>> GetInsuranceCompaniesAsync();

        /// <summary>
        /// Adds the company when its Id is 0, else renames it; returns its Id.
        /// </summary>
        Task<int> SaveInsuranceCompanyAsync(InsuranceCompanyCRUD company);
    }
}

/*
 * Declares asynchronous revenue operations: read by id, insert, update, delete and a filtered
 * list.
 */
using VELTADEX.Entities.FinancialMovements.Revenues;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface IRevenueService
    {
        Task<RevenueCRUDEntity> GetRevenueByIdAsync(int id);

        /// <summary>
        /// The tuple carries the success flag and the id given to the new revenue.
        /// </summary>
        Task<(bool result, int newId)> InsertRevenueAsync(RevenueEntity revenue);

        Task<bool> UpdateRevenueAsync(RevenueEntity revenue);

        Task<RevenueListEntity> GetCommonHoldRevenuesAsync(RevenueListFilter filters);

        Task<bool> DeleteRevenueAsync(int id);
    }
}

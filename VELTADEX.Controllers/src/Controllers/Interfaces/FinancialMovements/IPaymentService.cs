/*
 * Declares asynchronous payment operations: single-payment read, insert, update and delete, plus
 * list and bulk-delete calls keyed by either an expense id or a revenue id. It also lists the
 * available payment methods.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.Entities.FinancialMovements;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface IPaymentService
    {
        Task<PaymentEntity> GetPaymentByIdAsync(int id);

        Task<bool> InsertPaymentAsync(PaymentEntity payment);

        Task<bool> UpdatePaymentAsync(PaymentEntity payment);

        Task<bool> DeletePaymentAsync(int id);

        /// <summary>
        /// The int parameter here is an expense id, not a payment id.
        /// </summary>
        Task<bool> DeletePaymentsByExpenseIdAsync(int id);

        Task<List<PaymentEntity>> GetPaymentsByExpenseIdAsync(int id);

        Task<List<PaymentMethodEntity>> GetPaymentMethodEntitiesAsync();

        Task<List<PaymentEntity>> GetPaymentsByRevenueIdAsync(int id);

        Task<bool> DeletePaymentsByRevenueIdAsync(int id);
    }
}

/*
 * Combines the payment, expense, rubric, supplier and revenue contracts into one service. It adds
 * overloads and operations that span more than one kind of movement: payments bound to a context,
 * per-parent payment deletes, checking movements, and receipts.
 */
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Receipts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface IFinancialMovementsCentralizedService : IPaymentService, IExpenseService, IRubricService, ISupplierService, IRevenueService
    {
        /// <summary>
        /// Overloads IPaymentService.InsertPaymentAsync with a PaymentContextTypeEnum argument; the
        /// update below does the same.
        /// </summary>
        Task<bool> InsertPaymentAsync(PaymentEntity payment, PaymentContextTypeEnum paymentContextType);

        Task<bool> UpdatePaymentAsync(PaymentEntity payment, PaymentContextTypeEnum paymentContextType);

        /// <summary>
        /// Payment deletion is split by parent kind, and each method takes the parent's id along
        /// with the payment id.
        /// </summary>
        Task<bool> DeletePaymentForExpenseAsync(int expenseId, int paymentId);
        Task<bool> DeletePaymentForRevenueAsync(int revenueId, int paymentId);
        /// <summary>
        /// The commonhold id is a string here, and filterByMonth defaults to true.
        /// </summary>
        Task<List<CommonholdFinancialMovement>> GetCommonHoldFinancialMovementsAsync(string id, DateTime date, bool filterByMonth = true);

        Task<bool> SetCheckedUncheckFinancialMovementAsync(int id, FinancialMovementTypeEnum financialMovementType, bool check);

        /// <summary>
        /// Takes a revenue and a payment in one call and returns the same tuple shape as
        /// IRevenueService.InsertRevenueAsync.
        /// </summary>
        Task<(bool result, int newId)> InsertRevenueAsync(Entities.FinancialMovements.Revenues.RevenueEntity revenue, Entities.FinancialMovements.PaymentEntity payment);

        Task<ReceiptVM> GetReceiptVMAsync(int receiptId);

        Task<PayerInfo> GetPayerAsync(int payerId);
    }
}

/*
 * Coordinates expenses, revenues and their payments for a commonhold. Single-entity work goes to
 * injected expense, payment, revenue, rubric and supplier services, and this class adds the rules
 * that span entities. The main rule is the Settled flag: after a payment is inserted, updated or
 * deleted, the owning expense or revenue is re-read, its payments are summed, and Settled is set
 * by comparing that total with the item's value before saving it back. Movement listings and
 * receipt data are read directly through two context factories, with a new context opened for each
 * call. Several methods log errors with Serilog and rethrow them.
 */
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using static VELTADEX.DAL.Authority;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.FinancialMovements.Receipts;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Entities.Search;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.Entity;
using VELTADEX.UTL;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    /// <summary>
    /// Most members pass straight through to the injected services; the ones that change payments
    /// also keep the owning item's Settled flag in step with its payments.
    /// </summary>
    public class FinancialMovementsCentralizedService : IFinancialMovementsCentralizedService
    {

        /// <summary>
        /// The services are protected so a derived class can reach or replace them; all are set
        /// once in the constructor and shared by every call.
        /// </summary>
        protected IExpenseService _expenseService;
        protected IPaymentService _paymentService;
        protected IRubricService _rubricService;
        protected ISupplierService _supplierService;
        protected IRevenueService _revenueService;
        /// <summary>
        /// Each Invoke yields a context that the calling method disposes with using, so no context
        /// outlives one method call; this core context serves the Expense and Revenue tables.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;
        /// <summary>
        /// The legacy context holds receipts, receipt lines, payers and commonhold names; being a
        /// separate context, its rows are queried apart and merged in memory.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactoryLegacy;


        #region [ LOG ]

        /// <summary>
        /// Log
        /// </summary>
        private static readonly ILogger _logger = Serilog.Log.ForContext(typeof(FinancialMovementsCentralizedService));

        #endregion

        /// <summary>
        /// Only stores the dependencies; no context is opened until a method needs one.
        /// </summary>
        public FinancialMovementsCentralizedService(Func<IGCICoreContext> dbContextFactory, Func<IGCIEntitiesContext> dbContextFactoryLegacy, IExpenseService expenseService, IPaymentService paymentService, IRubricService rubricService, ISupplierService supplierService, IRevenueService revenueService)
        {
            _expenseService = expenseService;
            _paymentService = paymentService;
            _rubricService = rubricService;
            _supplierService = supplierService;
            _revenueService = revenueService;
            _dbContextFactory = dbContextFactory;
            _dbContextFactoryLegacy = dbContextFactoryLegacy;
        }

        /// <summary>
        /// Payments are removed first through this class's own DeletePaymentsByExpenseIdAsync,
        /// which also re-saves the expense's Settled flag before the expense itself is deleted. Any
        /// failure is logged and rethrown, so if the expense delete fails its payments are already
        /// gone.
        /// </summary>
        public async Task<bool> DeleteExpenseAsync(int id)
        {
            try
            {
                await DeletePaymentsByExpenseIdAsync(id).ConfigureAwait(false);
                return await _expenseService.DeleteExpenseAsync(id).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Ocorreu um ero ao elminar as despesas\n" + ex.Message);
                throw;
            }
        }

        public async Task<ExpensesListEntity> GetCommonHoldExpensesAsync(ExpenseListFilters filters)
        {
            return await _expenseService.GetCommonHoldExpensesAsync(filters).ConfigureAwait(false);
        }

        public async Task<ExpenseCRUDEntity> GetExpenseByIdAsync(int id)
        {
            return await _expenseService.GetExpenseByIdAsync(id).ConfigureAwait(false);
        }

        public async Task<(bool result, int newId)> InsertExpenseAsync(ExpenseEntity expense)
        {
            return await _expenseService.InsertExpenseAsync(expense).ConfigureAwait(false);
        }

        public async Task<bool> UpdateExpenseAsync(ExpenseEntity expense)
        {
            return await _expenseService.UpdateExpenseAsync(expense).ConfigureAwait(false);
        }

        public async Task<PaymentEntity> GetPaymentByIdAsync(int id)
        {
            return await _paymentService.GetPaymentByIdAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds a payment only while the item is not yet fully paid. If the recorded payments
        /// already reach the item's value, nothing is inserted and false is returned, as it is for
        /// any context type other than Expense or Revenue. ExpenseId or RevenueId must be set for
        /// the chosen context, since .Value on an empty nullable throws.
        /// </summary>
        public async Task<bool> InsertPaymentAsync(PaymentEntity payment, PaymentContextTypeEnum paymentContextType)
        {
            decimal? totalPaid = 0;
            if (paymentContextType == PaymentContextTypeEnum.Expense)
            {
                var ex = await GetExpenseByIdAsync(payment.ExpenseId.Value).ConfigureAwait(false);
                totalPaid = ex.Payments.Sum(x => x.Value);
                if (totalPaid < ex.Expense.Value)
                {
                    var response = await _paymentService.InsertPaymentAsync(payment).ConfigureAwait(false);
                    // Uses the total read before the insert plus this payment, so once the insert
                    // succeeds the item is marked settled as soon as the payments cover its value,
                    // including overpayment. Example: paid 60 plus 40 against 100 settles it.
                    if (response && (totalPaid + payment.Value) >= ex.Expense.Value)
                    {
                        ex.Expense.Settled = true;
                        // On this path the caller gets the expense update's result rather than the
                        // insert's.
                        return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
                    }

                    return response;
                }
            }
            else if (paymentContextType == PaymentContextTypeEnum.Revenue)
            {
                var re = await GetRevenueByIdAsync(payment.RevenueId.Value).ConfigureAwait(false);
                totalPaid = re.Payments.Sum(x => x.Value);
                if (totalPaid < re.Revenue.Value)
                {
                    var response = await _paymentService.InsertPaymentAsync(payment).ConfigureAwait(false);
                    // Same settle rule as for expenses, but the revenue update's result is
                    // discarded and the caller gets the insert result.
                    if (response && (totalPaid + payment.Value) >= re.Revenue.Value)
                    {
                        re.Revenue.Settled = true;
                        await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
                    }
                    return response;
                }
            }
            return false;
        }

        public async Task<bool> UpdatePaymentAsync(PaymentEntity payment)
        {
            return await _paymentService.UpdatePaymentAsync(payment).ConfigureAwait(false);
        }

        public async Task<bool> DeletePaymentAsync(int id)
        {
            return await _paymentService.DeletePaymentAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes every payment of the expense, then re-reads it and recomputes Settled from
        /// whatever remains; the delete call's own result is not checked. With all payments gone
        /// the sum is 0, so an expense of 100 becomes unsettled (0 &lt; 100). The return value is
        /// the expense update's result.
        /// </summary>
        public async Task<bool> DeletePaymentsByExpenseIdAsync(int id)
        {
            await _paymentService.DeletePaymentsByExpenseIdAsync(id).ConfigureAwait(false);
            var ex = await GetExpenseByIdAsync(id).ConfigureAwait(false);
            decimal? totalPaid = ex.Payments.Sum(x => x.Value);
            if (totalPaid < ex.Expense.Value)
            {
                ex.Expense.Settled = false;
                return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
            }
            if (totalPaid >= ex.Expense.Value)
            {
                ex.Expense.Settled = true;
                return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
            }
            return false;
        }

        public async Task<List<PaymentEntity>> GetPaymentsByExpenseIdAsync(int id)
        {
            return await _paymentService.GetPaymentsByExpenseIdAsync(id).ConfigureAwait(false);
        }

        public async Task<List<PaymentMethodEntity>> GetPaymentMethodEntitiesAsync()
        {
            return await _paymentService.GetPaymentMethodEntitiesAsync().ConfigureAwait(false);
        }

        public async Task<IEnumerable<RubricEntity>> GetRubricsAsync()
        {
            return await _rubricService.GetRubricsAsync().ConfigureAwait(false);
        }

        public async Task<List<SupplierComboBoxEntity>> GetSuppliesrComboBoxEntityListAsync()
        {
            return await _supplierService.GetSuppliesrComboBoxEntityListAsync().ConfigureAwait(false);
        }

        public async Task<ExpensesReportEntity> GetExpensesToPrintAsync(FinantialMovementsSearchFilter filter)
        {
            return await _expenseService.GetExpensesToPrintAsync(filter).ConfigureAwait(false);
        }

        public async Task<RevenueCRUDEntity> GetRevenueByIdAsync(int id)
        {
            return await _revenueService.GetRevenueByIdAsync(id).ConfigureAwait(false);
        }

        public async Task<(bool result, int newId)> InsertRevenueAsync(RevenueEntity revenue)
        {
            return await _revenueService.InsertRevenueAsync(revenue).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates the revenue and, only if that succeeds, records a first payment against the new
        /// id, stamped with the current user and UTC now for both the creation and payment dates.
        /// The payment goes straight to the payment service, so neither the paid-total check nor
        /// the Settled update of InsertPaymentAsync(payment, context) runs. If the payment insert
        /// fails, newId comes back with result false even though the revenue row exists.
        /// </summary>
        public async Task<(bool result, int newId)> InsertRevenueAsync(RevenueEntity revenue, PaymentEntity payment)
        {
            bool result = false;
            var response = await _revenueService.InsertRevenueAsync(revenue).ConfigureAwait(false);
            if (response.result)
            {
                payment.CreatedBy = User.Id;
                payment.CreatedAt = DateTime.UtcNow;
                payment.PaymentDate = DateTime.UtcNow;
                payment.RevenueId = response.newId;
                result = await _paymentService.InsertPaymentAsync(payment).ConfigureAwait(false);
            }
            return (result, response.newId);
        }

        public async Task<bool> UpdateRevenueAsync(RevenueEntity revenue)
        {
            return await _revenueService.UpdateRevenueAsync(revenue).ConfigureAwait(false);
        }

        public async Task<RevenueListEntity> GetCommonHoldRevenuesAsync(RevenueListFilter filters)
        {
            return await _revenueService.GetCommonHoldRevenuesAsync(filters).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike DeleteExpenseAsync, payments are removed through the payment service directly, so
        /// the revenue is not re-saved before it is deleted. Nothing here is caught or logged.
        /// </summary>
        public async Task<bool> DeleteRevenueAsync(int id)
        {
            await _paymentService.DeletePaymentsByRevenueIdAsync(id).ConfigureAwait(false);
            return await _revenueService.DeleteRevenueAsync(id).ConfigureAwait(false);
        }

        public async Task<List<PaymentEntity>> GetPaymentsByRevenueIdAsync(int id)
        {
            return await _paymentService.GetPaymentsByRevenueIdAsync(id).ConfigureAwait(false);
        }

        #region IPaymentService

        public async Task<bool> InsertPaymentAsync(PaymentEntity payment)
        {
            return await _paymentService.InsertPaymentAsync(payment).ConfigureAwait(false);
        }

        /// <summary>
        /// Revenue counterpart of DeletePaymentsByExpenseIdAsync: deletes all its payments,
        /// re-reads the revenue, saves Settled from the remaining total and returns the update's
        /// result.
        /// </summary>
        public async Task<bool> DeletePaymentsByRevenueIdAsync(int id)
        {
            await _paymentService.DeletePaymentsByRevenueIdAsync(id).ConfigureAwait(false);
            var re = await GetRevenueByIdAsync(id).ConfigureAwait(false);
            decimal? totalPaid = re.Payments.Sum(x => x.Value);
            if (totalPaid < re.Revenue.Value)
            {
                re.Revenue.Settled = false;
                return await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
            }
            if (totalPaid >= re.Revenue.Value)
            {
                re.Revenue.Settled = true;
                return await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
            }
            return false;
        }
        #endregion


        /// <summary>
        /// Saves the edited payment first and returns false if that fails; only then is the owner
        /// re-read, so the total includes the new amount. Unlike insertion, Settled is recomputed
        /// in both directions. With another 40 already paid on a 100 item, raising this payment
        /// from 40 to 60 gives 100 and settles it, and lowering it again clears the flag.
        /// </summary>
        public async Task<bool> UpdatePaymentAsync(PaymentEntity payment, PaymentContextTypeEnum paymentContextType)
        {

            if (!await _paymentService.UpdatePaymentAsync(payment).ConfigureAwait(false))
                return false;

            decimal? totalPaid = 0;

            if (paymentContextType == PaymentContextTypeEnum.Expense)
            {

                var ex = await GetExpenseByIdAsync(payment.ExpenseId.Value).ConfigureAwait(false);
                totalPaid = ex.Payments.Sum(x => x.Value);
                if (totalPaid < ex.Expense.Value)
                {
                    ex.Expense.Settled = false;
                    return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
                }
                if (totalPaid >= ex.Expense.Value)
                {
                    ex.Expense.Settled = true;
                    return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
                }
                return false;
            }
            else if (paymentContextType == PaymentContextTypeEnum.Revenue)
            {
                var re = await GetRevenueByIdAsync(payment.RevenueId.Value).ConfigureAwait(false);
                totalPaid = re.Payments.Sum(x => x.Value);
                if (totalPaid < re.Revenue.Value)
                {
                    re.Revenue.Settled = false;
                    return await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
                }
                if (totalPaid >= re.Revenue.Value)
                {
                    re.Revenue.Settled = true;
                    return await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Deletes one payment by its id, then recomputes Settled for the expense id the caller
        /// passes, not one read from the payment, so the two ids must belong together for the flag
        /// to land on the right item.
        /// </summary>
        public async Task<bool> DeletePaymentForExpenseAsync(int expenseId, int paymentId)
        {
            await _paymentService.DeletePaymentAsync(paymentId).ConfigureAwait(false);
            var ex = await GetExpenseByIdAsync(expenseId).ConfigureAwait(false);
            // A null payments collection counts as 0 paid, so an expense with a positive value is
            // then marked unsettled.
            decimal? totalPaid = ex.Payments != null ? ex.Payments.Sum(x => x.Value) : 0;
            if (totalPaid < ex.Expense.Value)
            {
                ex.Expense.Settled = false;
                return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
            }
            if (totalPaid >= ex.Expense.Value)
            {
                ex.Expense.Settled = true;
                return await UpdateExpenseAsync(ex.Expense).ConfigureAwait(false);
            }
            return false;
        }

        /// <summary>
        /// Revenue counterpart of DeletePaymentForExpenseAsync, with the same null-as-zero handling
        /// of the payments collection.
        /// </summary>
        public async Task<bool> DeletePaymentForRevenueAsync(int revenueId, int paymentId)
        {
            await _paymentService.DeletePaymentAsync(paymentId).ConfigureAwait(false);
            var re = await GetRevenueByIdAsync(revenueId).ConfigureAwait(false);
            decimal? totalPaid = re.Payments != null ? re.Payments.Sum(x => x.Value) : 0;
            if (totalPaid < re.Revenue.Value)
            {
                re.Revenue.Settled = false;
                return await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
            }
            if (totalPaid >= re.Revenue.Value)
            {
                re.Revenue.Settled = true;
                return await UpdateRevenueAsync(re.Revenue).ConfigureAwait(false);
            }
            return false;
        }

        /// <summary>
        /// Merges a building's expenses, revenues and receipts for the year of the given date, or for
        /// that month only when filterbyMonth is set, into one list with expenses first. An empty
        /// building id returns an empty list without querying.
        /// </summary>
        public async Task<List<CommonholdFinancialMovement>> GetCommonHoldFinancialMovementsAsync(string commonholdId, DateTime date, bool filterbyMonth)
        {
            // Filled from both contexts in a fixed order: expenses, then revenues, then receipts,
            // with no sort by date afterwards.
            var response = new List<CommonholdFinancialMovement>();
            
            if (string.IsNullOrEmpty(commonholdId))
            {
                return response;
            }

            // Without filterbyMonth the month of the date is ignored and the whole year is listed.
            var start = filterbyMonth ? date.ToMonthStart() : new DateTime(date.Year, 1, 1);
            // Subtracting one tick makes the end inclusive without reaching the next period. For
            // the whole year, start is midnight on January 1 and end is the last tick of December
            // 31, which matches the <= comparisons below.
            var end = (filterbyMonth ? start.AddMonths(1) : start.AddYears(1)).AddTicks(-1);

            using (var dbContext = _dbContextFactory.Invoke())
            {
                // Each movement repeats its key in Id and in exactly one of ExpenseId, RevenueId
                // or ReceiptId, so a consumer can tell the source table from which of those is
                // set.
                response.AddRange(await dbContext.Expense
                    .Where(x => x.CommonholdId == commonholdId && x.ExpenseDate >= start && x.ExpenseDate <= end)
                    .Select(x => new CommonholdFinancialMovement
                    {
                        ExpenseId = x.Id,
                        Id = x.Id,
                        Value = x.Value,
                        Date = x.ExpenseDate,
                        Description = x.Description,
                        MovementChecked = x.MovementChecked,
                        DocumentNumber = x.DocumentNumber
                    }).ToListAsync().ConfigureAwait(false));

                response.AddRange(await dbContext.Revenue
                    .Where(x => x.CommonholdId == commonholdId && x.RevenueDate >= start && x.RevenueDate <= end)
                    .Select(x => new CommonholdFinancialMovement
                    {
                        RevenueId = x.Id,
                        Id = x.Id,
                        Value = x.Value,
                        Date = x.RevenueDate,
                        Description = x.Description,
                        MovementChecked = x.MovementChecked,
                        DocumentNumber = x.DocumentNumber
                    }).ToListAsync().ConfigureAwait(false));
            }

            using (var dbContext = _dbContextFactoryLegacy.Invoke())
            {
                // Receipts are loaded with ToListAsync first and projected in memory, because the
                // projection uses the ?. operator, which is not allowed in an expression tree.
                // Rows with a null Data fail the range test, so Data.Value always has a value
                // here. A null Valor becomes 0, and receipts carry no description or checked
                // state.
                response.AddRange((await dbContext.TRecibo
                    .Where(x => x.CodCondominio == commonholdId && x.Data >= start && x.Data <= end)
                    .ToListAsync().ConfigureAwait(false))
                    .Select(x => new CommonholdFinancialMovement
                    {
                        ReceiptId = x.CodRecibo,
                        Id = x.CodRecibo,
                        Value = x.Valor ?? 0,
                        Date = x.Data.Value,
                        DocumentNumber = x.NRecibo?.ToString(),
                        PaymentMethod = x.TipoDoc
                    }));
            }
            return response;
        }

        /// <summary>
        /// Marks or unmarks an expense or revenue as checked, stamping the current user and UTC
        /// time in both cases. Any user may check, but unchecking needs User.IsAdmin. Otherwise an
        /// exception is thrown, logged once here and again by the catch below before it is
        /// rethrown.
        /// </summary>
        public async Task<bool> SetCheckedUncheckFinancialMovementAsync(int id, FinancialMovementTypeEnum financialMovementType, bool check)
        {
            try
            {
                if (!check && !User.IsAdmin)
                {
                    var errMessage = "Forbidden, only administrators can perform this action!";
                    _logger.Error(errMessage + "\nRestricted access has been violated by invoking method!");
                    throw new Exception(errMessage);
                }

                using (var dbContext = _dbContextFactory.Invoke())
                {
                    var response = false;
                    // At most one branch matches; any other movement type leaves response false
                    // without saving. SingleOrDefault yields null for an unknown id, so the next
                    // line throws, and the catch logs and rethrows it. response is true only if
                    // SaveChanges wrote at least one row.
                    if (financialMovementType.Equals(FinancialMovementTypeEnum.Expense))
                    {
                        var entity = dbContext.Expense.SingleOrDefault(x => x.Id.Equals(id));
                        entity.MovementChecked = check;
                        entity.MovementCheckedAt = DateTime.UtcNow;
                        entity.MovementCheckedBy = User.Id;
                        response = await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                    }

                    if (financialMovementType.Equals(FinancialMovementTypeEnum.Revenue))
                    {
                        var entity = dbContext.Revenue.SingleOrDefault(x => x.Id.Equals(id));
                        entity.MovementChecked = check;
                        entity.MovementCheckedAt = DateTime.UtcNow;
                        entity.MovementCheckedBy = User.Id;
                        response = await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                    }

                    return response;

                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, string.Format("Ocorreu um erro ao conferir/desconferir o movimento financeiro {0}", id));
                throw;
            }

        }

        /// <summary>
        /// ToList runs inside the using block so the rows are read before the context is disposed;
        /// the query runs synchronously despite the async signature.
        /// </summary>
        public async Task<IEnumerable<TLinhasRecibo>> GetReceiptLinesAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactoryLegacy.Invoke())
                {
                    return dbContext.TLinhasRecibo.Where(x => x.CodRecibo == id).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, string.Format("Ocorreu um erro ao consultar as linhas do recibo {0}", id));
                throw;
            }
        }

        /// <summary>
        /// Returns null when no receipt has this id.
        /// </summary>
        public async Task<TRecibo> GetReceiptAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactoryLegacy.Invoke())
                {
                    return dbContext.TRecibo.Where(x => x.CodRecibo == id).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, string.Format("Ocorreu um erro ao consultar o recibo {0}", id));
                throw;
            }
        }

        /// <summary>
        /// Projects only the id and name. The result is null if no payer matches, and
        /// SingleOrDefault throws if more than one does.
        /// </summary>
        public async Task<PayerInfo> GetPayerAsync(int payerId)
        {
            try
            {
                using (var dbContext = _dbContextFactoryLegacy.Invoke())
                {
                    return dbContext.TPagador.Where(pa => pa.CodPagador == payerId).Select(pa => new PayerInfo() { Id = pa.CodPagador, Name = pa.Nome }).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, string.Format("Ocorreu um erro a informação do pagador {0}", payerId));
                throw;
            }
        }

        /// <summary>
        /// Builds the receipt view model. An unknown receipt yields a model holding only its id;
        /// otherwise its commonhold, payer, lines and payment method are filled in.
        /// </summary>
        public async Task<ReceiptVM> GetReceiptVMAsync(int receiptId)
        {
            // Id is set up front so the caller gets a model even when the receipt is missing.
            var vm = new ReceiptVM
            {
                Id = receiptId,
            };

            var receipt = await GetReceiptAsync(receiptId).ConfigureAwait(false);
            if (receipt != null)
            {
                vm.CommonholdId = receipt.CodCondominio;
                // A receipt without a payer gets holder id 0, which is still passed to
                // GetPayerAsync below; if no payer has id 0, the name stays null.
                vm.CommonholdHolderId = receipt.CodPagador ?? 0;
                vm.NReceipt = receipt.NRecibo;
                vm.IssueDate = receipt.Data;
                vm.PaymentMethodShortName = receipt.TipoDoc;
                // Lines come from a ReceiptService built here over the legacy factory, which takes
                // the id as a string, rather than from this class's GetReceiptLinesAsync.
                vm.ReceiptLines = await new ReceiptService(_dbContextFactoryLegacy).GetReceiptLinesAsync(receiptId.ToString()).ConfigureAwait(false);

                using (var dbContext = _dbContextFactoryLegacy.Invoke())
                {
                    // The commonhold's name, or null if none matches, is read in its own
                    // short-lived context.
                    vm.Commonhold = dbContext.TCondominio.Where(x => x.CodCondominio == receipt.CodCondominio).Select(x => x.Nome).FirstOrDefault();
                }

                var paymentList = await GetPaymentMethodEntitiesAsync().ConfigureAwait(false);
                // All payment methods are fetched and matched in memory on the receipt's short
                // name; no match leaves PaymentMethod null.
                vm.PaymentMethod = paymentList.Where(x => x.ShortName == vm.PaymentMethodShortName).Select(x => x.Name).FirstOrDefault();

                vm.CommonholdHolderName = (await GetPayerAsync(vm.CommonholdHolderId).ConfigureAwait(false))?.Name;
            }
            return vm;
        }
    }
}

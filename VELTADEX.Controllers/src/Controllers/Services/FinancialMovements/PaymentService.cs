/*
 * Provides data access for payment records and the payment method list. Each method opens its own
 * context from the injected factory, runs one query or change, and disposes the context when its
 * using block ends. Deletes and writes return whether the save affected at least one row. Inserts
 * and updates stamp audit fields with the local clock and User.Id from Authority. Every method
 * logs the exception message and rethrows it to the caller.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.DAL;
using static VELTADEX.DAL.Authority;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.UTL.Interfaces;
using VELTADEX.Controllers.Interfaces.FinancialMovements;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    public class PaymentService : IPaymentService
    {
        /// <summary>
        /// Called once per operation, so no tracked entities or pending changes carry over between
        /// calls.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;
        /// <summary>
        /// Static, so all instances share one logger tagged with this class's type.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(PaymentService));

        public PaymentService(Func<IGCICoreContext> dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        public async Task<bool> DeletePaymentAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var paymentEntity = dbContext.Payment.Where(x => x.Id == id).FirstOrDefault();
                    dbContext.Payment.Remove(paymentEntity);
                    // SaveChangesAsync returns the number of entries written; greater than zero
                    // means the row was removed.
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                // A bare throw keeps the original stack trace; the log records only the message.
                throw;
            }
        }

        public async Task<bool> DeletePaymentsByExpenseIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var paymentEntities = dbContext.Payment.Where(x => x.ExpenseId == id);
                    // ToList loads the matches so they are tracked before removal. For an expense
                    // with three payments the save returns 3, giving true; with none it returns 0,
                    // giving false.
                    dbContext.Payment.RemoveRange(paymentEntities.ToList());
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }

        public async Task<bool> DeletePaymentsByRevenueIdAsync(int id)
        {
            try
            {
                // Both handlers log, so a failure here writes the same message twice before
                // reaching the caller.
                try
                {
                    using (var dbContext = _dbContextFactory())
                    {
                        var paymentEntities = dbContext.Payment.Where(x => x.RevenueId == id);
                        dbContext.Payment.RemoveRange(paymentEntities.ToList());
                        return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                    }
                }
                catch (Exception e)
                {
                    log.Error(e.Message);
                    throw;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw;
            }
        }

        public async Task<PaymentEntity> GetPaymentByIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Returns null when no payment has this id. The entity comes from a context
                    // that is disposed when this block exits.
                    return dbContext.Payment.Where(x => x.Id == id).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }

        public async Task<List<PaymentMethodEntity>> GetPaymentMethodEntitiesAsync()
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Loads every payment method into memory, with no filtering or ordering.
                    return dbContext.PaymentMethod.ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }

        public async Task<List<PaymentEntity>> GetPaymentsByExpenseIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    return dbContext.Payment.Where(x => x.ExpenseId == id).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }

        public async Task<List<PaymentEntity>> GetPaymentsByRevenueIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    return dbContext.Payment.Where(x => x.RevenueId == id).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }

        public async Task<bool> InsertPaymentAsync(PaymentEntity payment)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Audit values are always set here, replacing any CreatedAt or CreatedBy the
                    // caller supplied; DateTime.Now is local time, not UTC.
                    payment.CreatedAt = DateTime.Now;
                    payment.CreatedBy = User.Id;
                    dbContext.Payment.Add(payment);
                    // Returns true once the new row is saved.
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }

        public async Task<bool> UpdatePaymentAsync(PaymentEntity payment)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Loads the stored row and copies selected fields onto it. ExpenseId,
                    // RevenueId and the created fields keep their stored values, whatever the
                    // incoming entity holds.
                    var paymentAux = dbContext.Payment.Where(x => x.Id == payment.Id).FirstOrDefault();
                    paymentAux.MethodId = payment.MethodId;
                    // Modification audit fields come from the clock and the current user, never
                    // from the incoming payment.
                    paymentAux.ModifiedAt = DateTime.Now;
                    paymentAux.ModifiedBy = User.Id;
                    paymentAux.PaymentDate = payment.PaymentDate;
                    paymentAux.ServiceNumber = payment.ServiceNumber;
                    paymentAux.Value = payment.Value;
                    // The tracked changes are written in one save; true means at least one entry
                    // was updated.
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                throw;
            }
        }
    }
}

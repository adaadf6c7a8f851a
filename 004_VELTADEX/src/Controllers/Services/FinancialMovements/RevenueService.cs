using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.DTO.Common;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Entities.Suppliers;
using VELTADEX.UTL.Interfaces;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    /// <summary>
    /// Revenue data access for the back office; every method opens its own context from the factory
    /// and disposes it before returning, so no tracked entity outlives a call.
    /// </summary>
    public class RevenueService : IRevenueService
    {
        private readonly Func<IGCICoreContext> _dbContextFactory;

        public RevenueService(Func<IGCICoreContext> dbContextFactory) =>
            _dbContextFactory = dbContextFactory;

        public async Task<bool> DeleteRevenueAsync(int id)
        {
            try
            {
                using (var dbContext=_dbContextFactory())
                {
                    // When no revenue has this id, revenue is null and is still passed to
                    // MarkAsDeleted.
                    var revenue = await dbContext.Revenue.SingleOrDefaultAsync(e => e.Id == id).ConfigureAwait(false);
                    dbContext.MarkAsDeleted(revenue);
                    // True only when at least one row was written; any exception is logged and
                    // rethrown to the caller.
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Ocorreu um erro ao tentar elminar a receita {id}\n{ex.ToString()}");
                throw;
            }
        }

        /// <summary>
        /// Returns one list entry per matching payment, so a revenue with three payments in range
        /// appears three times and a revenue with none in range does not appear at all.
        /// </summary>
        public async Task<RevenueListEntity> GetCommonHoldRevenuesAsync(RevenueListFilter filter)
        {
            #region query filter expressions
            //expression for status
             
            var necessarioreceber = Int32.Parse(EnumStatus.Code(EnumStatus.StatusCode.PEND_ORCR).ValueString);
            var orcamcarregado = Int32.Parse(EnumStatus.Code(EnumStatus.StatusCode.EMI_ORCR).ValueString);
            var propostagerada = Int32.Parse(EnumStatus.Code(EnumStatus.StatusCode.ARQ_ORCR).ValueString);
            Console.WriteLine("Vl 1-"+necessarioreceber);
            Console.WriteLine("Vl 2-" + orcamcarregado);
            Console.WriteLine("Vl 3-" + propostagerada);

            bool FilterByStatus = !string.IsNullOrEmpty(filter.Status);
            int status = 0;
            if (FilterByStatus)
            {
                // Status is expected as "text|number"; only the part after the first '|' is used.
                // Without a '|' the index throws; a non-numeric part leaves status at 0, which
                // still filters by 0.
                int.TryParse(filter.Status.Split('|')[1], out status);
            }

            Expression<Func<RevenueEntity, bool>> filterByStatus =
                e => e.Status == status;

            //expression for CommonholdId
            decimal parsedCommonholdId;
            bool canParseId =
                decimal.TryParse(filter.Common_Hold_Id, out parsedCommonholdId);
            // The id must parse as a decimal to enable the filter, but the comparison below is on
            // the raw string, so "07" and "7" do not match each other.
            bool FilterByCommonholdId = !string.IsNullOrEmpty(filter.Common_Hold_Id)
                &&
                canParseId;

            Expression<Func<RevenueEntity, bool>> filterByCommonholdId =
                e => e.CommonholdId == filter.Common_Hold_Id;

            //expression for dates
            bool bothDates = (filter.PaymentDateFrom.HasValue
                             &&
                             filter.PaymentDateTo.HasValue);

            // True when only the start date is given; used below to pick between the from-only and
            // to-only expressions.
            bool firstDate = (filter.PaymentDateFrom.HasValue
                              &&
                              !filter.PaymentDateTo.HasValue);

            bool anyDate = (filter.PaymentDateFrom.HasValue
                            ||
                            filter.PaymentDateTo.HasValue);


            Expression<Func<PaymentEntity, bool>> filterByDates =
                e => e.PaymentDate >= filter.PaymentDateFrom
                &&
                e.PaymentDate <= filter.PaymentDateTo;


            Expression<Func<PaymentEntity, bool>> filterByDateFrom =
                e => e.PaymentDate >= filter.PaymentDateFrom;


            Expression<Func<PaymentEntity, bool>> filterByDateTo =
                e => e.PaymentDate <= filter.PaymentDateTo;


            #endregion query filter expressions

            #region query
            using (var dbContext = _dbContextFactory())
            {
                // Status and condominium filters run in the database; the date filter is applied
                // afterwards in memory, because payments are loaded through Include.
                var revenues = await
                dbContext.Revenue.Include(re => re.Supplier)
                    .Include(re => re.Payments)
                                  .Where(!FilterByStatus ? (e => true) : filterByStatus)
                                  .Where(!FilterByCommonholdId ? (e => true) : filterByCommonholdId)
                                  .ToListAsync()
                                  .ConfigureAwait(false);

                // No date means every payment; one date selects the matching open-ended
                // expression; both dates select the closed range. Compiled because it runs over
                // the loaded collections, not in SQL.
                var paymentFilter = (!anyDate ? (e => true) :
                                     !bothDates ? firstDate ? filterByDateFrom : filterByDateTo
                                     : filterByDates).Compile();

                var result = new List<RevenueListEntryEntity>();
                foreach (var revenue in revenues)

                {
                    foreach (var payment in revenue.Payments.Where(paymentFilter))
                    {
                        result.Add(new RevenueListEntryEntity()
                        {
                            Id = revenue.Id,
                            CommonholdId = revenue.CommonholdId,
                            RevenueNumber = revenue.RevenueNumber,
                            Description = revenue.Description,
                            TotalAmount = revenue.TotalAmount,
                            Supplier = revenue.Supplier,
                            Payment = payment
                        });
                    }
                }
                return new RevenueListEntity(result);
            }
            #endregion query
        }

        public async Task<RevenueCRUDEntity> GetRevenueByIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Inner join, so a revenue whose supplier row is missing yields null here, as
                    // does an unknown id.
                    var data = await (from re in dbContext.Revenue
                                      join su in dbContext.Supplier on re.SupplierId equals su.Id
                                      where re.Id == id
                                      select new RevenueCRUDEntity()
                                      {
                                          Revenue = re,
                                          Supplier =
                                          new SupplierComboBoxEntity()
                                          {
                                              Id = su.Id,
                                              Name = su.Name
                                          }
                                      }).SingleOrDefaultAsync().ConfigureAwait(false);
                    // data is null when no row matched, so this line throws for an unknown id.
                    RevenueEntity revenue = data.Revenue;
                    revenue.Rubric = await dbContext.Rubric
                                        .Where(x => x.Id == data.Revenue.RubricId)
                                        .SingleOrDefaultAsync().ConfigureAwait(false);

                    // Payments are selected by ExpenseId compared with the revenue id.
                    data.Payments = await dbContext.Payment
                        .Where(x => x.ExpenseId == (int?)id)
                        .ToListAsync().ConfigureAwait(false);
                    return data;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(
                    $"Ocorreu um erro ao consultar a receita {id}\n{ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Next number is the highest existing RevenueNumber plus one, across all revenues; the id
        /// argument is not used. Example: existing "3", "12" and "7" give "13"; no numbers yet
        /// gives "1".
        /// </summary>
        private async Task<string> GetNewRevenueNumber(string id)
        {
            try
            {
                List<string> list;
                using (var dbContext = _dbContextFactory())
                {
                    list = await dbContext.Revenue.Where(ex => ex.RevenueNumber != null)
                        .Select(ex => ex.RevenueNumber)
                        .ToListAsync().ConfigureAwait(false);
                }
                int revenueNumber = 0;
                if (list.Count() != 0)
                    revenueNumber = list.Select(new Func<string, int>(int.Parse)).ToList()
                                        .Max();
                return (++revenueNumber).ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<(bool Success, int Id)> InsertRevenueAsync(
            RevenueEntity revenue)
        {
            try
            {
                // The number is read in a separate context before saving, so two inserts running
                // together can both obtain the same number.
                string str = await GetNewRevenueNumber(revenue.CommonholdId)
                    .ConfigureAwait(false);
                revenue.RevenueNumber = str;
                using (var dbContext = _dbContextFactory())
                {
                    dbContext.Revenue.Add(revenue);
                    await ((IDbContext)dbContext).SaveChangesAsync().ConfigureAwait(false);
                    // revenue.Id holds the generated key once SaveChanges has run.
                    return (true, revenue.Id);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
        }

        public async Task<bool> UpdateRevenueAsync(RevenueEntity revenue)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    RevenueEntity revenueEntity = dbContext.Revenue.FirstOrDefault(
                        e => e.Id == revenue.Id);

                    if (revenueEntity != null)
                    {
                        // Audit fields are written on the incoming object so SetValues copies them
                        // along with the other values.
                        revenue.ModifiedAt = new DateTime?(DateTime.Now);
                        revenue.ModifiedBy = new int?(Authority.User.Id);
                            // SetValues overwrites every scalar property of the tracked row with
                            // the incoming values, including ones the caller left at their
                            // defaults.
                            dbContext.Entry(revenueEntity).CurrentValues.SetValues(
                            (object)revenue);
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                    }
                        
                }
                // Reached only when no revenue with that id exists.
                return false;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Ocorreu um erro ao tentar atualizar a receita: {revenue.Id}");
                throw;
            }
        }

        private static readonly ILogger _logger =
            Log.ForContext(typeof(RevenueService));
    }
}

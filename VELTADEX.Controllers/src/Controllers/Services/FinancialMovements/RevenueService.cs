/*
 * Reads and writes revenue records through a context that the injected factory creates fresh for
 * each call, so no tracked state is kept between methods. The list query filters one commonhold's
 * revenues, loads them all, sorts them by numeric revenue number and then cuts out one page. The
 * single-record read loads the rubric and the payments in further queries on the same context.
 * Inserting first asks GetNewRevenueNumber, in its own context, for the next number and then
 * saves; updating copies the caller's values onto the stored row. Failures in the delete,
 * read-by-id, insert and update methods are logged through the shared static logger and rethrown.
 */
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Entities.Suppliers;
using VELTADEX.UTL.Interfaces;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    public class RevenueService : IRevenueService
    {
        /// <summary>
        /// Invoked once per operation; each context it returns is disposed by that method's using
        /// block.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;

        public RevenueService(Func<IGCICoreContext> dbContextFactory) =>
            _dbContextFactory = dbContextFactory;

        public async Task<bool> DeleteRevenueAsync(int id)
        {
            try
            {
                using (var dbContext=_dbContextFactory())
                {
                    // SingleOrDefaultAsync yields null when no row has this id and throws if more
                    // than one does.
                    var revenue = await dbContext.Revenue.SingleOrDefaultAsync(e => e.Id == id).ConfigureAwait(false);
                    dbContext.MarkAsDeleted(revenue);
                    // True only when the save wrote at least one row.
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Ocorreu um erro ao tentar elminar a receita {id}\n{ex.ToString()}");
                // A bare throw rethrows the same exception with its stack trace, after the full
                // exception text has been logged.
                throw;
            }
        }

        public async Task<RevenueListEntity> GetCommonHoldRevenuesAsync(RevenueListFilter filter)
        {
            var supplierId = filter.SupplierId;
            var minDate = filter.MinDate;
            var maxDate = filter.MaxDate;
            // True only for Settled, so any other state except All keeps only the unsettled
            // revenues.
            var settled = filter.LiquidationState == LiquidationStateEnum.Settled;

            using (var dbContext = _dbContextFactory())
            {
                // Both joins are left joins through DefaultIfEmpty, so revenues with no supplier
                // or rubric stay in the list with null names. Each filter is skipped when its
                // value is null, and the liquidation filter is skipped when the state is All;
                // otherwise Settled is compared with the flag computed above.
                var revenues = await (from re in dbContext.Revenue
                                      join su in dbContext.Supplier on re.SupplierId equals su.Id into suppliers
                                      from su in suppliers.DefaultIfEmpty()
                                      join ru in dbContext.Rubric on re.RubricId equals ru.Id into rubrics
                                      from ru in rubrics.DefaultIfEmpty()
                                      where re.CommonholdId == filter.CommonholdId
                                            && (supplierId == null || re.SupplierId == supplierId)
                                            && (minDate == null || re.RevenueDate >= minDate)
                                            && (maxDate == null || re.RevenueDate <= maxDate)
                                            && (filter.LiquidationState == LiquidationStateEnum.All || re.Settled == settled)
                                      select new RevenueListEntryEntity
                                      {
                                          Id = re.Id,
                                          CommonholdId = re.CommonholdId,
                                          RevenueNumber = re.RevenueNumber,
                                          SupplierId = re.SupplierId,
                                          SupplierName = su.Name,
                                          DocumentNumber = re.DocumentNumber,
                                          RubricName = ru.Name,
                                          RevenueDate = re.RevenueDate,
                                          DueDate = re.DueDate,
                                          Value = re.Value,
                                          Settled = re.Settled
                                      }).ToListAsync().ConfigureAwait(false);

                // Numbers are strings; they are sorted as numbers before the page is cut.
                revenues.Sort((x, y) => int.Parse(x.RevenueNumber).CompareTo(int.Parse(y.RevenueNumber)));
                // Count and total come from the whole filtered list, not the page, and a null
                // Value adds 0. Page is 1-based: Page 3 with PageSize 20 skips 40 rows and takes
                // up to 20.
                return new RevenueListEntity
                {
                    Page = filter.Page,
                    PageSize = filter.PageSize,
                    TotalCount = revenues.Count,
                    TotalValue = revenues.Sum(x => x.Value ?? 0m),
                    Revenues = revenues.Skip((filter.Page - 1) * filter.PageSize).Take(filter.PageSize).ToList()
                };
            }
        }

        public async Task<RevenueCRUDEntity> GetRevenueByIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // The supplier join is an inner join, so a revenue without a matching supplier
                    // gives null here, the same as a missing id.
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
                    if (data == null)
                    {
                        return null;
                    }
                    RevenueEntity revenue = data.Revenue;
                    // The rubric is loaded in a second query and set on the revenue entity; it
                    // stays null when no rubric matches RubricId.
                    revenue.Rubric = await dbContext.Rubric
                                        .Where(x => x.Id == data.Revenue.RubricId)
                                        .SingleOrDefaultAsync().ConfigureAwait(false);

                    // Payments are matched on their nullable RevenueId, so the id is cast to int?
                    // for the comparison.
                    data.Payments = await dbContext.Payment
                        .Where(x => x.RevenueId == (int?)id)
                        .ToListAsync().ConfigureAwait(false);
                    return data;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged here, not the stack trace.
                _logger.Error(
                    $"Ocorreu um erro ao consultar a receita {id}\n{ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Returns one more than the highest revenue number across all rows of the Revenue table,
        /// as a string. Example: stored "3", "12" and "7" give "13"; with none stored it returns
        /// "1".
        /// </summary>
        private async Task<string> GetNewRevenueNumber(string id)
        {
            List<string> list;
            using (var dbContext = _dbContextFactory())
            {
                list = await dbContext.Revenue.Where(ex => ex.RevenueNumber != null)
                    .Select(ex => ex.RevenueNumber)
                    .ToListAsync().ConfigureAwait(false);
            }
            int revenueNumber = 0;
            // Values are parsed as int so they compare numerically, since as strings "12" sorts
            // before "7"; a stored value that is not an integer makes int.Parse throw.
            if (list.Count() != 0)
                revenueNumber = list.Select(int.Parse).ToList()
                                    .Max();
            return (++revenueNumber).ToString();
        }

        public async Task<(bool result, int newId)> InsertRevenueAsync(
            RevenueEntity revenue)
        {
            try
            {
                // The number is fetched in a separate context before the insert context is opened.
                revenue.RevenueNumber = await GetNewRevenueNumber(revenue.CommonholdId)
                    .ConfigureAwait(false);
                using (var dbContext = _dbContextFactory())
                {
                    dbContext.Revenue.Add(revenue);
                    await dbContext.SaveChangesAsync().ConfigureAwait(false);
                    // After SaveChangesAsync, the key generated by the database has been written
                    // back to revenue.Id.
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
                    // Loads the stored row synchronously; the incoming object itself is never
                    // attached to the context.
                    RevenueEntity revenueEntity = dbContext.Revenue.FirstOrDefault(
                        e => e.Id == revenue.Id);

                    if (revenueEntity != null)
                    {
                        // The audit fields are set on the incoming object before SetValues, so
                        // they are copied onto the stored row along with the other values.
                        revenue.ModifiedAt = DateTime.Now;
                        revenue.ModifiedBy = Authority.User.Id;
                            // SetValues copies each property whose name matches from revenue onto
                            // the tracked entity, and only the values that changed are marked as
                            // modified.
                            dbContext.Entry(revenueEntity).CurrentValues.SetValues(
                            revenue);
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                    }
                        
                }
                // Reached only when no stored row has revenue.Id.
                return false;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Ocorreu um erro ao tentar atualizar a receita: {revenue.Id}");
                throw;
            }
        }

        /// <summary>
        /// One logger shared by all instances, tagged with this class as its source context.
        /// </summary>
        private static readonly ILogger _logger =
            Log.ForContext(typeof(RevenueService));
    }
}

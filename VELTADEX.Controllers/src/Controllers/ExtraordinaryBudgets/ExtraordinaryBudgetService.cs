/*
 * Reads, deletes, updates and inserts extraordinary budgets and their per-unit distribution lines
 * through Entity Framework. Every method opens its own context from the injected factory and
 * disposes it before returning. The two holder queries share one private base query that joins
 * distribution lines to units, projects them into flat rows carrying landlord and tenant, and
 * narrows them by the search filter. Failures are logged and rethrown, except in delete, which
 * logs and returns false. Insert normalises the start date, drops non-positive lines and spreads
 * each remaining line over monthly instalments before saving the whole graph.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.DAL;
using VELTADEX.Entities.Budgets;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Controllers.ExtraordinaryBudgets
{
    /// <summary>
    /// Flat row built by the base query, one per distribution line that matched a unit: LandlordId
    /// and TenantId come from the unit, Value and Date from the line, and Description and
    /// CommonholdId from the parent budget.
    /// </summary>
    public class ExtraordinaryBudgetQuery
    {
        public int ExtraordinaryBudgetId { get; set; }
        public string CommonholdId { get; set; }
        public string UnitId { get; set; }
        public decimal Value { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public int LandlordId { get; set; }
        public int TenantId { get; set; }
    }

    public class ExtraordinaryBudgetService
    {
        /// <summary>
        /// Called once per public method, so contexts and their tracked entities are never shared
        /// between calls.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;
        private static readonly Serilog.ILogger _logger = Log.ForContext(typeof(ExtraordinaryBudgetService));

        public ExtraordinaryBudgetService(Func<IGCICoreContext> dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        public async Task<IEnumerable<ExtraordinaryBudget>> GetCommonholdExtraordinaryBudgetsAsync(SearchFilter filter)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var result = dbContext.ExtraordinaryBudgets
                        .AsNoTracking()
                        .AsQueryable();

                    // A null filter or a blank CommonholdId returns every budget in the table.
                    if (!string.IsNullOrWhiteSpace(filter?.CommonholdId))
                    {
                        result = result.Where(x => x.CommonholdId == filter.CommonholdId);
                    }

                    return await result.ToListAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// True when at least one distribution line survives the join and the filters of the base
        /// query.
        /// </summary>
        public async Task<bool> HasHolderExtraordinaryBudgetsAsync(SearchFilter filter)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var result = GetBaseQuery(dbContext, filter);
                    return await result.AnyAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        public async Task<IEnumerable<ExtraordinaryBudgetQuery>> GetHolderExtraordinaryBudgetAsync(SearchFilter filter)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var result = GetBaseQuery(dbContext, filter);
                    // A later OrderBy replaces the base query's ordering, so rows keep the same
                    // grouping but each holder's lines come newest date first.
                    return await result
                        .OrderBy(x => x.CommonholdId)
                        .ThenBy(x => x.LandlordId)
                        .ThenBy(x => x.TenantId)
                        .ThenByDescending(x => x.Date)
                        .ToListAsync()
                        .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        private IQueryable<ExtraordinaryBudgetQuery> GetBaseQuery(IGCICoreContext dbContext, SearchFilter filter)
        {
            // The join below is an inner join: a line whose unit has no row with the same
            // commonhold and unit id produces no row at all.
            var distributions = dbContext.ExtraordinaryBudgetDistributions.Include(x => x.ExtraordinaryBudget);
            // Both anonymous keys must have the same property names and types, which is why the
            // unit's Id is renamed to UnitId.
            var query = distributions
                .Join(dbContext.Units, x => new { x.ExtraordinaryBudget.CommonholdId, x.UnitId }, y => new { y.CommonholdId, UnitId = y.Id }, (x, y) => new ExtraordinaryBudgetQuery
                {
                    ExtraordinaryBudgetId = x.ExtraordinaryBudgetId,
                    CommonholdId = x.ExtraordinaryBudget.CommonholdId,
                    UnitId = x.UnitId,
                    LandlordId = y.LandlordId,
                    TenantId = y.TenantId,
                    Value = x.Value,
                    Description = x.ExtraordinaryBudget.Description,
                    Date = x.Date
                })
                .AsNoTracking()
                .OrderBy(x => x.CommonholdId)
                .ThenBy(x => x.LandlordId)
                .ThenBy(x => x.TenantId)
                .ThenBy(x => x.Date)
                .AsQueryable();
            if (!string.IsNullOrWhiteSpace(filter?.CommonholdId))
            {
                query = query.Where(x => x.CommonholdId == filter.CommonholdId);
            }
            // A null filter makes this lifted comparison false, and a HolderId of zero or less
            // applies no holder filter.
            if (filter?.HolderId > 0)
            {
                // The holder may appear as either landlord or tenant. With HolderId 7, a line on a
                // unit whose landlord is 7 and tenant 9 is kept, and a unit where 7 is both still
                // yields one row per line.
                query = query.Where(x => x.LandlordId == filter.HolderId || x.TenantId == filter.HolderId);
            }
            return query;
        }

        /// <summary>
        /// Returns the budget with its Details, or null when no budget has this id. Because the
        /// query is untracked, edits to the result are not saved by this context.
        /// </summary>
        public async Task<ExtraordinaryBudget> GetCommonholdExtraordinaryBudgetAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var result = dbContext.ExtraordinaryBudgets
                        .Include(x => x.Details)
                        .AsNoTracking()
                        .Where(x => x.Id == id);

                    return await result.FirstOrDefaultAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        public async Task<bool> DeleteCommonholdExtraordinaryBudgetAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var result = dbContext.ExtraordinaryBudgets
                        .Include(x => x.Details)
                        .Where(x => x.Id == id);
                    // The record and its Details are loaded tracked so that Remove and SaveChanges
                    // act on them in this context.
                    var record = await result.FirstOrDefaultAsync().ConfigureAwait(false);
                    if (record != null)
                    {
                        dbContext.ExtraordinaryBudgets.Remove(record);
                        await dbContext.SaveChangesAsync().ConfigureAwait(false);
                    }
                    // True both after a delete and when no budget has the id; false only after a
                    // logged exception.
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the description, total and instalment values edited on an existing budget.
        /// </summary>
        public async Task<bool> UpdateExtraordinaryBudgetAsync(ExtraordinaryBudget model)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Details are loaded tracked so that the value edits below are saved.
                    var record = await dbContext.ExtraordinaryBudgets.Include(x => x.Details).FirstOrDefaultAsync(x => x.Id == model.Id).ConfigureAwait(false);
                    // Returns false without saving when the model's id matches no stored budget.
                    if (record == null)
                        return false;

                    record.Description = model.Description;
                    record.Value = model.Value;
                    record.ModifiedBy = VELTADEX.DAL.Authority.User.Id;
                    record.ModifiedAt = DateTime.Now;
                    // Stored lines are matched to model lines by Id. A stored line with no match
                    // keeps its value, and a model line with no stored match is ignored, so no
                    // lines are added or removed.
                    foreach (var detail in record.Details)
                        detail.Value = model.Details.FirstOrDefault(x => x.Id == detail.Id)?.Value ?? detail.Value;

                    // Reports whether SaveChanges counted any written entries.
                    return await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Whenever the method returns, the success flag is true; errors are rethrown. The id is
        /// read from the model after saving.
        /// </summary>
        public async Task<(bool success, int id)> InsertExtraordinaryBudgetAsync(ExtraordinaryBudget model)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Prefill audit fields
                    model.CreatedBy = VELTADEX.DAL.Authority.User.Id;
                    model.CreatedAt = DateTime.Now;
                    // All instalment dates are computed from this normalised date, and the budget
                    // stores it as its StartDate.
                    var baseDate = model.StartDate.ToMonthStart();
                    model.StartDate = baseDate;

                    // Lines with a zero or negative value are removed before any dating or
                    // splitting.
                    model.Details = model.Details.Where(x => x.Value > 0).ToList();
                    // Every line is dated at the start month; with 0 or 1 instalments the details
                    // are then saved as given, one line per unit.
                    foreach (var distribution in model.Details)
                        distribution.Date = baseDate;
                    // Worked example: Installments 3, start March, a line of 90 for unit A becomes
                    // three lines of 30 dated March, April and May.
                    if (model.Installments > 1)
                    {
                        var newDistributions = new List<ExtraordinaryBudgetDistribution>();
                        foreach (var distribution in model.Details)
                        {
                            // The original line becomes the first instalment, dated at the start
                            // month, and is divided in place before the copies are made so each
                            // copy takes the already divided value.
                            // Decimal division does not round to cents, so 100 over 3 instalments
                            // stores 33.333… on each of the three months and the rounded sum may
                            // differ from the original by a fraction.
                            distribution.Value = distribution.Value / model.Installments;
                            // Loop starts at 1 because the original line already covers month
                            // zero; copies take months one to Installments minus one.
                            for (int i = 1; i < model.Installments; i++)
                            {
                                newDistributions.Add(new ExtraordinaryBudgetDistribution
                                {
                                    Date = baseDate.AddMonths(i),
                                    ExtraordinaryBudget = distribution.ExtraordinaryBudget,
                                    ExtraordinaryBudgetId = distribution.ExtraordinaryBudgetId,
                                    UnitId = distribution.UnitId,
                                    Value = distribution.Value,
                                    ZoneId = distribution.ZoneId,
                                });
                            }
                        }
                        // Originals are appended after their copies and the list is sorted by unit
                        // then date, so each unit's instalments sit together in month order.
                        newDistributions.AddRange(model.Details);
                        model.Details = newDistributions.OrderBy(x => x.UnitId).ThenBy(x => x.Date).ToList();
                    }

                    // Adding the budget also adds its Details collection, so every instalment line
                    // is inserted in the same SaveChanges.
                    dbContext.ExtraordinaryBudgets.Add(model);
                    await dbContext.SaveChangesAsync().ConfigureAwait(false);
                    return (true, model.Id);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
    }
}

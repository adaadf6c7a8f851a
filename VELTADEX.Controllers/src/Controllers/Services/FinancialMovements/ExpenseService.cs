/*
 * Reads and writes expense records, lists them with supplier and rubric names and attaches each
 * listed expense's payments. Every public method opens its own database context from the injected
 * factory and disposes it before returning, so no tracked state is shared between calls. Listings
 * pass through ListExpenses, which builds the query, and are then sorted by numeric expense
 * number. Errors are logged and rethrown. Inserts first ask GetNewExpenseNumber for the next
 * number in a separate context, then save the expense with it.
 */
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using static VELTADEX.DAL.Authority;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Suppliers;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    public class ExpenseService : IExpenseService
    {
        /// <summary>
        /// Called once per operation. Each context lives only inside one method's using block, so
        /// entities returned to callers are no longer tied to a live context.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;
        private static readonly ILogger _logger = Log.ForContext<ExpenseService>();


        public ExpenseService(Func<IGCICoreContext> dbContextFactory)
        {
            this._dbContextFactory = dbContextFactory;
        }

        public async Task<bool> DeleteExpenseAsync(int id)
        {
            try
            {
                using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
                {
                    // Yields null when no expense has this id.
                    var expense = await dbContext.Expense.SingleOrDefaultAsync(e => e.Id == id).ConfigureAwait(false);

                    dbContext.MarkAsDeleted(expense);
                    // True only when the save wrote at least one row.
                    var result = await dbContext.SaveChangesAsync().ConfigureAwait(false) > 0;

                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Ocorreu um erro ao tentar elminar a despesa {0}\n{1}", id, ex.ToString()));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public async Task<ExpensesListEntity> GetCommonHoldExpensesAsync(ExpenseListFilters filter)
        {
            try
            {
                using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
                {
                    var supplierId = filter.SupplierId;
                    var minDate = filter.MinDate;
                    var maxDate = filter.MaxDate;
                    // Computed outside the query so the database filter compares Settled against a
                    // plain boolean. The state All skips the Settled test entirely.
                    var settled = filter.LiquidationState == LiquidationStateEnum.Settled;
                    // The whole filtered set is loaded into memory before sorting and paging. The
                    // sort needs int.Parse, which cannot run inside the database query.
                    var all = await ListExpenses(dbContext, dbContext.Expense
                  .Where(ex =>
                              ex.CommonholdId == filter.CommonholdId
                              && (supplierId == null || ex.SupplierId == supplierId)
                              && (minDate == null || ex.ExpenseDate >= minDate)
                              && (maxDate == null || ex.ExpenseDate <= maxDate)
                              && (filter.LiquidationState == LiquidationStateEnum.All || ex.Settled == settled)))
                  .ToListAsync()
                  .ConfigureAwait(false);

                    // Sorting is numeric, not by string, so "9" comes before "10". Every listed
                    // ExpenseNumber must parse as an int, or the whole listing throws. The page
                    // asked for is cut from the sorted list.
                    all.Sort((x, y) => int.Parse(x.ExpenseNumber).CompareTo(int.Parse(y.ExpenseNumber)));
                    // Page is 1-based: Page 3 with PageSize 20 skips 40 entries and takes the next
                    // 20. Page 0 gives a negative skip, which LINQ treats as skipping none.
                    var q = all.Skip((filter.Page - 1) * filter.PageSize).Take(filter.PageSize).ToList();

                    // Payments are fetched only for the entries on the returned page, with one
                    // query per entry.
                    foreach (ExpenseListEntryEntity expense in q)
                    {
                        // The query first projects into an anonymous type, then builds
                        // PaymentEntity in memory after AsEnumerable. Entity Framework 6 cannot
                        // construct a mapped entity type inside a LINQ to Entities projection.
                        IEnumerable<PaymentEntity> payments = dbContext.Payment
                            .Where(pa => pa.ExpenseId == expense.Id)
                            .Select(pa => new
                            {
                                pa.Id,
                                pa.MethodId,
                                pa.ExpenseId,
                                pa.CreatedAt,
                                pa.CreatedBy,
                                pa.DocumentId,
                                pa.ModifiedAt,
                                pa.ModifiedBy,
                                pa.PaymentDate,
                                pa.RevenueId,
                                pa.ServiceNumber,
                                pa.Value
                            }).AsEnumerable().Select(pa => new PaymentEntity
                            {
                                Id = pa.Id,
                                MethodId = pa.MethodId,
                                ExpenseId = pa.ExpenseId,
                                CreatedAt = pa.CreatedAt,
                                CreatedBy = pa.CreatedBy,
                                DocumentId = pa.DocumentId,
                                ModifiedAt = pa.ModifiedAt,
                                ModifiedBy = pa.ModifiedBy,
                                PaymentDate = pa.PaymentDate,
                                RevenueId = pa.RevenueId,
                                ServiceNumber = pa.ServiceNumber,
                                Value = pa.Value
                            })
                            .ToList();

                        expense.Payments = payments;
                    }

                    // TotalCount and ExpensesTotalValue cover every matching expense, not just the
                    // page. An expense with a null Value adds 0, so values 10, null and 5 total
                    // 15.
                    ExpensesListEntity result = new ExpensesListEntity
                    {
                        Page = filter.Page,
                        PageSize = filter.PageSize,
                        TotalCount = all.Count,
                        ExpensesTotalValue = all.Sum(x => x.Value ?? 0m),
                        Expenses = q
                    };
                  
                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Ocorreu um erro ao consultar as despesas do condomínio. {0}", ex);
                throw;
            };
        }

        public async Task<ExpenseCRUDEntity> GetExpenseByIdAsync(int id)
        {
            try
            {
                using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
                {
                    // This is an inner join, so an expense whose SupplierId matches no supplier
                    // yields null here, the same as a missing id.
                    var data = await dbContext.Expense
                        .Join(dbContext.Supplier, ex => ex.SupplierId, su => su.Id, (ex, su) => new
                        {
                            ex,
                            su
                        })
                        .Where(hi => hi.ex.Id == id)
                        .Select(hi => new ExpenseCRUDEntity
                        {
                            Expense = hi.ex,
                            Supplier = new SupplierComboBoxEntity

                            {
                                Id = hi.su.Id,
                                Name = hi.su.Name
                            }
                        })
                        .SingleOrDefaultAsync().ConfigureAwait(false);

                    if (data == null)
                    {
                        return null;
                    }
                    ExpenseEntity expense = data.Expense;



                    // The rubric is loaded in a second query and set on the expense itself. It
                    // stays null when RubricId matches no row.
                    expense.Rubric = await dbContext.Rubric.SingleOrDefaultAsync(x => x.Id == data.Expense.RubricId).ConfigureAwait(false);

                    // Unlike the listings, these are the tracked Payment entities, loaded in full.
                    data.Payments = await dbContext.Payment.Where(x => x.ExpenseId == id).ToListAsync().ConfigureAwait(false);

                    return data;

                }
            }

            catch (Exception ex)
            {

                // Only the exception message is logged here, not the full exception text.
                _logger.Error(string.Format("Ocorreu um erro ao consultar a despesa {0}\n{1}", id, ex.Message));
                throw;
            }
        }

        public async Task<ExpensesReportEntity> GetExpensesToPrintAsync(FinantialMovementsSearchFilter filter)
        {
            try
            {
                using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
                {
                    var commonholdId = filter.CommonholdId;
                    var supplierId = filter.SupplierId;
                    var rubricId = filter.RubricId;
                    // Truncating the minimum to midnight includes expenses from earlier in that
                    // day.
                    var minDate = filter.MinDate?.Date;
                    var maxDate = filter.MaxDate?.ToDayEnd();
                    // A missing state means no settled filter. Settled is true only for the
                    // Settled state.
                    var liquidation = filter.LiquidationState ?? LiquidationStateEnum.All;
                    var settled = liquidation == LiquidationStateEnum.Settled;
                    // The process type is compared as an int, and the allocation test is skipped
                    // when the cast value is 0.
                    var allocation = (int)(filter.ProcessualType ?? ExpenseProcessualTypeEnum.All);
                    // An empty or null CommonholdId matches every commonhold. Each other filter
                    // field is ignored when null.
                    var list = await ListExpenses(dbContext, dbContext.Expense.Where(
                    ex =>
                              (string.IsNullOrEmpty(commonholdId) || ex.CommonholdId == commonholdId)
                              && (supplierId == null || ex.SupplierId == supplierId)
                              && (rubricId == null || ex.RubricId == rubricId)
                              && (minDate == null || ex.ExpenseDate >= minDate)
                              && (maxDate == null || ex.ExpenseDate <= maxDate)
                              && (liquidation == LiquidationStateEnum.All || ex.Settled == settled)
                              && (allocation == 0 || ex.PaymentAllocation == allocation)))
                    .ToListAsync().ConfigureAwait(false);

                    // Numeric sort as in the date-range listing, so every ExpenseNumber must parse
                    // as an int; by date when the filter asks for it.
                    list.Sort((x, y) => int.Parse(x.ExpenseNumber).CompareTo(int.Parse(y.ExpenseNumber)));
                    // OrderBy is a stable sort, so expenses on the same date keep the numeric
                    // order from the line above. Two expenses dated the same day with numbers 12
                    // and 4 come out as 4, then 12.
                    if (filter.OrderBy == ExpensePrintOrderByEnum.Date)
                        list = list.OrderBy(x => x.ExpenseDate).ToList();

                    // Unlike the paged listing, payments are attached to every expense in the
                    // report.
                    foreach (ExpenseListEntryEntity expense in list)
                    {
                        IEnumerable<PaymentEntity> payments = dbContext.Payment
                            .Where(pa => pa.ExpenseId == expense.Id)
                            .Select(pa => new
                            {
                                pa.Id,
                                pa.MethodId,
                                pa.ExpenseId,
                                pa.CreatedAt,
                                pa.CreatedBy,
                                pa.DocumentId,
                                pa.ModifiedAt,
                                pa.ModifiedBy,
                                pa.PaymentDate,
                                pa.RevenueId,
                                pa.ServiceNumber,
                                pa.Value
                            }).AsEnumerable().Select(pa => new PaymentEntity
                            {
                                Id = pa.Id,
                                MethodId = pa.MethodId,
                                ExpenseId = pa.ExpenseId,
                                CreatedAt = pa.CreatedAt,
                                CreatedBy = pa.CreatedBy,
                                DocumentId = pa.DocumentId,
                                ModifiedAt = pa.ModifiedAt,
                                ModifiedBy = pa.ModifiedBy,
                                PaymentDate = pa.PaymentDate,
                                RevenueId = pa.RevenueId,
                                ServiceNumber = pa.ServiceNumber,
                                Value = pa.Value
                            })
                            .ToList();

                        expense.Payments = payments;
                    }

                    // When the filter sets no rubric or supplier, the report carries 0 for that
                    // id. The names are copied from the filter as given.
                    ExpensesReportEntity result = new ExpensesReportEntity
                    {
                        CommonholdId = filter.CommonholdId,
                        CommonholdName = filter.CommonholdName,
                        RubricId = filter.RubricId ?? 0,
                        RubricName = filter.RubricName,
                        SupplierId = filter.SupplierId ?? 0,
                        SupplierName = filter.SupplierName,
                        TotalCount = list.Count,
                        ExpensesTotalValue = list.Sum(x => x.Value ?? 0m),
                        Expenses = list
                    };

                    return result;

                }
            }

            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            };

        }

        public async Task<(bool, int)> InsertExpenseAsync(ExpenseEntity expense)
        {
            try
            {
                // The number is worked out in its own context before the insert context opens. The
                // caller's value for ExpenseNumber is replaced.
                string newExpenseNumber = await GetNewExpenseNumber(expense.CommonholdId).ConfigureAwait(false);

                expense.ExpenseNumber = newExpenseNumber;

                using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
                {
                    dbContext.Expense.Add(expense);

                    _ = await dbContext.SaveChangesAsync().ConfigureAwait(false);

                    // The Id is read after saving, once the database has assigned it. The flag is
                    // true whenever no exception is thrown.
                    return (true, expense.Id);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }


        }

        public async Task<bool> UpdateExpenseAsync(ExpenseEntity expense)
        {
            try
            {
                using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
                {

                    // A synchronous lookup of the stored row. Only its values are overwritten, so
                    // the incoming object itself is never attached.
                    ExpenseEntity dbEntity = dbContext.Expense.FirstOrDefault(e => e.Id == expense.Id);

                    if (dbEntity != null)
                    {
                        // These are set on the incoming object before SetValues, so they are
                        // copied onto the stored row along with the caller's values.
                        expense.ModifiedAt = DateTime.Now;
                        // User comes from the static import of Authority.
                        expense.ModifiedBy = User.Id;

                        // SetValues copies every property of the incoming expense whose name
                        // matches one on the stored entity. Fields the caller left unset overwrite
                        // the stored values too.
                        dbContext.Entry(dbEntity).CurrentValues.SetValues(expense);

                        int result = await dbContext.SaveChangesAsync().ConfigureAwait(false);

                        return result > 0;
                    }
                    // False when no expense has this Id. An exception is never raised for that
                    // case.
                    return false;
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex, string.Format("Ocorreu um erro ao tentar atualizar a despesa{0}", expense.Id));
                throw;
            }
        }

        /// <summary>
        /// Returns the next expense number as text: the largest numeric ExpenseNumber stored, plus
        /// one. For stored numbers "3", "10" and "7" this returns "11"; with no numbered expenses
        /// it returns "1".
        /// </summary>
        /// <summary>
        /// The given expenses as list entries, with their supplier's and rubric's names.
        /// </summary>
        private static IQueryable<ExpenseListEntryEntity> ListExpenses(IGCICoreContext dbContext, IQueryable<ExpenseEntity> expenses)
        {
            // The result is still a query, so the caller's filters and ToListAsync run it as a
            // single database statement. Both joins are left joins: an expense with no matching
            // supplier or rubric is kept, with a null SupplierName or RubricName.
            return from expense in expenses
                   join su in dbContext.Supplier on expense.SupplierId equals su.Id into suppliers
                   from su in suppliers.DefaultIfEmpty()
                   join ru in dbContext.Rubric on expense.RubricId equals ru.Id into rubrics
                   from ru in rubrics.DefaultIfEmpty()
                   select new ExpenseListEntryEntity
                   {
                       Id = expense.Id,
                       CommonholdId = expense.CommonholdId,
                       ExpenseNumber = expense.ExpenseNumber,
                       SupplierId = expense.SupplierId,
                       SupplierName = su.Name,
                       DocumentNumber = expense.DocumentNumber,
                       RubricId = expense.RubricId,
                       RubricName = ru.Name,
                       Description = expense.Description,
                       ExpenseDate = expense.ExpenseDate,
                       DueDate = expense.DueDate,
                       Value = expense.Value,
                       Settled = expense.Settled
                   };
        }

        private async Task<string> GetNewExpenseNumber(string id)
        {
            using (IGCICoreContext dbContext = _dbContextFactory.Invoke())
            {

                // Numbers are read from every expense with a non-null ExpenseNumber. int.Parse
                // below throws if any of them is not an integer.
                List<string> allExpensesNumbers = await dbContext.Expense
                        .Where(ex => ex.ExpenseNumber != null)
                        .Select(ex => ex.ExpenseNumber).ToListAsync().ConfigureAwait(false);

                int maxExpenseNumber = 0;

                // Max on an empty list would throw, so the count check leaves the maximum at 0 and
                // the first number becomes 1.
                if (allExpensesNumbers.Count() != 0)
                {
                    maxExpenseNumber = allExpensesNumbers.Select(int.Parse).ToList().Max();
                }
                maxExpenseNumber++;
                return maxExpenseNumber.ToString();
            }

        }
    }
}

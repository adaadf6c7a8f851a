/*
 * Reads and writes Settlement records through an injected context, loading each one with its type,
 * commonhold, holder and detail lines. List builds a filtered query and Get fetches one settlement
 * by id. Both log any failure and rethrow it. Create, Update and Delete report success as a bool,
 * and they log and swallow failures instead of rethrowing. Validation failures are flattened into
 * one log line by joining every error message with semicolons.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Settlements;
using VELTADEX.UTL;
using Serilog;
using System.Transactions;

namespace VELTADEX.DAL.Repositories
{
    public class SettlementRepository : BaseRepository, IRepository<Settlement, FilterSettlement>
    {
        /// <summary>
        /// One static logger, tagged with this class, is shared by all instances.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(SettlementRepository));

        /// <summary>
        /// Set once in the constructor, and every method queries or saves through it.
        /// </summary>
        private IGCICoreContext _context;

        public SettlementRepository(IGCICoreContext dbContext)
        {
            _context = dbContext;
        }

        public ICollection<Settlement> List(FilterSettlement filter)
        {
            try
            {
                // Untracked read, so edits to the returned objects are not saved unless passed
                // back to Update. The base filter drops settlements with no details or whose
                // commonhold is Inactive.
                var query = _context.Settlements.AsNoTracking()
                    .Include(sel => sel.SettlementType)
                    .Include(sel => sel.Commonhold)
                    .Include(sel => sel.Holder)
                    .Include(sel => sel.Details)
                    .Where(sel => sel.Details.Count > 0 && sel.Commonhold.Status != Commonhold.CommonholdStatus.Inactive);

                // Each filter field is optional and the fields combine with AND. A null filter
                // returns every row that passes the base filter, while CommonholdId "A" plus a
                // Status keeps only rows matching both.
                if (filter != null && !string.IsNullOrWhiteSpace(filter.CommonholdId))
                    query = query.Where(sel => sel.CommonholdId == filter.CommonholdId);

                if (filter != null)
                    if (filter.HolderId.HasValue)
                        query = query.Where(sel => sel.HolderId == filter.HolderId);

                if (filter != null)
                    if (filter.Status.HasValue)
                        query = query.Where(sel => sel.Status == filter.Status);

                // The query runs here, inside the try, so database errors are logged and rethrown.
                return query.ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Settlement> Get(int id)
        {
            try
            {
                // Skips the details and Inactive checks that List applies, and yields null when no
                // id matches.
                return await _context.Settlements.AsNoTracking()
                    .Include(sel => sel.SettlementType)
                    .Include(sel => sel.Commonhold)
                    .Include(sel => sel.Holder)
                    .Include(sel => sel.Details)
                    .FirstOrDefaultAsync(sel => sel.Id == id);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<bool> Create(Settlement record)
        {
            // A positive Id counts as an existing row, so the method returns false without
            // touching the database.
            if (record.Id > 0)
                return false;

            try
            {
                _context.Settlements.Add(record);
                // Returns true only if at least one row was written.
                return await _context.SaveChangesAsync() > 0;
            }
            catch (DbEntityValidationException ex)
            {
                // Joins each entity's messages with ";" and then joins the entities the same way.
                // Errors "a","b" on one entity and "c" on another give "a;b;c".
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel =>
                    sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                    (prev, curr) => prev + ";" + curr), ex);

                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public async Task<bool> Update(Settlement record)
        {
            if (record.Id == 0)
                return false;

            try
            {
                // Loaded with tracking so that the values copied next are detected as changes.
                var entity = _context.Settlements.FirstOrDefault(sel => sel.Id == record.Id);

                if (entity != null)
                {
                    _context.Entry(entity).CurrentValues.SetValues(record);
                    // Hands the Details collection, its Id key and an Id > 0 predicate to the base
                    // helper.
                    UpdateChildCollection(_context, entity, record, sel => sel.Details, sel => sel.Id, sel => sel.Id > 0);
                }

                // If no row matched, nothing changes but the method still returns true.
                await _context.SaveChangesAsync();

                return true;
            }
            catch (DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel =>
                    sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                    (prev, curr) => prev + ";" + curr), ex);

                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public async Task<bool> Delete(int id)
        {
            // Zero or negative ids return false before any database work.
            if (id <= 0)
                return false;

            try
            {
                _context.Settlements.DeleteWhere(sel => sel.Id == id);
                return await _context.SaveChangesAsync() > 0;
            }
            catch (DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel =>
                    sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                    (prev, curr) => prev + ";" + curr), ex);

                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
    }
}

/*
 * Provides list, get, create, update and delete for Charge entities over an IGCICoreContext
 * supplied by the caller. Reads use AsNoTracking and eagerly load Status, Commonhold and Holder,
 * so the returned objects are not tracked by the context. Writes go through the same context and
 * SaveChangesAsync; they log failures and return false, while reads log and rethrow.
 */
using System;
using System.Collections.Generic;
using Serilog;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.Charges;
using VELTADEX.UTL;
using System.Data.Entity;

namespace VELTADEX.DAL.Repositories
{
    public class ChargeRepository : BaseRepository, IRepository<Charge, FilterCharge>
    {
        /// <summary>
        /// This context is held for the repository's whole life. Because SaveChangesAsync saves
        /// every change tracked by the context, edits made elsewhere on the same context are saved
        /// here too.
        /// </summary>
        private IGCICoreContext _context;

        static readonly ILogger log = Serilog.Log.ForContext(typeof(ChargeRepository));

        public ChargeRepository(IGCICoreContext dbContext)
        {
            _context = dbContext;
        }

        /// <summary>
        /// A null filter returns every charge, and each criterion that is set adds an AND
        /// condition. For example, CommonholdId "X" together with a Status whose Id is 2 returns
        /// only that commonhold's charges in status 2.
        /// </summary>
        public ICollection<Charge> List(FilterCharge filter)
        {
            try
            {
                var query = _context.Charges.AsNoTracking().Include(sel => sel.Status).Include(sel => sel.Commonhold).Include(sel => sel.Holder);

                if (filter != null && !string.IsNullOrWhiteSpace(filter.CommonholdId))
                {
                    query = query.Where(sel => sel.CommonholdId == filter.CommonholdId);
                }

                if (filter != null && filter.HolderId != null)
                {
                    query = query.Where(sel => sel.HolderId == filter.HolderId);
                }

                if (filter != null && filter.Status != null)
                {
                    // Status is matched by its Id alone, so the other fields of the filter's
                    // Status object have no effect.
                    var statusId = filter.Status.Id;
                    query = query.Where(sel => sel.Status.Id == statusId);
                }

                return query.ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Charge> Get(int id)
        {
            try
            {
                // Returns null when no charge has this id.
                return await _context.Charges.AsNoTracking().Include(sel => sel.Status).Include(sel => sel.Commonhold).Include(sel => sel.Holder).FirstOrDefaultAsync(sel => sel.Id == id);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<bool> Create(Charge record)
        {
            // A positive Id counts as an existing record and is refused. Create returns true only
            // when SaveChangesAsync reports at least one written row.
            if (record.Id > 0)
            {
                return false;
            }

            try
            {
                _context.Charges.Add(record);
                return await _context.SaveChangesAsync() > 0;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                log.Error(dbEx.Message + " -----> " + dbEx.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), dbEx);
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public async Task<bool> Update(Charge record)
        {
            // An Id of 0 has never been saved and cannot be updated.
            if (record.Id == 0)
            {
                return false;
            }

            try
            {

                // The charge is loaded with tracking so that SetValues can mark its changed
                // properties. SetValues copies scalar values only, not navigation properties. If
                // no row matches, nothing changes, yet the method still saves and returns true.
                var dbCharge = _context.Charges.FirstOrDefault(sel => sel.Id == record.Id);

                if (dbCharge != null)
                {
                    _context.Entry(dbCharge).CurrentValues.SetValues(record);
                }

                await _context.SaveChangesAsync();
                return true;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                log.Error(dbEx.Message + " -----> " + dbEx.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), dbEx);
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
            // Ids of zero or below are refused without touching the database.
            if (id <= 0)
            {
                return false;
            }

            try
            {
                _context.Charges.DeleteWhere(sel => sel.Id == id);
                // The result is true only when SaveChangesAsync reports at least one affected row.
                return await _context.SaveChangesAsync() > 0;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                log.Error(dbEx.Message + " -----> " + dbEx.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), dbEx);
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

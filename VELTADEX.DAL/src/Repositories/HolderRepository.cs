/*
 * Reads and writes Holder rows through the injected context. List narrows a no-tracking query by
 * the filter's mode. Get fetches one untracked holder by id. List and Get log failures and
 * rethrow; Create and Update log and swallow them, answering with a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Serilog;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Interfaces;
using System.Data.Entity;
using VELTADEX.UTL;


namespace VELTADEX.DAL.Repositories
{
    public class HolderRepository : IRepository<Holder, FilterHolder>
    {
        /// <summary>
        /// Static, so every instance logs under the same context.
        /// </summary>
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(HolderRepository));

        /// <summary>
        /// SaveChangesAsync on this context also writes any other changes it is tracking, not only
        /// the holder passed in.
        /// </summary>
        private IGCICoreContext _context;

        #region Constructor
        public HolderRepository(IGCICoreContext dbContext)
        {
            _context = dbContext;
        }

        #endregion
        #region IRepositoryHolder
        public ICollection<Holder> List(FilterHolder filter)
        {
            try
            {
                // Results are untracked, so editing a returned holder saves nothing; Update loads
                // its own tracked copy.
                IQueryable<Holder> query = _context.Holders.AsNoTracking();
                // A null filter or any other mode returns every holder; in Simple mode each
                // non-blank value adds an AND condition, e.g. FiscalNumber "123" with a blank
                // Email keeps holders whose VATNumber contains "123".
                if (filter != null && filter.FilterType == FilterType.Simple)
                {
                    if (filter != null && !string.IsNullOrWhiteSpace(filter.FiscalNumber))
                    {
                        query = query.Where(sel => sel.VATNumber.Contains(filter.FiscalNumber));
                    }
                    if (filter != null && !string.IsNullOrWhiteSpace(filter.Email))
                    {
                        query = query.Where(sel => sel.Email.Contains(filter.Email));
                    }
                }
                else if (filter != null && filter.FilterType == FilterType.Any)
                {
                    // Any mode matches owner or spouse on either field; both filter values are
                    // used unchecked here, so a null or empty one changes what matches.
                    query = query.Where(sel => sel.VATNumber.Contains(filter.FiscalNumber) || sel.Email.Contains(filter.Email) || sel.SpouseVATNumber.Contains(filter.FiscalNumber) || sel.SpouseEmail.Contains(filter.Email));
                }
                else if (filter != null && filter.FilterType == FilterType.Rented)
                {
                    // Rented is the negation of Any: it keeps holders where neither value appears
                    // in any of the four fields.
                    query = query.Where(sel => !sel.VATNumber.Contains(filter.FiscalNumber) && !sel.SpouseVATNumber.Contains(filter.FiscalNumber) && !sel.Email.Contains(filter.Email) && !sel.SpouseEmail.Contains(filter.Email));
                }
                // The query runs here, inside the try, so database errors are logged and rethrown.
                return query.ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Holder> Get(int id)
        {
            try
            {
                // Returns null when no holder has this id.
                return await _context.Holders.AsNoTracking().FirstOrDefaultAsync(sel => sel.Id == id);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<bool> Create(Holder registo)
        {
            // Only a holder with Id 0 or below counts as new; an already keyed one is refused.
            if (registo == null || registo.Id > 0)
            {
                return false;
            }
            try
            {
                _context.Holders.Add(registo);
                // True only when at least one row was written.
                return await _context.SaveChangesAsync() > 0;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Joins every validation message with ";" into one log line.
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), ex);
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public async Task<bool> Update(Holder registo)
        {
            // Negative ids pass this check but find no row, so nothing is copied.
            if (registo == null || registo.Id == 0)
            {
                return false;
            }
            try
            {

                // Loaded without AsNoTracking so that SetValues below marks the changed properties
                // as modified.
                var orig = _context.Holders.FirstOrDefault(sel => sel.Id == registo.Id);
                if (orig != null)
                {
                    // Copies property values onto the tracked row; only values that differ are
                    // saved.
                    _context.Entry(orig).CurrentValues.SetValues(registo);
                }
                return await _context.SaveChangesAsync() > 0;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), ex);
                return false;
            }

            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
        #endregion
    }
}

/*
 * Stores and reads litigation records, each public method opening and disposing its own context
 * from the factory. Reads use no-tracking queries, which are run to a list inside the using block
 * and then mapped to entities. Create, update and delete turn the entity into a DAO, change it,
 * and add an audit log row that holds the DAO's JSON and the current user's id. Reads and delete
 * log errors and rethrow them, while create and update log them and return null or false.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.DAL.Litigations.Mappers;
using VELTADEX.DAL.Litigations.Models;
using VELTADEX.Entities.Litigations;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Interfaces;
using VELTADEX.UTL;
using Newtonsoft.Json;
using Serilog;

namespace VELTADEX.DAL.Litigations
{
    public class LitigationRepository : ILitigationRepository
    {
        #region Dependencies
        /// <summary>
        /// Called once per method, so no context or tracked entity is shared between calls.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;
        /// <summary>
        /// Supplies the user id stamped as CreatedBy on every audit log row.
        /// </summary>
        private readonly IUsersService _usersService;
        #endregion

        #region Injectables

        public LitigationRepository(Func<IGCICoreContext> dbContextFactory, IUsersService usersService)
        {
            _dbContextFactory = dbContextFactory;
            _usersService = usersService;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Static, so all instances share one logger tagged with this type.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(LitigationRepository));

        /// <summary>
        /// Get all the Litigations
        /// </summary>
        /// <returns>IEnumerable<Litigation></returns>
        public async Task<IEnumerable<Litigation>> ListAsync(LitigationFilter filter)
        {
            try
            {
                using (var context = _dbContextFactory())
                {
                    var litigations = context.Litigations
                        .Include(x => x.Litigator)
                        .AsNoTracking();

                    // An Active value keeps only the open (no end date) or only the closed litigations.
                    if (filter?.Active != null)
                        litigations = litigations.Where(sel => (sel.EndDate == null) == filter.Active.Value);

                    // With no filter or a non-search filter, the commonhold is not narrowed.
                    if (filter?.FilterType == FilterType.Search)
                    {
                        // A whitespace-only id such as "  " fails the second test, so the search
                        // is not narrowed.
                        if (filter?.CommonholdId != null && !string.IsNullOrWhiteSpace(filter.CommonholdId))
                        {
                            // commonhold id
                            litigations = litigations.Where(sel => sel.CommonholdId == filter.CommonholdId);
                        }
                    }

                    // The list is awaited before the context is disposed; mapping each row also
                    // parses its Documents and Notes JSON.
                    return (await litigations.ToListAsync()
                        .ConfigureAwait(false))
                        .ToEntity();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Get all the litigators
        /// </summary>
        /// <returns>IEnumerable<Litigator></returns>
        public async Task<IEnumerable<Litigator>> ListLitigatorsAsync()
        {
            try
            {
                using (var context = _dbContextFactory())
                {
                    // The result is materialized and mapped while the context is still open.
                    return (await context.Litigators
                        .Distinct()
                        .AsNoTracking()
                        .ToListAsync()
                        .ConfigureAwait(false))
                        .ToEntity();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Get a Litigation by its id
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Litigation entity</returns>
        public async Task<Litigation> GetAsync(string id)
        {
            try
            {
                using (var context = _dbContextFactory())
                {
                    // An unknown id gives null from FirstOrDefaultAsync, and the mapper turns null
                    // into null, so callers get null rather than an exception.
                    return (await context.Litigations
                        .Include(x => x.Litigator)
                        .AsNoTracking()
                        .FirstOrDefaultAsync(sel => sel.Id == id)
                        .ConfigureAwait(false))
                        .ToEntity();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Create a Litigation
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Litigation created, null if it could not be created</returns>
        public async Task<Litigation> CreateAsync(Litigation model)
        {
            // A missing id is rejected here because the key is supplied by the caller and is not
            // generated.
            if (model == null || string.IsNullOrEmpty(model.Id))
                return null;

            try
            {
                using (var context = _dbContextFactory())
                {
                    // The DAO carries the litigator both as LitigatorId and as a navigation
                    // object, and the Documents and Notes lists are stored as JSON strings.
                    var data = model.ToDAO();
                    // if there is an id, Litison calleds to get the malientee which means the litigation has always a malientee registered previously
                    if (data.LitigatorId > 0)
                        context.Litigators.Attach(data.Litigator);
                    // Add also marks any untracked litigator reachable from the litigation as new,
                    // so a litigator with id 0 is inserted along with it.
                    context.Litigations.Add(data);

                    // This first save stores the litigation and any new litigator; a new
                    // litigator's generated id is then available on data for the audit entry.
                    await context.SaveChangesAsync()
                        .ConfigureAwait(false);

                    // The Litigator navigation is JSON-ignored, so the audit text has LitigatorId
                    // but not the litigator's fields.
                    var auditLog = JsonConvert.SerializeObject(data);
                    // create the litigation log
                    context.LitigationAuditLog.Add(new LitigationAuditLogDAO
                    {
                        LitigationId = data.Id,
                        Operation = $"Litigation created with data '{auditLog}'",
                        CreatedBy = _usersService.User.Id,
                        CreatedAt = DateTime.Now
                    });

                    // The audit row is saved separately, after the litigation is already stored.
                    await context.SaveChangesAsync()
                        .ConfigureAwait(false);

                    return data.ToEntity();
                }
            }
            catch (DbEntityValidationException dbEx)
            {
                // Messages are joined with ';' within each entity and then across entities, giving
                // one line such as "a;b;c".
                var errorMessages = dbEx.EntityValidationErrors
                    .Select(sel => sel.ValidationErrors
                        .Select(x => x.ErrorMessage).Aggregate((prev, curr) => $"{prev};{curr}"))
                        .Aggregate((prev, curr) => $"{prev};{curr}");
                log.Error(dbEx, "{Message} -----> {Errors}", dbEx.Message, errorMessages);
                return null;
            }
            catch (Exception e)
            {
                log.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Update a Litigation
        /// </summary>
        /// <param name="model"></param>
        /// <returns>bool, if updated, true, if not, false</returns>
        public async Task<bool> UpdateAsync(Litigation model)
        {
            // Returns false without touching the database when there is nothing to match on.
            if (model == null || string.IsNullOrEmpty(model.Id))
                return false;

            // all this data was collected by Litison, no need to make further validations
            try
            {
                using (var context = _dbContextFactory())
                {
                    // Loaded with tracking so SetValues below can detect the changed columns.
                    var current = await context.Litigations
                        .FirstOrDefaultAsync(sel => sel.Id == model.Id)
                        .ConfigureAwait(false);

                    if (current != null)
                    {
                        // Three cases follow: the same litigator id edits that litigator, 0
                        // inserts a new one, and any other id links an existing litigator without
                        // changing it.
                        var data = model.ToDAO();
                        // check if malientee has been updated
                        if (data.LitigatorId == current.LitigatorId)
                        {
                            // update
                            context.Entry(current.Litigator).CurrentValues.SetValues(data.Litigator);
                        }
                        else if (data.LitigatorId == 0)
                        {
                            // Adding the new litigator lets the context insert it and generate its
                            // id on save.
                            context.Litigators.Add(data.Litigator);
                        }
                        else
                        {
                            // Attached as unchanged, so only the link changes and the litigator
                            // row is not updated.
                            context.Litigators.Attach(data.Litigator);
                        }

                        // SetValues copies scalar columns only, including LitigatorId, and not the
                        // navigation.
                        context.Entry(current).CurrentValues.SetValues(data);
                        // Pointing the navigation at the added litigator lets the save set the
                        // foreign key from its generated id, replacing the 0 copied above.
                        if (data.LitigatorId == 0 && context.Entry(data.Litigator).State == EntityState.Added)
                            current.Litigator = data.Litigator;

                        // Saves the litigation changes before the audit row is added.
                        await context.SaveChangesAsync()
                               .ConfigureAwait(false);

                        var auditLog = JsonConvert.SerializeObject(data);
                        // create the litigation log
                        context.LitigationAuditLog.Add(new LitigationAuditLogDAO
                        {
                            LitigationId = data.Id,
                            Operation = $"Litigation updated with data '{auditLog}'",
                            CreatedBy = _usersService.User.Id,
                            CreatedAt = DateTime.Now
                        });
                    }

                    // The result counts only what is still pending, the audit row, so it is true
                    // once that row is written; an unknown id adds nothing, gives 0 and returns
                    // false.
                    return (await context.SaveChangesAsync()
                            .ConfigureAwait(false)) > 0;
                }
            }
            catch (DbEntityValidationException dbEx)
            {
                // Same joining of validation messages as in CreateAsync.
                var errorMessages = dbEx.EntityValidationErrors
                    .Select(sel => sel.ValidationErrors
                        .Select(x => x.ErrorMessage).Aggregate((prev, curr) => $"{prev};{curr}"))
                        .Aggregate((prev, curr) => $"{prev};{curr}");
                log.Error(dbEx, "{Message} -----> {Errors}", dbEx.Message, errorMessages);
                return false;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Delete a Litigation
        /// </summary>
        /// <param name="id">Litigation id</param>
        public async Task<bool> DeleteAsync(string id)
        {
            try
            {
                using (var context = _dbContextFactory())
                {
                    // Tracked, because Remove needs an entity attached to this context.
                    var current = await context.Litigations
                        .FirstOrDefaultAsync(sel => sel.Id == id)
                        .ConfigureAwait(false);

                    // An unknown id leaves current null and Remove fails here; the error is logged
                    // and rethrown below.
                    context.Litigations.Remove(current);

                    // Serialized before saving, while current still holds the removed row's
                    // values.
                    var auditLog = JsonConvert.SerializeObject(current);

                    // create the litigation log
                    context.LitigationAuditLog.Add(new LitigationAuditLogDAO
                    {
                        LitigationId = current.Id,
                        Operation = $"Litigation removed with data '{auditLog}'",
                        CreatedBy = _usersService.User.Id,
                        CreatedAt = DateTime.Now
                    });

                    // The removal and its audit row are written in one save.
                    await context.SaveChangesAsync()
                       .ConfigureAwait(false);

                    // Reaching this line means the save succeeded, because failures are rethrown
                    // and not turned into false.
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
        #endregion
    }
}

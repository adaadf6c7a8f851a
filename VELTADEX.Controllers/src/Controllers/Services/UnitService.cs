/*
 * Reads units and the payers linked to them through two injected database context factories: one
 * for the unit CRUD view, and one for the payer (TPagador) and unit (TFraccao) tables. Each method
 * opens its own context inside a using block, so no context or tracked entity outlives a call.
 * Besides the factories, the only shared state is a static logger. The payer lookups join payers
 * to units on the unit's tenant or owner code, and they log and then rethrow any failure.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Controllers.Interfaces;
using Serilog;
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Services
{
    /// <summary>
    /// Unit provider
    /// </summary>
    /// <remarks>
    /// Dependencies: 
    ///     • VELTADEX.Entities
    ///     • VELTADEX.DAL
    /// </remarks>
    /// <seealso cref="VELTADEX.Controllers.Interfaces.IUnitService" />
    public class UnitService : IUnitService
    {
        /// <summary>
        /// Factory for the context that holds TPagador and TFraccao; it is invoked once per payer
        /// lookup and disposed when that lookup ends.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactoryLegacy;
        private readonly Func<IGCICoreContext> _dbContextFactory;
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(UnitService));

        public UnitService(Func<IGCIEntitiesContext> dbContextFactoryLegacy, Func<IGCICoreContext> dbContextFactory)
        {
            _dbContextFactoryLegacy = dbContextFactoryLegacy;
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Get the Unit by commonholdId, unitId
        /// </summary>
        /// <param name="commonholdId">The Commonhold id</param>
        /// <param name="unitId">The Unit id</param>
        /// <returns></returns>
        public async Task<UnitCRUD> GetUnitByIdAsync(string commonholdId, string unitId)
        {
            // Null when the commonhold has no unit with that id.
            using (var context = _dbContextFactory.Invoke())
            {
                // AsNoTracking returns a detached entity, so edits to it are saved by no context.
                // Both ids must match, so a unit id that belongs to a different commonhold yields
                // null.
                return await context.UnitsCRUD.AsNoTracking()
                    .FirstOrDefaultAsync(u => u.CommonholdId == commonholdId && u.Id == unitId).ConfigureAwait(false);
            }
        }

        public Task<bool> CreateUnitAsync(UnitCRUD unit)
        {
            throw new NotImplementedException();
        }

        public Task<bool> DeleteUnitByIdAsync(string commonholdId, string unitId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> UpdateUnitAsync(UnitCRUD unit)
        {
            throw new NotImplementedException();
        }

        public async Task<TPagador> GetUnitTenantAsync(string unitId, int tenantId)
        {
            try
            {
                using (var context = _dbContextFactoryLegacy.Invoke())
                {
                    // The join and the filter both use CodInquilino, so a payer comes back only
                    // when tenantId is the unit's tenant. For example, if unit "A1" has tenant 7,
                    // tenantId 7 returns payer 7 and tenantId 8 returns null. FirstOrDefault runs
                    // the query synchronously.
                    var tenant = (from payer in context.TPagador
                                  join unit in context.TFraccao on payer.CodPagador equals unit.CodInquilino
                                  where unit.CodFraccao == unitId && unit.CodInquilino == tenantId
                                  select payer).FirstOrDefault();
                    return tenant;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the bare throw keeps the original stack trace
                // for the caller.
                log.Error(ex.Message);
                throw;
            }
        }

        public async Task<TPagador> GetUnitOwnerAsync(string unitId, int ownerId)
        {
            try
            {
                using (var context = _dbContextFactoryLegacy.Invoke())
                {
                    // Works like the tenant lookup but matches on the owner code CodProprietario,
                    // so it returns null when ownerId is not the unit's owner.
                    var owner = (from payer in context.TPagador
                                 join unit in context.TFraccao on payer.CodPagador equals unit.CodProprietario
                                 where unit.CodFraccao == unitId && unit.CodProprietario == ownerId
                                 select payer).FirstOrDefault();
                    return owner;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw;
            }
        }
    }
}

/*
 * Reads a zone in two DTO shapes and writes back a zone's name, address and opening balances. The
 * two readers construct a VELTADEXEntitiesContext directly and project TZona rows into DTOs inside
 * the query; they log and rethrow failures. The update gets its context from the injected legacy
 * factory, loads the tracked row, copies the DTO fields onto it and saves. Each call disposes its
 * own context, so nothing is cached between calls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VELTADEX.DAL;
using VELTADEX.Entities.Zone;
using VELTADEX.Controllers.Services;
using Serilog;
using VELTADEX.Controllers.Interfaces;

namespace VELTADEX.Controllers.Services
{
    /// <remarks>Depencies:
    ///     • VELTADEX.Entities
    ///     • VELTADEX.DAL
    /// </remarks>
    /// <seealso cref="VELTADEX.Controllers.Interfaces.IZoneService" />
    public class ZoneService : IZoneService
    {
        /// <summary>
        /// Legacy context factory; among the methods here, only UpdateZoneAsync invokes it.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactoryLegacy;
        private readonly Func<IGCICoreContext> _dbContextFactory;
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(ZoneService));
        public ZoneService(Func<IGCIEntitiesContext> dbContextFactoryLegacy, Func<IGCICoreContext> dbContextFactory)
        {
            _dbContextFactoryLegacy = dbContextFactoryLegacy;
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Gets the unit zone search by zone identifier.
        /// </summary>
        /// <param name="zoneId">The zone identifier.</param>
        /// <returns></returns>
        public async Task<ZoneUnitDescriptionDTO> GetUnitZoneDescriptionById(int zoneId)
        {
            try
            {
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    // The Select projection runs in the database, so only three columns are read
                    // and no entity is tracked. SingleOrDefault returns null when no zone matches
                    // and throws if two rows share the id; the catch logs and rethrows that
                    // exception.
                    return ctx.TZona
                        .Where(zone => zone.CodZona == zoneId)
                        .Select(zone => new ZoneUnitDescriptionDTO()
                        {
                            Id = zone.CodZona,
                            Description = zone.Nome,
                            Address = zone.Morada
                        })
                        .SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Get zone by identifier, Service method
        /// </summary>
        /// <param name="zoneId">The zone identifier.</param>
        /// <returns></returns>
        public async Task<ZoneDTO> GetZoneById(int zoneId)
        {
            try
            {
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    // Uses the same filter and single-match rule as GetUnitZoneDescriptionById but
                    // projects the full set of zone columns, including CodCondominio, both opening
                    // balances and both permilage auxiliaries.
                    return ctx.TZona
                        .Where(zone => zone.CodZona == zoneId)
                        .Select(zone => new ZoneDTO()
                        {
                            Id = zone.CodZona,
                            CommonholdId = zone.CodCondominio,
                            Name = zone.Nome,
                            NFractions = zone.NFraccoes,
                            Address = zone.Morada,
                            Permilage = zone.Permilagem,
                            PermSeg = zone.PermSeg,
                            NFracSeg = zone.NFracSeg,
                            OpeningBalance = zone.SaldoInicial,
                            OpeningBalanceFR = zone.SaldoInicialFR,
                            PermilageAux1 = zone.PermilagemAux1,
                            PermilageAux2 = zone.PermilagemAux2
                        })
                        .SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw;
            }
        }

        public async Task<bool> UpdateZoneAsync(ZoneUnitDescriptionDTO zone)
        {
            using (var ctx = _dbContextFactoryLegacy())
            {
                // The row is loaded with tracking, so the property assignments below become the
                // UPDATE that SaveChangesAsync issues.
                var tZona = ctx.TZona.SingleOrDefault(z => z.CodZona == zone.Id);
                // Returning false lets the caller tell a missing zone from a saved one, and
                // nothing is written in that case.
                if (tZona == null)
                    return false;
                tZona.Nome = zone.Description;
                tZona.Morada = zone.Address;
                // The DTO's CurrentManagment and ReservFund overwrite the stored opening balances
                // SaldoInicial and SaldoInicialFR. For example, CurrentManagment 1500 sets
                // SaldoInicial to 1500.
                tZona.SaldoInicial = zone.CurrentManagment;
                tZona.SaldoInicialFR = zone.ReservFund;
                // Unlike the readers, this method neither catches nor logs errors, so a failed
                // save propagates straight to the caller.
                await ctx.SaveChangesAsync().ConfigureAwait(false);
                return true;
            }
        }
    }
}

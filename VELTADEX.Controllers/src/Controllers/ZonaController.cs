/*
 * Lists the zones of one commonhold as ID/name keys. Each call creates a context from the injected
 * factory and disposes it afterwards. A missing commonhold code or any query failure yields an
 * empty list, with the failure logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;

namespace VELTADEX.Controllers
{
    public class ZonaController : BaseController
    {
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(ZonaController));
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public ZonaController(Func<IGCIEntitiesContext> dbContextFactory) : base()
        {
            _dbContextFactory = dbContextFactory;   // Store the factory method to create a DB context.
        }

        #region Public Methods
        /// <summary>
        /// The ToList in the using block matters: the query runs while the context is still open.
        /// </summary>
        public List<ZonaCondominioKey> GetZonasKeysByCondominio(CondominioKey cond)
        {
            List<ZonaCondominioKey> zonas = new List<ZonaCondominioKey>() { };
            try
            {
                if (cond == null || string.IsNullOrEmpty(cond.ID))
                    return zonas;

                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return GetQueryBase(dbContext, cond.ID).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return zonas;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns an unexecuted query, so callers must enumerate it before disposing the context.
        /// The inner join keeps only zones whose commonhold row exists, filtered to the given
        /// commonhold code.
        /// </summary>
        IQueryable<ZonaCondominioKey> GetQueryBase(IGCIEntitiesContext dbContext, string condominio)
        {
            return dbContext.TZona.Join(dbContext.TCondominio, t => t.CodCondominio, tc => tc.CodCondominio, (t, tc) => new { t, tc })
                .Where(row => row.tc.CodCondominio == condominio)
                .Select(row => new ZonaCondominioKey
                {
                    ID = row.t.CodZona,
                    Nome = row.t.Nome
                });
        }
        #endregion


    }
}

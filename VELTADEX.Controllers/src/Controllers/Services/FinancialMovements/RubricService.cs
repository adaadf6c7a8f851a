/*
 * Returns every rubric, read through a fresh context from the core context factory, and logs and
 * rethrows any error.
 */
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.Entities.FinancialMovements;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Services.FinancialMovements
{
    public class RubricService : IRubricService
    {
        private readonly Func<IGCICoreContext> _dbContextFactory;

        public RubricService(
          Func<IGCIEntitiesContext> dbContextFactoryLegacy,
          Func<IGCICoreContext> dbContextFactory)
        {
            this._dbContextFactory = dbContextFactory;
        }

        private static readonly ILogger log = Log.ForContext(typeof(RubricService));

        public async Task<IEnumerable<RubricEntity>> GetRubricsAsync()
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // ToList runs the query inside the using block, so the list is filled before
                    // the context is disposed.
                    return dbContext.Rubric.ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                // The full exception text is logged before the exception is rethrown unchanged.
                throw;
            }
        }
    }
}

/*
 * Builds the supplier list for combo boxes by projecting each TFornecedor row to a
 * SupplierComboBoxEntity, with Nome becoming Name and CodFornecedor becoming Id. The query runs
 * and is copied into a list inside the using block, and a failure is logged with its message only
 * before it is rethrown.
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
    public class SupplierService : ISupplierService
    {
        private readonly Func<IGCICoreContext> _dbContextFactory;

        public SupplierService(
          Func<IGCICoreContext> dbContextFactory)
        {
            this._dbContextFactory = dbContextFactory;
        }

        private static readonly ILogger log = Log.ForContext(typeof(SupplierService));

        public async Task<List<SupplierComboBoxEntity>> GetSuppliesrComboBoxEntityListAsync()
        {
            try
            {
                // Builds its own VELTADEXEntitiesContext directly instead of using the injected
                // factory, so the factory has no effect on this query.
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // The Select is translated into the query, so only these two columns are read,
                    // and ToList materializes the list before the context is disposed.
                    return dbContext.TFornecedor.Select(supplier => new SupplierComboBoxEntity()
                    {
                        Name = supplier.Nome,
                        Id = supplier.CodFornecedor
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error("there was an error consulting the Suppliers list\n" + ex.Message);
                throw;
            }
        }
    }
}

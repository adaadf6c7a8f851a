/*
 * Declares one asynchronous call that returns suppliers as a list of combo-box entries.
 */
using System.Threading.Tasks;
using VELTADEX.Entities.FinancialMovements;
using System.Collections.Generic;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface ISupplierService
    {
        Task<List<SupplierComboBoxEntity>> GetSuppliesrComboBoxEntityListAsync();
    }
}

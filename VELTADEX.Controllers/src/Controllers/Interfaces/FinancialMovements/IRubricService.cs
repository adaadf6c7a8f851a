/*
 * Declares a single asynchronous call that returns every rubric as an enumerable.
 */
using VELTADEX.Entities.FinancialMovements;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface IRubricService
    {
        Task<IEnumerable<RubricEntity>> GetRubricsAsync();
    }
}

/*
 * Declares one asynchronous lookup of receipt lines, keyed by a receipt id passed as a string.
 */
using VELTADEX.Entities.FinancialMovements.Receipts;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces.FinancialMovements
{
    public interface IReceiptService
    {
        Task<IEnumerable<ReceiptLine>> GetReceiptLinesAsync(string receiptId);
    }
}

/*
 * Abstract MVC base controller that builds receipt list and receipt detail view models from an
 * injected receipt service, with both helpers scoped to a holder. Derived controllers supply the
 * route values and call these protected helpers.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;

namespace VELTADEX.PortalCondomino.Controllers
{
    public abstract class RecibosControllerBase : Controller
    {
        protected readonly ILogger<RecibosControllerBase> _logger;
        protected readonly IReceiptService _receiptService;

        public RecibosControllerBase(
           ILogger<RecibosControllerBase> logger,
           IReceiptService receiptService)
        {
            _logger = logger;
            _receiptService = receiptService;
        }

        protected RecibosModel InternalGetIndex(string year, string commonholdId, int holderId)
        {
            RecibosModel model = new RecibosModel();

            // A year such as "2024" becomes the bounds 2024-01-01 and 2024-12-31; a null year
            // passes null for both bounds. A non-date value makes DateTime.Parse throw.
            model.Registos = _receiptService.GetReceipts(commonholdId, holderId, year != null ? DateTime.Parse(year + "-01-01") : null, year != null ? DateTime.Parse(year + "-12-31") : null);
            // An empty receipt list gives a total of zero.
            model.Total = model.Registos.Sum(sel => sel.Value);

            return model;
        }

        protected RecibosDetalheModel InternalGetDetails(int id, int holderId)
        {
            RecibosDetalheModel model = new RecibosDetalheModel();

            // The holder id is passed along with the receipt id.
            model.Registos = _receiptService.GetReceiptDetails(id, holderId);

            return model;
        }
    }
}

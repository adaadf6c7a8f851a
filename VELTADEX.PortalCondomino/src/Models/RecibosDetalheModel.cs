/*
 * Carries the receipt detail records shown in a receipt detail view.
 */
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.Models
{
    public class RecibosDetalheModel
    {
        public IEnumerable<ReceiptDetail> Registos { get; set; }
    }
}

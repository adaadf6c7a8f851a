/*
 * A flat view model that joins a settlement's header fields with those of a single detail. One
 * instance carries the settlement's ids, sum, pay day, notes, document and status, plus its type,
 * commonhold and holder. It also holds the detail id, payment date, amount and order.
 */
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Settlements;
using System;

namespace VELTADEX.Controllers.Settlements
{
    public class SettlementView
    {
        #region - Settlement -

        public int SettlementId { get; set; }

        public string CommonholdId { get; set; }

        public int HolderId { get; set; }

        public int SettlementTypeId { get; set; }

        public Decimal Sum { get; set; }

        public int PayDay { get; set; }

        public string Notes { get; set; }

        public string Document { get; set; }

        public Settlement.SettlementStatus Status { get; set; }

        public SettlementType SettlementType { get; set; }

        public Commonhold Commonhold { get; set; }

        public Holder Holder { get; set; }

        #endregion

        #region - Settlement Details -

        public int SettlementDetailId { get; set; }

        public DateTime PaymentDate { get; set; }

        public decimal Ammount { get; set; }

        public int Order { get; set; }

        #endregion
    }
}

/*
 * Settlement criteria by commonhold, holder and status. HolderId and Status are nullable, so
 * either can be left unset.
 */
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.Settlements
{
    public class FilterSettlement : IFilter<Settlement>
    {
        public string CommonholdId { get; set; }

        public int? HolderId { get; set; }

        public Settlement.SettlementStatus? Status { get; set; }

        public FilterType FilterType { get; set; }
    }
}

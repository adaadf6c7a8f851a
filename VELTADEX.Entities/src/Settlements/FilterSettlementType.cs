/*
 * Settlement type criteria by description text, plus a FilterType mode.
 */
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.Settlements
{
    public class FilterSettlementType : IFilter<SettlementType>
    {
        public string Description { get; set; }

        public FilterType FilterType { get; set; }
    }
}

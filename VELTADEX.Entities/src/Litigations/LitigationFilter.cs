/*
 * Filter for litigations by commonhold id, a filter type and a nullable active state.
 */
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.Litigations
{
    public class LitigationFilter : IFilter<Litigation>
    {
        public FilterType FilterType { get; set; }

        public string CommonholdId { get; set; }

        public bool? Active { get; set; }
    }
}

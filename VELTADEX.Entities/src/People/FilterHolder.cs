/*
 * Holder search criteria by fiscal number and email, plus a FilterType mode.
 */
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.People
{
    public class FilterHolder : IFilter<Holder>
    {
        public string FiscalNumber { get; set; }

        public string Email { get; set; }

        public FilterType FilterType { get; set; }
    }
}

/*
 * Legal representative search criteria by commonhold, fiscal number and email, plus a FilterType
 * mode.
 */
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.People
{
    public class FilterLegalRepresentative : IFilter<LegalRepresentative>
    {

        public string CommonholdId { get; set; }

        public string FiscalNumber { get; set; }

        public string Email { get; set; }

        public FilterType FilterType { get; set; }
    }
}

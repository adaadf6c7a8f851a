using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.Charges
{
    /// <summary>
    /// Criteria for charges; Status is matched by its key (Id).
    /// </summary>
    public class FilterCharge : IFilter<Charge>
    {

        public string CommonholdId { get; set; }

        public int? HolderId { get; set; }

        public ChargeStatus Status { get; set; }

        public FilterType FilterType { get; set; }
    }
}

using VELTADEX.Entities.Charges;
using VELTADEX.Entities.People;

// ReSharper disable once CheckNamespace
namespace VELTADEX.Services.Charges
{
    /// <summary>
    /// Agregação de settlements a apresentar na cockpit
    /// </summary>
    public class ChargeSettlementView
    {
        /// <summary>
        /// Only the Id of the aggregate.
        /// </summary>
        public int Id { get; set; }

        public int HolderId { get; set; }

        /// <summary>
        /// Filled only if the query loads it; HolderId alone may be set.
        /// </summary>
        public Holder Holder { get; set; }

        public int ChargeStatusId { get; set; }

        public ChargeStatus ChargeStatus { get; set; }

        /// <summary>
        /// Holds a count as text, so callers must not assume it parses as a number.
        /// </summary>
        public string SettlementStatusCount { get; set; }
    }
}

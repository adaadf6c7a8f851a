/*
 * Flat data holder pairing a unit and its commonhold with one holder and an optional spouse. It
 * has settable properties only.
 */
namespace VELTADEX.Reports.Models
{
    public class CommonholdHoldersInformationReport
    {
        public string UnitId { get; set; }
        public string UnitName { get; set; }
        public string CommonholdId { get; set; }
        /// <summary>
        /// An int, while the unit and commonhold ids are strings.
        /// </summary>
        public int LandlordId { get; set; }
        public string CommonholdName { get; set; }
        public string Address { get; set; }
        public int HolderId { get; set; }
        public string HolderName { get; set; }
        public string VATNumber { get; set; }
        public string IdNumber { get; set; }

        /// <summary>
        /// Spouse fields stay null when not set.
        /// </summary>
        public string SpouseName { get; set; }
        public string SpouseCCNumber { get; set; }
        public string SpouseVATNumber { get; set; }
    }
}

/*
 * Flat row that joins one unit to its commonhold and its holder, with identity fields for the
 * holder and a spouse. LandlordId and HolderId are non-nullable ints, so they read as 0 when left
 * unset.
 */
namespace VELTADEX.Entities.Commonholds
{
    public class CommonholdHoldersInformation
    {
        public string UnitId { get; set; }
        public string UnitName { get; set; }
        public string CommonholdId { get; set; }
        public int LandlordId { get; set; }
        public string CommonholdName { get; set; }
        public string Address { get; set; }
        public int HolderId { get; set; }
        public string HolderName { get; set; }
        public string VATNumber { get; set; }
        public string IdNumber { get; set; }
        public string SpouseName { get; set; }
        public string SpouseCCNumber { get; set; }
        public string SpouseVATNumber { get; set; }
    }
}

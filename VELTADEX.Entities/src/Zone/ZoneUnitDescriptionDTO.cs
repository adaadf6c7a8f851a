/*
 * Description and address of a zone unit, with optional current-management and reserve-fund
 * amounts.
 */
namespace VELTADEX.Entities.Zone
{
    public class ZoneUnitDescriptionDTO
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public decimal? CurrentManagment { get; set; }
        public decimal? ReservFund { get; set; }
    }
}

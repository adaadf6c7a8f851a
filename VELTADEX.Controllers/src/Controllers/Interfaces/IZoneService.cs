using System.Threading.Tasks;
using VELTADEX.Entities.Zone;

namespace VELTADEX.Controllers.Interfaces
{
    public interface IZoneService
    {
        /// <summary>
        /// Zone data by numeric id.
        /// </summary>
        Task<ZoneDTO> GetZoneById(int zoneId);
        /// <summary>
        /// Description for units in the zone.
        /// </summary>
        Task<ZoneUnitDescriptionDTO> GetUnitZoneDescriptionById(int zoneId);
        /// <summary>
        /// Writes name, address and the two opening balances; false when the zone does not exist.
        /// </summary>
        Task<bool> UpdateZoneAsync(ZoneUnitDescriptionDTO zone);
    }
}

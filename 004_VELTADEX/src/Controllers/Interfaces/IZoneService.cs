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
    }
}

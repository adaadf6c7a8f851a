/*
 * Defines authority codes whose display names come from localized GlobalResource strings.
 */
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.DAL
{
    public enum EnumAuthority
    {
        [Display(ResourceType = typeof(Resources.GlobalResource), Name = nameof(Resources.GlobalResource.Enum_UpdateDbSync))]
        UPD_DB_SYNC = 1
    }
}

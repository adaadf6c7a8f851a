/*
 * Maps a unit row: a string key, a name, and the ids of its commonhold, landlord and tenant. The
 * ids are plain columns with no navigation properties, and the landlord and tenant ids are
 * non-nullable ints.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.People;

namespace VELTADEX.Entities.Commonholds
{
    [Table("TFraccao")]
    public class Unit
    {
        [Key]
        [Column("CodFraccao")]
        public string Id { get; set; }

        [Column("Nome")]
        public string Name { get; set; }

        [Column("CodCondominio")]
        public string CommonholdId { get; set; }

        [Column("CodProprietario")]
        public int LandlordId { get; set; }

        [Column("CodInquilino")]
        public int TenantId { get; set; }
    }
}

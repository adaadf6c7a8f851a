/*
 * Maps one row linking a commonhold and a holder to a charge status. All three are exposed as
 * virtual navigation properties, which lets Entity Framework load them lazily.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.People;


namespace VELTADEX.Entities.Charges
{
    [Table("CobrancaPagadoresEstados")]
    public class Charge
    {

        [Key][Column("IDCobrancaPagadoresEstados")]
        public int Id { get; set; }


        [ForeignKey("Commonhold")]
        [Column("CodCondominio")]
        public string CommonholdId { get; set; }

        [ForeignKey("Holder")]
        [Column("CodPagador")]
        public int HolderId { get; set; }
        
        /// <summary>
        /// This has no ForeignKey attribute. Entity Framework pairs it with Status by convention:
        /// the navigation name plus that type's key name Id.
        /// </summary>
        [Column("IDCobrancaEstado")]
        public int StatusId { get; set; }

        public virtual ChargeStatus Status { get; set; }
        public virtual Commonhold Commonhold { get; set; }
        public virtual Holder Holder { get; set; }

    }
}

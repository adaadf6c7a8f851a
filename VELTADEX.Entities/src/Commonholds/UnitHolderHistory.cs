/*
 * Records a holder's link to a unit in a commonhold over a date range, together with a holder type
 * code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.People;

namespace VELTADEX.Entities.Commonholds
{
    [Table("PagadoresCondominio")]
    public class UnitHolderHistory
    {

        /// <summary>
        /// The three Key properties form one composite key, ranked by Column Order: CommonholdId is
        /// 0, HolderId is 1 and UnitId is 2. EF6 needs that Order to rank the key columns. The two
        /// string parts are limited to 4 characters.
        /// </summary>
        [Key]
        [Column("CodFraccao", Order = 2)]
        [MaxLength(4)]
        public string UnitId { get; set; }

        [Key]
        [Column("CodCondominio", Order = 0)]
        [MaxLength(4)]
        public string CommonholdId { get; set; }

        [Key]
        [Column("CodPagador", Order = 1)]
        public int HolderId { get; set; }
        
        [Required]
        [Column("TipoPagador")]
        public short HolderTypeId { get; set; }
        
        [Required]
        [Column("DataInicio")]
        public DateTime StartDate { get; set; }

        [Column("DataFim")]
        public DateTime EndDate { get; set; }

    }
}

/*
 * Holds one row per commonhold id with two parallel groups of fields, Nomination and
 * LitigationCosts. Each group has a minute number, a date, a meeting id and a shipping date.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Commonholds;

namespace VELTADEX.Entities.Meetings
{
    [Table("CondominioAtas")]
    public class SpecialMinute : INotifyPropertyChanged
    {
        /// <summary>
        /// CommonholdId alone is the key, so each commonhold has at most one row here.
        /// </summary>
        [Key]
        [Column("CodCondominio")]
        public string CommonholdId { get; set; }

        public virtual Commonhold Commonhold { get; set; }

        /// <summary>
        /// Every group field is nullable, so either group can stay empty while the other is filled.
        /// </summary>
        [Column("NomeacaoAta")]
        public short? NominationMinute { get; set; }

        [Column("NomeacaoData")]
        public DateTime? NominationDate { get; set; }

        [Column("NomeacaoAssembleia")]
        public int? NominationMeetingId { get; set; }

        [Column("NomeacaoEnvioCTT")]
        public DateTime? NominationCopyShippingDate { get; set; }

        [Column("Regra500Ata")]
        public short? LitigationCostsMinute { get; set; }

        [Column("Regra500Data")]
        public DateTime? LitigationCostsDate { get; set; }

        [Column("Regra500Assembleia")]
        public int? LitigationCostsMeetingId { get; set; }

        [Column("Regra500EnvioCTT")]
        public DateTime? LitigationCostsCopyShippingDate { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

/*
 * Settlement record tying a holder and a commonhold to a settlement type, sum, pay day, status,
 * notes and document. Its SettlementDetail rows are in Details.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.People;
using VELTADEX.UTL;

namespace VELTADEX.Entities.Settlements
{
    public class Settlement
    {
        /// <summary>
        /// Values start at 1, so default(SettlementStatus), which is 0, is no named member.
        /// </summary>
        public enum SettlementStatus
        {
            [Description("Activo")]
            Active = 1,
            [Description("Inactivo")]
            Inactive = 2,
            [Description("Emitir venda")]
            EmitirVenda = 3
        }

        [Key]
        public int Id { get; set; }

        [ForeignKey("Commonhold")]
        public string CommonholdId { get; set; }

        [ForeignKey("Holder")]
        public int HolderId { get; set; }

        /// <summary>
        /// This has no ForeignKey attribute. Entity Framework pairs it with SettlementType by the
        /// navigation-name-plus-Id convention.
        /// </summary>
        public int SettlementTypeId { get; set; }

        public decimal Sum { get; set; }

        public int PayDay { get; set; }

        public string Notes { get; set; }

        public string Document { get; set; }

        public SettlementStatus Status { get; set; }

        public bool IncludesFutures { get; set; }


        public virtual SettlementType SettlementType { get; set; }

        /// <summary>
        /// ObservableListSource implements IListSource, so binding to Details binds a BindingList
        /// that is built once and reused. Details is null until it is set or loaded.
        /// </summary>
        public virtual ObservableListSource<SettlementDetail> Details { get; set; } 

        public virtual Commonhold Commonhold { get; set; }

        public virtual Holder Holder { get; set; }
    }
}

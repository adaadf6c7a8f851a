/*
 * Maps to the Revenue table with audit columns inherited from Audit. Its fields mirror the expense
 * entity, with RevenueNumber and RevenueDate in place of the expense ones.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Audit = VELTADEX.Entities.Audit;

namespace VELTADEX.Entities.FinancialMovements.Revenues
{
    [Table("Revenue")]
    public class RevenueEntity : Audit
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public string RevenueNumber { get; set; }
        public string DocumentNumber { get; set; }

        public bool Invoice { get; set; }

        public int SupplierId { get; set; }
        public int RubricId { get; set; }

        public DateTime RevenueDate { get; set; }
        public DateTime? DueDate { get; set; }

        public int? DocumentId { get; set; }
        public string Description { get; set; }

        public int PaymentAllocation { get; set; }

        /// <summary>
        /// Carries both the RubricId key and the virtual Rubric object.
        /// </summary>
        public virtual RubricEntity Rubric { get; set; }
        public decimal Value { get; set; }
        public bool Settled { get; set; }
        /// <summary>
        /// MovementCheckedBy and MovementCheckedAt go with the MovementChecked flag, and nothing
        /// here keeps them in step.
        /// </summary>
        public int? MovementCheckedBy { get; set; }
        public DateTime? MovementCheckedAt { get; set; }
        public bool MovementChecked { get; set; }
    }
}

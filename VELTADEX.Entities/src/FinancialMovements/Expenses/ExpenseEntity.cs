/*
 * Maps to the Expense table and inherits the audit columns from Audit.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Audit = VELTADEX.Entities.Audit;

namespace VELTADEX.Entities.FinancialMovements.Expenses
{
    [Table("Expense")]
    public class ExpenseEntity : Audit
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public string ExpenseNumber { get; set; }
        public string DocumentNumber { get; set; }
        public bool Invoice { get; set; }
        public int SupplierId { get; set; }
        public int RubricId { get; set; }
        public DateTime ExpenseDate { get; set; }
        /// <summary>
        /// DueDate and DocumentId are optional, while ExpenseDate, SupplierId and RubricId are
        /// required value types.
        /// </summary>
        public DateTime? DueDate { get; set; }

        public int? DocumentId { get; set; }
        public string Description { get; set; }

        public int PaymentAllocation { get; set; }

        /// <summary>
        /// Carries both the RubricId key and the Rubric object; it is declared virtual.
        /// </summary>
        public virtual RubricEntity Rubric { get; set; }
        public decimal Value { get; set; }
        public bool Settled { get; set; }
        /// <summary>
        /// MovementCheckedBy and MovementCheckedAt sit beside the MovementChecked flag. Nothing
        /// here keeps the three in step, so callers must set them together.
        /// </summary>
        public int? MovementCheckedBy { get; set; }
        public DateTime? MovementCheckedAt { get; set; }
        public bool MovementChecked { get; set; }
    }
}

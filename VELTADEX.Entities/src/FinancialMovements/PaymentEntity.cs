/*
 * Maps to the Payment table. A payment links to an expense or a revenue through nullable ids, and
 * its amount, method, document and date are all optional.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities.FinancialMovements
{
    [Table("Payment")]
    public class PaymentEntity
    {
        public int Id { get; set; }
        public int? ExpenseId { get; set; }
        public int? RevenueId { get; set; }
        public decimal? Value { get; set; }
        public int? MethodId { get; set; }
        public int? DocumentId { get; set; }
        public string ServiceNumber { get; set; }
        public DateTime? PaymentDate { get; set; }

        /// <summary>
        /// The audit columns are declared directly here instead of being inherited from Audit, with
        /// the same names and types.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedAt { get; set; }
    }
}

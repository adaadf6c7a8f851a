/*
 * One line of a receipt: the fraction it concerns, a referenced document id, processing text,
 * emission and expiration dates, and an optional value.
 */
using System;

namespace VELTADEX.Entities.FinancialMovements.Receipts
{
    public class ReceiptLine
    {
        public string Type { get; set; }
        public string FractionId { get; set; }
        public string Fraction { get; set; }

        /// <summary>
        /// Expense or Revenue
        /// </summary>
        public int DocumentId { get; set; }
        public string Processing { get; set; }
        public DateTime? EmissionDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public decimal? Value { get; set; }
    }
}

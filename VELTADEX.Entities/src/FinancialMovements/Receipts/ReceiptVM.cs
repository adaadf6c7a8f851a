/*
 * Display form of a receipt: commonhold and holder ids and names, receipt number, issue date,
 * payment method names and its lines. NReceipt and IssueDate may be null.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.FinancialMovements.Receipts
{
    public class ReceiptVM
    {
        public int Id { get; set; }
        public int CommonholdHolderId { get; set; }
        public string CommonholdId { get; set; }
        public string Commonhold { get; set; }
        public int? NReceipt { get; set; }
        public string CommonholdHolderName { get; set; }
        public DateTime? IssueDate { get; set; }
        public IEnumerable<ReceiptLine> ReceiptLines { get; set; }
        public string PaymentMethodShortName { get; set; }
        public string PaymentMethod { get; set; }
    }
}

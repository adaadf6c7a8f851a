/*
 * Data for the report of a single revenue or expense document. It holds names rather than ids for
 * the commonhold, supplier and rubric.
 */
using System;

namespace VELTADEX.Entities.FinancialMovements
{
    public class ReportRevenuOrExpenseDoc
    {
        public bool Revenue { get; set; }

        /// <summary>
        /// Label chosen from the Revenue flag: false gives "Despesa" and true gives "Receita".
        /// </summary>
        public string RevenueOrExpense => !Revenue ? "Despesa" : "Receita";

        public string Commonhold { get; set; }

        public string CommonholdAddress { get; set; }

        public string Supplier { get; set; }

        public string Rubric { get; set; }

        public string Description { get; set; }

        public DateTime IssueDate { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PaymentDate { get; set; }

        public string ReleaseNumber { get; set; }

        public decimal Value { get; set; }
    }
}

/*
 * Flat data holder for one expense row. It has only settable properties.
 */
using System;

namespace VELTADEX.Reports.Models
{
    public class ExpenseReport
    {
        public string Commonhold { get; set; }
        public string Rubric { get; set; }
        public string Supplier { get; set; }
        public DateTime Date { get; set; }
        public string ExpenseNumber { get; set; }
    }
}

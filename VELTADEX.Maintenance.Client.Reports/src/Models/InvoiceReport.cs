/*
 * Plain data carriers for the invoice report. InvoiceReport is one row per material, or per
 * intervention when it has no materials. InvoiceReportSummary holds per-commonhold totals, and
 * InvoiceReportWrapper pairs the two lists passed to PDF rendering.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.Maintenance.Client.Reports.Models
{
    /// <summary>
    /// Intervention-level fields repeat on each material row of the same intervention, so totals
    /// must be taken once per InterventionId.
    /// </summary>
    public class InvoiceReport
    {
        public int InterventionId { get; set; }
        public string CommonholdId { get; set; }
        public string CommonholdName { get; set; }
        public string CommonholdAddress { get; set; }
        public string InterventionObservations { get; set; }
        public string InterventionReportObservations { get; set; }
        public DateTime ValidationDate { get; set; }
        public decimal TechnicianRate { get; set; }
        /// <summary>
        /// Holds declared time plus margin.
        /// </summary>
        public decimal InterventionTime { get; set; }
        public decimal InterventionTimeMargin { get; set; }
        public decimal InterventionTimeDeclared { get; set; }
        public decimal InterventionTotalTimePrice { get; set; }
        public decimal InterventionTotalMaterialPrice { get; set; }
        public string MaterialName { get; set; }
        public decimal MaterialQuantity { get; set; }
        public decimal MaterialValue { get; set; }
    }

    /// <summary>
    /// TotalTimeDeclared and TotalTimeMargin hold time multiplied by the technician rate, not raw
    /// time.
    /// </summary>
    public class InvoiceReportSummary
    {
        public string CommonholdName { get; set; }
        public decimal TotalMaterial { get; set; }
        public decimal TotalTimeDeclared { get; set; }
        public decimal TotalTimeMargin { get; set; }
    }

    public class InvoiceReportWrapper
    {
        public List<InvoiceReport> InvoiceReports { get; set; }
        public List<InvoiceReportSummary> InvoiceReportSummaries { get; set; }
    }
}

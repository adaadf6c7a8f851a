using System;
using System.Collections.Generic;

namespace VELTADEX.Maintenance.Entities.EntityModels
{
    /// <summary>
    /// A user of the maintenance app. Roles holds "Manager" or "Technician".
    /// </summary>
    public class ApplicationUserEntityModel
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public List<string> Roles { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// A technician's report on one visit. Durations are in minutes; Documents and Images hold the JSON
    /// object {documentId: metadata} of the files attached to the report.
    /// </summary>
    public class InterventionReportEntityModel
    {
        public int Id { get; set; }
        public DateTime? EstimatedDateStart { get; set; }
        public DateTime? EstimatedDateEnd { get; set; }
        public int EstimatedDuration { get; set; }
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }
        public int Duration { get; set; }
        public string Observations { get; set; }
        public string Documents { get; set; }
        public string Images { get; set; }
        public List<InterventionMaterialEntityModel> Materials { get; set; }
        public List<InterventionUnlistedMaterial> UnlistedMaterials { get; set; }
    }

    public class InterventionMaterialEntityModel
    {
        public int MaterialId { get; set; }
        public decimal Quantity { get; set; }
    }

    public class InterventionAdjustmentMaterialEntityModel
    {
        public int MaterialId { get; set; }
        public decimal Quantity { get; set; }
    }

    /// <summary>
    /// Validation (payment) of an internal intervention; TimeAdjustment is in minutes.
    /// </summary>
    public class InterventionValidationEntityModel
    {
        public int Id { get; set; }
        public string InitialObservations { get; set; }
        public string PaymentObservations { get; set; }
        public decimal? TechnicianRate { get; set; }
        public int TimeAdjustment { get; set; }
        public List<InterventionReportEntityModel> Reports { get; set; }
        public List<InterventionAdjustmentMaterialEntityModel> MaterialAdjustments { get; set; }
    }

    /// <summary>
    /// Report and validation of an external intervention: what was done and used, each with its value.
    /// </summary>
    public class InterventionExternalReportEntityModel
    {
        public int Id { get; set; }
        public int InterventionId { get; set; }
        public string CommonholdId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime DateStart { get; set; }
        public string InitialObservations { get; set; }
        public string Observations { get; set; }
        public List<InterventionExternalReportItemEntityModel> Services { get; set; }
        public List<InterventionExternalReportItemEntityModel> Materials { get; set; }
    }

    public class InterventionExternalReportItemEntityModel
    {
        public string Description { get; set; }
        public decimal Value { get; set; }
    }

    /// <summary>
    /// Billing data of a paid intervention; times are in hours.
    /// </summary>
    public class InterventionInvoiceEntityModel
    {
        public string InitialObservations { get; set; }
        public string TechnicianObservations { get; set; }
        public double TimeDeclared { get; set; }
        public double TimeMargin { get; set; }
        public List<InterventionInvoiceMaterialEntityModel> Materials { get; set; }
    }

    public class InterventionInvoiceMaterialEntityModel
    {
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
    }
}

using System;

namespace VELTADEX.Maintenance.Entities
{
    /// <summary>
    /// A work order. Type: 0 internal, 1 external. StatusId below 5 is pending, 5 finished, above 5 paid.
    /// </summary>
    public class Intervention
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public string CommonholdId { get; set; }
        public int PriorityId { get; set; }
        public int StatusId { get; set; }
        /// <summary>Null while no technician is assigned.</summary>
        public int? TechnicianId { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string InitialObservations { get; set; }
        public DateTime? ValidatedOn { get; set; }
        /// <summary>Hourly rate of the technician.</summary>
        public decimal? TechnicianRate { get; set; }
    }

    public class MaintenancePriority
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>JSON object, e.g. {"color":"Red","delayDays":1}.</summary>
        public string Options { get; set; }
    }

    public class MaintenanceStatus
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Manager
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class Material
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal DefaultCost { get; set; }
        public decimal DefaultPrice { get; set; }
    }

    public class Technician
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>0 internal, 1 external.</summary>
        public int Type { get; set; }
        public string Email { get; set; }
        /// <summary>Id of the technician's app user.</summary>
        public string UserId { get; set; }
    }

    /// <summary>
    /// A material a technician reported that is not in the materials list.
    /// </summary>
    public class InterventionUnlistedMaterial
    {
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace VELTADEX.DAL.Litigations.Models
{
    /// <summary>
    /// Litigation entity.
    /// </summary>
    [Table("Litigations")]
    public class LitigationDAO
    {
        /// <summary>
        /// Identifier field
        /// </summary>
        [Key]
        public string Id { get; set; }

        /// <summary>
        /// CommonholdId field
        /// </summary>
        [Required]
        public string CommonholdId { get; set; }

        /// <summary>
        /// Litigator Navigation property
        /// </summary>
        [JsonIgnore]
        public virtual LitigatorDAO Litigator { get; set; }

        /// <summary>
        /// LitigatorId field
        /// </summary>
        public int LitigatorId { get; set; }

        /// <summary>
        /// Description field
        /// </summary>
        [Required]
        public string Description { get; set; }

        /// <summary>
        /// Value field
        /// </summary>
        [Required]
        public decimal Value { get; set; }

        /// <summary>
        /// Start Date field
        /// </summary>
        [Required]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End Date field
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Documents field, as a Json string
        /// </summary>
        public string Documents { get; set; }

        /// <summary>
        /// Notes field, as a Json string
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// CreatedAt field
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// CreatedBy field
        /// </summary>
        public int CreatedBy { get; set; }
    }

    /// <summary>
    /// Litigation Audit log entity
    /// </summary>
    [Table("LitigationAuditLog")]
    public class LitigationAuditLogDAO
    {
        /// <summary>
        /// Identifier field
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// LitigationId field
        /// </summary>
        [Required]
        public string LitigationId { get; set; }

        /// <summary>
        /// Operation field
        /// </summary>
        [Required]
        public string Operation { get; set; }

        /// <summary>
        /// CreatedAt field
        /// </summary>
        [Required]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// CreatedBy field
        /// </summary>
        [Required]
        public int CreatedBy { get; set; }
    }

    /// <summary>
    /// Litigation Document entity
    /// </summary>
    public class LitigationDocumentDAO
    {
        /// <summary>
        /// Identifier field
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// LitigationId field
        /// </summary>
        public string LitigationId { get; set; }

        /// <summary>
        /// Document path field
        /// </summary>
        [Required]
        public string DocumentPath { get; set; }

        /// <summary>
        /// Active field
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Created At field
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Created By field
        /// </summary>
        public int CreatedBy { get; set; }
    }

    /// <summary>
    /// Litigation Note entity
    /// </summary>
    public class LitigationNoteDAO
    {
        /// <summary>
        /// Identifier field
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// LitigationId field
        /// </summary>
        public string LitigationId { get; set; }

        /// <summary>
        /// Title field
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Description field
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Created At field
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Created By field
        /// </summary>
        public int CreatedBy { get; set; }
    }

    /// <summary>
    /// Litigator entity.
    /// </summary>
    [Table("Litigators")]
    public class LitigatorDAO
    {
        /// <summary>
        /// Identifier field
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Name field
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Address field
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Phone number field
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Email field
        /// </summary>
        public string Email { get; set; }
    }
}

/*
 * Maps one row of the jobs.schedule table through Entity Framework attributes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.UTL.Models
{
    /// <summary>
    /// Um trabalho em fila (jobs.schedule), como um e-mail a enviar mais tarde.
    /// </summary>
    [Table("schedule", Schema = "jobs")]
    public class JobSchedule
    {
        /// <summary>
        /// Because it is named Id, Entity Framework takes it as the key by convention, and as an
        /// int key it is store-generated.
        /// </summary>
        public int Id { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public int Priority { get; set; }
        public int MaxRetries { get; set; }
        public int Retries { get; set; }
        public bool Completed { get; set; }
        public string SerializedObject { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// The three nullable dates map to columns that allow NULL; CreatedOn is not nullable, so
        /// its column is required.
        /// </summary>
        public DateTime? ScheduledTo { get; set; }
        public DateTime? FirstSentOn { get; set; }
        public DateTime? LastSentOn { get; set; }
    }
}

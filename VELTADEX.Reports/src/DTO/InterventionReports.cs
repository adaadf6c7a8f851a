/*
 * Data rows for an intervention report: one row per intervention, each holding its own list of
 * contact rows made of a name, a contact value and its type.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.Reports.DTO
{
    public class InterventionReport
    {
        public int Id { get; set; }

        public string Commonhold { get; set; }

        public string Priority { get; set; }

        public string Status { get; set; }

        public string Technician { get; set; }

        public string InitialObservations { get; set; }
        
        public bool FullSweep { get; set; }
        
        /// <summary>
        /// Not initialised here, so it stays null until the producer assigns a list.
        /// </summary>
        public List<InterventionContactReport> Contacts { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }
    }

    public class InterventionContactReport
    {
        public string ContactName { get; set; }
        public string Contact { get; set; }
        public string ContactType { get; set; }
    }
}

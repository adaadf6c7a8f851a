using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.Insurance
{
    /// <summary>
    /// Entity to store nd manage Commonhold Insurance CRUD
    /// </summary>
    public class CommonholdInsuranceCRUD
    {
        /// <summary>
        /// Unique identification
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Company name from insurance CRUD object
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Company identification 
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Commonhold identification
        /// </summary>
        public string CommonholdId { get; set; }

        /// <summary>
        /// Active insurance
        /// </summary>
        public bool? Active { get; set; }

        /// <summary>
        /// Insurance init date
        /// </summary>
        public DateTime? InitDate { get; set; }

        /// <summary>
        /// Insurance end date
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Police number
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Payment method
        /// </summary>
        public string Payment { get; set; }

        /// <summary>
        /// Observation field
        /// </summary>
        public string Obs { get; set; }

        /// <summary>
        /// JANUARY Month for the mounth its applied
        /// </summary>
        public bool? Januray { get; set; } = false;

        /// <summary>
        /// FEBRUARY Month for the mounth its applied
        /// </summary>
        public bool? February { get; set; } = false;

        /// <summary>
        /// MARCH Month for the mounth its applied
        /// </summary>
        public bool? March { get; set; } = false;

        /// <summary>
        /// APRIL Month for the mounth its applied
        /// </summary>
        public bool? April { get; set; } = false;

        /// <summary>
        /// MAY Month for the mounth its applied
        /// </summary>
        public bool? May { get; set; } = false;

        /// <summary>
        /// JUNE Month for the mounth its applied
        /// </summary>
        public bool? June { get; set; } = false;

        /// <summary>
        /// JULY Month for the mounth its applied
        /// </summary>
        public bool? July { get; set; } = false;

        /// <summary>
        /// AUGUST Month for the mounth its applied
        /// </summary>
        public bool? August { get; set; } = false;

        /// <summary>
        /// SEPTEMBER Month for the mounth its applied
        /// </summary>
        public bool? September { get; set; } = false;

        /// <summary>
        /// OCTOBER Month for the mounth its applied
        /// </summary>
        public bool? October { get; set; } = false;

        /// <summary>
        /// NOVEMBER Month for the mounth its applied
        /// </summary>
        public bool? November { get; set; } = false;

        /// <summary>
        /// DECEMBER Month for the mounth its applied
        /// </summary>
        public bool? December { get; set; } = false;

        /// <summary>
        /// Updates associated to the Insurance
        /// </summary>
        public List<CommonholdInsuranceUpdate> Updates { get; set; }

    }
}

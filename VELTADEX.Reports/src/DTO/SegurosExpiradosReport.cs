/*
 * Flat data row for an expired-insurance report, one per unit and policy, carrying the commonhold,
 * its holder, spouse and attourney details.
 */
using System;

namespace VELTADEX.Reports.DTO
{
    public class SegurosExpiradosReport
    {
        public string CommonholdName { get; set; }
        public string CommonholdAddress { get; set; }
        public string CommonholdVATNumber { get; set; }

        public string HolderName { get; set; }
        public string HolderAddress { get; set; }
        public string SpouseName { get; set; }

        public string AttourneyName { get; set; }
        public string AttourneyAddress { get; set; }

        public string UnitName { get; set; }

        public string PolicyNumber { get; set; }
        public string PolicyInsurer { get; set; }
        /// <summary>
        /// Nullable, so a policy with no known expiration date can still be listed.
        /// </summary>
        public DateTime? PolicyExpirationDate { get; set; }
    }
}

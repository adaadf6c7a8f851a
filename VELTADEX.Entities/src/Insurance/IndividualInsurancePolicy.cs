using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.Insurance
{
    /// <summary>
    /// Data for one unit's individual policy, with commonhold, holder, optional attorney and
    /// insurer details flattened together.
    /// </summary>
    public class IndividualInsurancePolicy
    {
        // Basic commonhold information

        /// <summary>
        /// Commonhold identification
        /// </summary>
        public string CommonholdId { get; set; }

        /// <summary>
        /// Name of the commonhold
        /// </summary>
        public string CommonholdName { get; set; }

        /// <summary>
        /// Address of the commonhold (first line)
        /// </summary>
        public string CommonholdAddress { get; set; }

        /// <summary>
        /// Commonhold VAT number (NIF)
        /// </summary>
        public string CommonholdVATNumber { get; set; }

        // Basic holder information

        /// <summary>
        /// Unique identification from the holder
        /// </summary>
        public int HolderId { get; set; }

        /// <summary>
        /// Holder name
        /// </summary>
        public string HolderName { get; set; }

        /// <summary>
        /// Holder address (first line)
        /// </summary>
        public string HolderAddress { get; set; }

        /// <summary>
        /// Holders spouses name if any. Otherwise is null or empty
        /// </summary>
        public string SpouseName { get; set; }

        // Basic attorney information (if any)

        /// <summary>
        /// Unique identification from the attorney
        /// </summary>
        public int? AttourneyId { get; set; }

        /// <summary>
        /// Name of the attorney the holder has given power to
        /// </summary>
        public string AttourneyName { get; set; }

        /// <summary>
        /// Address of the attourney (first line)
        /// </summary>
        public string AttourneyAddress { get; set; }

        // Units information

        /// <summary>
        /// Unit/fraction id from the PV related to the specific policy
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// Unit/Fraction name
        /// </summary>
        public string UnitName { get; set; }

        // Policy information

        /// <summary>
        /// Police number id
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Police insurer name (Companhia)
        /// </summary>
        public string PolicyInsurer { get; set; }

        /// <summary>
        /// Police expiration date
        /// </summary>
        public DateTime? PolicyExpirationDate { get; set; }

        // Other

        /// <summary>
        /// List of known holder contacts
        /// </summary>
        public List<string> HolderContacts { get; set; }

        /// <summary>
        /// List of known attourney contacts
        /// </summary>
        public List<string> AttourneyContacts { get; set; }
    }
}

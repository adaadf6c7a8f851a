/*
 * Headline record for one commonhold, identified by a string Id, with identity, address, dates,
 * size totals and charge-day settings. Every non-string field is nullable, so unset values stay
 * null instead of taking defaults.
 */
using System;

namespace VELTADEX.Entities.Commonholds
{
    public class CommonholdPrimaryInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string VATNumber { get; set; }

        public string Address { get; set; }

        public DateTime? ConstructionDate { get; set; }

        public DateTime? AdmissionDate { get; set; }

        public short? Zones { get; set; }

        public short? Units { get; set; }

        public decimal? Permilage { get; set; }

        public string Obs { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Both day fields are plain nullable ints with no range check in this type.
        /// </summary>
        public int? ChargeIssuanceDay { get; set; }

        public int? ChargeDay { get; set; }

        public string TaxId { get; set; }

        public decimal? TaxValue { get; set; }
    }
}

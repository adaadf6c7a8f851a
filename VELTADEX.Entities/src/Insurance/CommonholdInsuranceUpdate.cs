/*
 * One update of an insurance, keyed by its own id and the parent InsuranceId. It carries the new
 * dates, amounts and active flag, all of them optional.
 */
using System;

namespace VELTADEX.Entities.Insurance
{
    public class CommonholdInsuranceUpdate
    {

        public int ActiveInsuiranceId { get; set; }

        public int InsuranceId { get; set; }

        public DateTime? InitDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? DueDate { get; set; }

        public decimal? Mandatory { get; set; }

        public decimal? Capital { get; set; }

        public decimal? Premium { get; set; }

        public bool? Active { get; set; }
    }
}

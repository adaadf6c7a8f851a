/*
 * Detail of one insurance: its amounts, its start, end and due dates, and a per-unit breakdown in
 * UnitsDetails. Every amount and date is nullable, so a missing value stays null instead of zero.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.Insurance
{
    public class CommonholdInsuranceDetailView
    {
        public int InsuranceId { get; set; }

        public decimal? Mandatory { get; set; }

        public decimal? Capital { get; set; }

        public decimal? Premium { get; set; }

        public DateTime? InitDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? DueDate { get; set; }

        public List<CommonholdUnitInsuranceEntry> UnitsDetails { get; set; }
    }
}

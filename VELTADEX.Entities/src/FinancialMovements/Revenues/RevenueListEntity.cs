/*
 * One page of revenue listing results, plus the total value and row count across all pages.
 */
using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.FinancialMovements.Revenues
{
    public class RevenueListEntity
    {
        public decimal TotalValue { get; set; }

        public int TotalCount { get; set; }

        /// <summary>
        /// Rounds up: 101 rows at 50 per page gives 101 / 50.0 = 2.02, so 3 pages. Zero rows gives
        /// 0 pages.
        /// </summary>
        public int TotalPages => (int)Math.Ceiling(TotalCount / (double)PageSize);

        public List<RevenueListEntryEntity> Revenues { get; set; }

        public int Page{ get; set; } = 1;

        public int PageSize { get; set; } = 50;
    }
}

/*
 * Revenue list filter that adds a liquidation state to the shared commonhold, supplier, date and
 * paging criteria.
 */
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.Interfaces;
using VELTADEX.UTL;

namespace VELTADEX.Entities.FinancialMovements.Revenues
{
    public class RevenueListFilter: BaseMainFilter
    {
        public LiquidationStateEnum LiquidationState { get; set; }
    }
}

/*
 * Search criteria for financial movements. It extends the entity search filter with supplier,
 * rubric, liquidation, listing, processual and ordering options.
 */
using VELTADEX.Entities.Enums;

namespace VELTADEX.Entities.Search
{
    public class FinantialMovementsSearchFilter : EntitySearchFilter
    {
        public string CommonholdName { get; set; }
        public int? SupplierId { get; set; }
        public string SupplierName { get; set; }
        public int? RubricId { get; set; }
        public string RubricName { get; set; }
        public bool PriorToMaxDate { get; set; }
        public LiquidationStateEnum? LiquidationState { get; set; }
        public ExpenseListingTypeEnum? ListingType { get; set; }
        public ExpenseProcessualTypeEnum? ProcessualType { get; set; }
        public ExpensePrintOrderByEnum? OrderBy { get; set; }

        public FinantialMovementsSearchFilter Clone()
        {
            // Copies only the Filters dictionary into a new one. Keys added to either object later
            // stay separate, but the values are shared, and the properties declared here keep
            // their defaults on the copy.
            return new FinantialMovementsSearchFilter
            {
                Filters = new System.Collections.Generic.Dictionary<string, object>(Filters)
            };
        }
    }
}

/*
 * Two totals, each as a count and as a money amount: one for everything and one for a conditional
 * subset.
 */
namespace VELTADEX.Entities
{
    public class ItemsCount
    {
        public decimal TotalMonetary { get; set; }
        public decimal ConditionalMonetary { get; set; }
        public int Total { get; set; }
        public int ConditionalCount { get; set; }
    }
}

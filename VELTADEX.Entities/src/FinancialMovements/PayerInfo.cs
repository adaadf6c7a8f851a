/*
 * Minimal id-and-name pair for a payer in financial movement data.
 */
namespace VELTADEX.Entities.FinancialMovements
{
    public class PayerInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}

/*
 * Id and name pair of a supplier, for selection lists.
 */
namespace VELTADEX.Entities.FinancialMovements
{
    public class SupplierComboBoxEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}

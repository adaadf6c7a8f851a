/*
 * Groups a revenue with its payments and a supplier id-and-name pair. Payments is an enumerable
 * here, not a list.
 */
using System.Collections.Generic;

namespace VELTADEX.Entities.FinancialMovements.Revenues
{
    public class RevenueCRUDEntity
    {
        public IEnumerable<PaymentEntity> Payments { get; set; }
        public RevenueEntity Revenue { get; set; }
        public SupplierComboBoxEntity Supplier { get; set; }
    }
}

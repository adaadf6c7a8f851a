/*
 * Groups an expense record with its payment list and a supplier id-and-name pair in one object.
 */
using System.Collections.Generic;

namespace VELTADEX.Entities.FinancialMovements.Expenses
{
    public class ExpenseCRUDEntity
    {
        public List<PaymentEntity> Payments { get; set; }
        public ExpenseEntity Expense { get; set; }
        public SupplierComboBoxEntity Supplier { get; set; }
    }
}

/*
 * Maps to the PaymentMethod table: a full name and a short name for each method, plus the
 * inherited audit columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Audit = VELTADEX.Entities.Audit;

namespace VELTADEX.Entities.FinancialMovements
{
    [Table("PaymentMethod")]
    public class PaymentMethodEntity : Audit
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
    }
}

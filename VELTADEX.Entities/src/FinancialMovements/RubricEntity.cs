/*
 * Maps to the Rubric table: a named rubric with an optional IRS number and the inherited audit
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Audit = VELTADEX.Entities.Audit;

namespace VELTADEX.Entities.FinancialMovements
{
    [Table("Rubric")]
    public class RubricEntity : Audit
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? IRS { get; set; }
    }
}

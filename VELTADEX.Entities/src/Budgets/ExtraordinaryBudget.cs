/*
 * Models an extraordinary budget and the rows that spread its value across zones and units. Each
 * distribution row points back to its budget through ExtraordinaryBudgetId and the
 * ExtraordinaryBudget navigation, and the budget holds the rows in Details. DistributionType
 * chooses between an equal split and a proportional split, and the budget inherits Audit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VELTADEX.Entities.Budgets
{
    public class ExtraordinaryBudgetDistribution
    {
        [Key]
        public long Id { get; set; }
        /// <summary>
        /// Links this row to its parent budget's int Id.
        /// </summary>
        public int ExtraordinaryBudgetId { get; set; }
        
        public int ZoneId { get; set; }
        public string UnitId { get; set; }
        public decimal Value { get; set; }
        public DateTime Date { get; set; }

        public virtual ExtraordinaryBudget ExtraordinaryBudget { get; set; }
    }

    public class ExtraordinaryBudget : Audit
    {
        [Key]
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        [MaxLength(100)]
        public string Description { get; set; }
        public decimal Value { get; set; }
        public int Installments { get; set; }
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Stores only the chosen mode; no shares are computed in this type.
        /// </summary>
        public DistributionTypes DistributionType { get; set; }

        public ICollection< ExtraordinaryBudgetDistribution> Details { get; set; }

        public enum DistributionTypes
        {
            Equitative,
            Proportional
        }
    }
}

/*
 * Shapes expense listings. Each ExpenseListEntryEntity is one expense with its payments.
 * ExpensesListEntity wraps one page of entries with a total value and paging numbers.
 * ExpensesReportEntity groups entries under one commonhold, rubric and supplier with a count and a
 * total. ExpenseListFilters adds a settlement state to BaseMainFilter.
 */
using VELTADEX.Entities.Enums;
using System;
using System.Collections.Generic;

namespace VELTADEX.Entities.FinancialMovements.Expenses
{
    public class ExpenseListEntryEntity
    {
        public int Id { get; set; }

        public string CommonholdId { get; set; }
        public string CommonholdName { get; set; }

        public string ExpenseNumber { get; set; }

        public int SupplierId { get; set; }
        public string SupplierName { get; set; }

        public string DocumentNumber { get; set; }

        public int RubricId { get; set; }
        public string RubricName { get; set; }
        public string Description { get; set; }

        public DateTime ExpenseDate { get; set; }
        public DateTime? DueDate { get; set; }

        public decimal? Value { get; set; }

        public bool Settled { get; set; }

        /// <summary>
        /// Starts as an empty list, so reading Payments does not return null unless a caller
        /// assigns null.
        /// </summary>
        public IEnumerable<PaymentEntity> Payments { get; set; } = new List<PaymentEntity>();
    }

    public class ExpenseListFilters : BaseMainFilter
    {
        public LiquidationStateEnum LiquidationState { get; set; }
    }

    public class ExpensesListEntity
    {
        /// <summary>
        /// Page defaults to 1 and PageSize defaults to 50.
        /// </summary>
        public int Page { get; set; } = 1;
        public int PageSize { get; set; } = 50;
        public decimal ExpensesTotalValue { get; set; }
        public int TotalCount { get; set; }

        /// <summary>
        /// Casting to double avoids integer division, and Ceiling rounds up. For example, 101 items
        /// at 50 per page gives 2.02, which becomes 3, and 0 items gives 0. PageSize must be
        /// nonzero.
        /// </summary>
        public int TotalPages => (int) Math.Ceiling((double) TotalCount/PageSize);

        public List<ExpenseListEntryEntity> Expenses { get; set; }
    }

    public class ExpensesReportEntity
    {
        public string CommonholdName { get; set; }
        public string CommonholdId { get; set; }
        public string RubricName { get; set; }
        public int RubricId { get; set; }
        public string SupplierName { get; set; }
        public int SupplierId { get; set; }
        public int TotalCount { get; set; }
        public decimal ExpensesTotalValue { get; set; }
        public List<ExpenseListEntryEntity> Expenses { get; set; }
    }
}

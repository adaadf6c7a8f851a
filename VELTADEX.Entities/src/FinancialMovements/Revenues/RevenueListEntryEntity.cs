/*
 * Flattened revenue row for lists, carrying commonhold, supplier and rubric names beside the ids.
 * Its Value is nullable, unlike the required value in RevenueEntity.
 */
using VELTADEX.Entities.Interfaces;
using System;

namespace VELTADEX.Entities.FinancialMovements.Revenues
{
    public class RevenueListEntryEntity
    {
        public int Id { get; set; }
        public string CommonholdId { get; set; }
        public string CommonholdName { get; set; }
        public string RevenueNumber { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
        public string DocumentNumber { get; set; }
        public string RubricName { get; set; }
        public DateTime RevenueDate { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal? Value { get; set; }
        public bool Settled { get; set; }
    }
}

/*
 * A row in a commonhold's list of financial movements. The kind of source record is shown by which
 * of the four nullable foreign ids is set.
 */
using VELTADEX.Entities.Enums;
using System;

namespace VELTADEX.Entities.FinancialMovements
{
    public class CommonholdFinancialMovement
    {
        public int? ExpenseId { get; set; }
        public int? RevenueId { get; set; }
        public int? ReceiptId { get; set; }
        public int? CreditId { get; set; }

        public int Id { get; set; }
        public decimal Value { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public bool MovementChecked { get; set; }

        public string DocumentNumber { get; set; }

        public string PaymentMethod { get; set; }

        /// <summary>
        /// Checked in a fixed order: Expense, Revenue, Receipt, Credit. The first id that has a
        /// value wins, so a row with ExpenseId 5 and RevenueId 7 reports Expense. With no id set,
        /// the result is Unkown.
        /// </summary>
        public FinancialMovementTypeEnum MovementType
        {
            get
            {
                if (ExpenseId.HasValue)
                    return FinancialMovementTypeEnum.Expense;

                if (RevenueId.HasValue)
                    return FinancialMovementTypeEnum.Revenue;

                if (ReceiptId.HasValue)
                    return FinancialMovementTypeEnum.Receipt;

                if (CreditId.HasValue)
                    return FinancialMovementTypeEnum.Credit;

                return FinancialMovementTypeEnum.Unkown;
            }
        }
    }
}

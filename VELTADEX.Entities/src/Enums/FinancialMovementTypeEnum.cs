/*
 * Financial movement kinds, each with a Portuguese Description attribute that reflection can read;
 * Unkown at 0 is the default.
 */
using System.ComponentModel;

namespace VELTADEX.Entities.Enums
{
    public enum FinancialMovementTypeEnum
    {
        [Description("Desconhecido")]
        Unkown = 0,
        [Description("Receita")]
        Revenue = 1,
        [Description("Despesa")]
        Expense = 2,
        [Description("Recibo")]
        Receipt = 3,
        [Description("Crédito")]
        Credit = 4
    }
}

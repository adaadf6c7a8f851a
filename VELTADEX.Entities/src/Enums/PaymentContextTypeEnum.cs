/*
 * Numbering starts at 1, so a default value of 0 matches no member.
 */
namespace VELTADEX.Entities.Enums
{
    public enum PaymentContextTypeEnum
    {
        Expense = 1,
        Revenue = 2
    }
}

/*
 * Five expense categories with explicit values, and All at 0 is the default.
 */
namespace VELTADEX.Entities.Enums
{
    public enum ExpenseProcessualTypeEnum
    {
        All = 0,
        Budget = 1,
        ReserveFund = 2,
        Insurance = 3,
        Extraordinary = 4
    }
}

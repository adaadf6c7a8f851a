/*
 * Explicit values 0 to 3 pick an expense listing mode, and an unset field holds Summarized.
 */
namespace VELTADEX.Entities.Enums
{
    public enum ExpenseListingTypeEnum
    {
        Summarized = 0,
        Detailed = 1,
        ByExpenseDueDate = 2,
        PaidByMeAndReimbursedByFree = 3
    }
}

/*
 * Two sort orders for printed expenses, and Date at 0 is the default.
 */
namespace VELTADEX.Entities.Enums
{
    public enum ExpensePrintOrderByEnum
    {
        Date = 0,
        ReleaseNumber = 1
    }
}

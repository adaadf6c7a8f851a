/*
 * Declares a class with no members.
 */
namespace VELTADEX.Entities.Commonholds
{
    public class CommonholdSearchResult
    {
    }
}

/*
 * Filter modes carried by IFilter.FilterType. Each repository that reads a filter decides how a
 * mode is applied.
 */
namespace VELTADEX.Entities.Interfaces
{
    public enum FilterType
    {
        All,
        Any,
        None,
        Search,
        Simple,
        Specific,
        Starts,
        SearchBy,
        Negative,
        Rented
    }
}

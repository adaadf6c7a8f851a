/*
 * Filter contract whose type parameter only binds a filter class to the entity it queries.
 */
namespace VELTADEX.Entities.Interfaces
{
    public interface IFilter<T>
    {
        FilterType FilterType { get; set; }
    }
}

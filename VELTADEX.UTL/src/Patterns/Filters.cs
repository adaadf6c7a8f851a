namespace VELTADEX.Patterns.Filters
{
    /// <summary>
    /// Como se combinam os critérios de um filtro: todos, algum ou nenhum.
    /// </summary>
    public enum FilterType
    {
        All,
        Any,
        None
    }

    /// <summary>
    /// Filtro de uma lista de T.
    /// </summary>
    public interface IFilter<T>
    {
        FilterType FilterType { get; set; }
    }
}

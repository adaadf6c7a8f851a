namespace VELTADEX.Documents
{
    /// <summary>
    /// Marks the builders of the Word tables that the templates name.
    /// </summary>
    public interface ITableBuilder
    {
    }
}

using System.Threading.Tasks;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Entities.Search;

namespace VELTADEX.Documents.Contracts.TemplateBuilders
{
    /// <summary>
    /// Builds the table a template names ("%Name") for the given search.
    /// </summary>
    public interface ITableBuilder
    {
        Task<Table> GetTableAsync(SearchFilter filter, string tableName);
    }
}

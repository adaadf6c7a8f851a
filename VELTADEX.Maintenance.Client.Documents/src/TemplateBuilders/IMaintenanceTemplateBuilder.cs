/*
 * Contract for building a document as a string from a search filter.
 */
using VELTADEX.Entities.Search;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Documents.TemplateBuilders
{
    public interface IMaintenanceTemplateBuilder
    {
        Task<string> CreateDocumentAsync(SearchFilter filtro);
    }
}

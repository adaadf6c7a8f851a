using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IDocumentService
{
    /// <summary>The commonhold's external documents of a property ("A" assembly, "C" commonhold) and type.</summary>
    IEnumerable<DocumentViewModel> GetDocuments(string commonholdId, string property, string type);

    /// <summary>The document, or null.</summary>
    DocumentViewModel GetDocument(int id);
}

/*
 * Lists or fetches a commonhold's externally stored documents and labels each with its type's
 * display name. Both public methods load the rows, look up the name through TypeName and map the
 * result with ToViewModel. ToViewModel puts the file location in Path and the type name in
 * Context.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities.Documents;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class DocumentService : IDocumentService
{
    private readonly IGCIContext _db;

    public DocumentService(IGCIContext db)
    {
        _db = db;
    }

    public IEnumerable<DocumentViewModel> GetDocuments(string commonholdId, string property, string type)
    {
        var documents = _db.DocumentoExterno.AsNoTracking()
                           .Where(x => x.CodCondominio == commonholdId && x.Propriedade == property && x.Tipo == type)
                           .ToList();
        // TypeName is called inside the lambda, so the name lookup runs once per document, and
        // every result gets the same name.
        return documents.Select(x => ToViewModel(x, TypeName(type))).ToList();
    }

    public DocumentViewModel GetDocument(int id)
    {
        var document = _db.DocumentoExterno.AsNoTracking().FirstOrDefault(x => x.DocumentoID == id);
        return document == null ? null : ToViewModel(document, TypeName(document.Tipo));
    }

    private string TypeName(string type)
    {
        // When no configured name is found, or the name is null, the raw type code is returned in
        // its place.
        return _db.DocumentoExternoContextoNegocioTipo.AsNoTracking().Where(x => x.ContextoId == type).Select(x => x.Nome).FirstOrDefault() ?? type;
    }

    private static DocumentViewModel ToViewModel(DocumentoExterno document, string typeName)
    {
        return new DocumentViewModel
        {
            ID = document.DocumentoID,
            CommonholdId = document.CodCondominio,
            Path = document.Localizacao,
            DateCreation = document.DataEntrada,
            Context = typeName
        };
    }
}

// Tables of the desktop's main database (VELTADEX.DAL's EDMX classes of the same names, stored as
// doc.DocumentosExternos and config.DocumentosExternosContextoNegocioTipo), with the columns the portal reads.
namespace VELTADEX.PortalCondomino.Entities.Documents;

/// <summary>
/// A document filed outside the database (Localizacao), of a property (Propriedade: "A" assembly,
/// "C" commonhold) and a type (Tipo).
/// </summary>
public class DocumentoExterno
{
    public int DocumentoID { get; set; }
    public string Localizacao { get; set; }
    public DateTime DataEntrada { get; set; }
    public string Propriedade { get; set; }
    public string Tipo { get; set; }
    public string CodCondominio { get; set; }
}

/// <summary>
/// The name of a document type (ContextoId) within its business context.
/// </summary>
public class DocumentoExternoContextoNegocioTipo
{
    public string ContextoId { get; set; }
    public string ContextoNegocio { get; set; }
    public string Nome { get; set; }
}

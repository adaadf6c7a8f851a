// Tables of the desktop's main database (VELTADEX.DAL's EDMX classes of the same names), with the columns
// the portal reads.
namespace VELTADEX.PortalCondomino.Entities.Holders;

public class TPagador
{
    public int CodPagador { get; set; }
    public string Nome { get; set; }
    public string Morada { get; set; }
    public string MoradaFact { get; set; }
    public string NContribuinte { get; set; }
    public string Telefones { get; set; }
    public string Email { get; set; }
    public string Email1 { get; set; }
    public string Email2 { get; set; }
}

/// <summary>
/// A payer of a unit of a commonhold, as owner or tenant (TipoPagador), from DataInicio to DataFim.
/// </summary>
public class PagadoresCondominio
{
    public int CodPagador { get; set; }
    public short TipoPagador { get; set; }
    public string CodCondominio { get; set; }
    public string CodFraccao { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
}

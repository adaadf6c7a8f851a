// Tables of the desktop's main database (VELTADEX.DAL's EDMX classes of the same names), with the columns
// the portal reads.
namespace VELTADEX.PortalCondomino.Entities.Bank;

public class TConta
{
    public int CodConta { get; set; }
    public string Banco { get; set; }
    public string Titular { get; set; }
    public string NIB { get; set; }
    public string Conta { get; set; }
}

public class TContaCondom
{
    public int CodContaCondom { get; set; }
    public int? CodConta { get; set; }
    public string CodCondominio { get; set; }
    public bool? ContaPrincipal { get; set; }
}

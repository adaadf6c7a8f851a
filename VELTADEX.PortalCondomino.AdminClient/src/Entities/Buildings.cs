// Tables of the desktop's main database (VELTADEX.DAL's EDMX classes of the same names), with the columns
// the portal reads.
namespace VELTADEX.PortalCondomino.Entities.Buildings;

public class TCondominio
{
    public string CodCondominio { get; set; }
    public string Nome { get; set; }
    public string NContribuinte { get; set; }
    public string Morada { get; set; }
}

public class TFraccao
{
    public string CodFraccao { get; set; }
    public string CodCondominio { get; set; }
    public string Nome { get; set; }
}

public class TAssembleia
{
    public int CodAssembleia { get; set; }
    public string CodCondominio { get; set; }
    public DateTime? Data { get; set; }
    public bool? Extraordinaria { get; set; }
}

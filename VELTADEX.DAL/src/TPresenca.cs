/*
 * Links CodAssembleia to a CodFraccao and CodCondominio pair, nothing more.
 */
namespace VELTADEX.DAL
{
    public partial class TPresenca
    {
        public int CodAssembleia { get; set; }
        public string CodFraccao { get; set; }
        public string CodCondominio { get; set; }
    }
}

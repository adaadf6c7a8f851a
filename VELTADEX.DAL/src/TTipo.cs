/*
 * Pairs an integer CodTipo with a Descricao string, nothing more.
 */
namespace VELTADEX.DAL
{
    public partial class TTipo
    {
        public int CodTipo { get; set; }
        public string Descricao { get; set; }
    }
}

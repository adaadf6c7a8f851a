/*
 * Pairs an integer idTipoOcorrencia with a Descricao string, nothing more.
 */
namespace VELTADEX.DAL
{
    public partial class TTipoOcorrencia
    {
        public int idTipoOcorrencia { get; set; }
        public string Descricao { get; set; }
    }
}

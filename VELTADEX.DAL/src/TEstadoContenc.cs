/*
 * Pairs an integer code with a Nome string, with no logic.
 */
namespace VELTADEX.DAL
{
    public partial class TEstadoContenc
    {
        public int CodEstadoContenc { get; set; }
        public string Nome { get; set; }
    }
}

/*
 * Pairs an integer CodTipoConta with a Nome string, nothing more.
 */
namespace VELTADEX.DAL
{
    public partial class TTipoConta
    {
        public int CodTipoConta { get; set; }
        public string Nome { get; set; }
    }
}

/*
 * Plain record pairing an int code with a name string.
 */
namespace VELTADEX.DAL
{
    public class TCompanhia
    {
        public int CodCompanhia { get; set; }
        public string Nome { get; set; }
    }
}

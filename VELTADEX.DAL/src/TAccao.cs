/*
 * Plain record pairing an int code with a description text.
 */
namespace VELTADEX.DAL
{
    public class TAccao
    {
        public int CodAccao { get; set; }
        public string Descricao { get; set; }
    }
}

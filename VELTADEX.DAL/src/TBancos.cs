/*
 * Plain lookup record of an int ID with three string fields.
 */
namespace VELTADEX.DAL
{
    public class TBancos
    {
        public int ID { get; set; }
        public string Codigo { get; set; }
        public string Banco { get; set; }
        public string Sigla { get; set; }
    }
}

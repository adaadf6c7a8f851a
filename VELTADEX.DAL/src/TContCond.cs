/*
 * Plain link record pairing an int contact code with a condominium code.
 */
namespace VELTADEX.DAL
{
    public class TContCond
    {
        public int CodContacto { get; set; }
        public string CodCondominio { get; set; }
    }
}

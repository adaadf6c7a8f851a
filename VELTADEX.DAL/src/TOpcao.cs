/*
 * Holds two strings, Opcao and Cod_Opcao, with no logic.
 */
namespace VELTADEX.DAL
{
    public partial class TOpcao
    {
        public string Opcao { get; set; }
        public string Cod_Opcao { get; set; }
    }
}

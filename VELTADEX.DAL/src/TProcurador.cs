/*
 * Holds one TProcurador contact record as strings beside a non-nullable CodProcurador that starts
 * at 0; TPagador.CodProcurador holds a nullable number of the same name.
 */
namespace VELTADEX.DAL
{
    public partial class TProcurador
    {
        public int CodProcurador { get; set; }
        public string Nome { get; set; }
        public string Morada { get; set; }
        public string NContribuinte { get; set; }
        public string Telefones { get; set; }
        public string Obs { get; set; }
        public string Email { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string FormaTratamento { get; set; }
    }
}

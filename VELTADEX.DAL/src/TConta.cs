/*
 * Plain record keyed by an int CodConta, with an optional CodTipoConta, an optional opening date
 * and otherwise free strings; NIB and Conta are strings, and no format or length is checked here.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TConta
    {
        public int CodConta { get; set; }
        public string Banco { get; set; }
        public Nullable<int> CodTipoConta { get; set; }
        public string Titular { get; set; }
        public string NIB { get; set; }
        public Nullable<System.DateTime> DtAbertura { get; set; }
        public string Gestor { get; set; }
        public string Agencia { get; set; }
        public string Morada { get; set; }
        public string Telefones { get; set; }
        public string Obs { get; set; }
        public string Conta { get; set; }
    }
}

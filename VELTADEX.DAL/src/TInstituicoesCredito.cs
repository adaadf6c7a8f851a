/*
 * Holds one record identified by a string Codigo, plus the date, short sequence number (at most
 * 32767) and file name of a last send.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TInstituicoesCredito
    {
        public string Codigo { get; set; }
        public string Sigla { get; set; }
        public string Nome { get; set; }
        public string Identificacao { get; set; }
        public Nullable<System.DateTime> DataUltimoEnvio { get; set; }
        public Nullable<short> UltimaSequencia { get; set; }
        public string UltimoFicheiro { get; set; }
    }
}

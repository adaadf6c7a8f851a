/*
 * Flat row that pairs a document type and optional code with a related document type and required
 * code; Valor and Saldo are required decimals and can never be null.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class pr_CalculaContaCorrente_Result
    {
        public int ID { get; set; }
        public string CodFraccao { get; set; }
        public string Nome { get; set; }
        public decimal Valor { get; set; }
        public string TipoDocumento { get; set; }
        public Nullable<int> CodigoDocumento { get; set; }
        public string TipoDocumentoRelacao { get; set; }
        public int CodigoDocumentoRelacao { get; set; }
        public Nullable<System.DateTime> DataDocumento { get; set; }
        public string Descricao { get; set; }
        public decimal Saldo { get; set; }
    }
}

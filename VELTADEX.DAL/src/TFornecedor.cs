/*
 * Holds one TFornecedor contact record as plain strings, including three separate e-mail fields
 * that nothing here validates or keeps in step.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TFornecedor
    {
        public int CodFornecedor { get; set; }
        public string Nome { get; set; }
        public string Morada { get; set; }
        public string NContribuinte { get; set; }
        public string Telefones { get; set; }
        public string Contacto { get; set; }
        /// <summary>
        /// Nullable decimal, so null stays distinct from a value of 0.
        /// </summary>
        public Nullable<decimal> Comissao { get; set; }
        public string Obs { get; set; }
        public Nullable<int> CodTipo { get; set; }
        public string Email { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string FormaTratamento { get; set; }
        public string NIB { get; set; }
    }
}

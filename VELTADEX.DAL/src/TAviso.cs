/*
 * Plain record carrying an optional NAviso number, Mes and Ano as strings, optional fraction, zone
 * and payer codes, a TipoProc and CodProc pair, two decimal amounts, and created and altered audit
 * fields.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TAviso
    {
        public int CodAviso { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<int> NAviso { get; set; }
        /// <summary>
        /// Held as a string, so comparison and sorting are textual: "10" sorts before "9" unless
        /// values are padded the same way.
        /// </summary>
        public string Mes { get; set; }
        public string Ano { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public string CodFraccao { get; set; }
        public Nullable<int> CodZona { get; set; }
        public Nullable<System.DateTime> DtVencimento { get; set; }
        public Nullable<int> CodPagador { get; set; }
        public string TipoProc { get; set; }
        public Nullable<int> CodProc { get; set; }
        public string Descricao { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public Nullable<decimal> Debito { get; set; }
        public string CriadoPor { get; set; }
        public Nullable<System.DateTime> CriadoEm { get; set; }
        public string AlteradoPor { get; set; }
        public Nullable<System.DateTime> AlteradoEm { get; set; }
    }
}

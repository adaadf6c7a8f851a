/*
 * Plain record keyed by CodCredito, holding condominium, fraction and payer codes, optional
 * NCredito and NRecibo numbers, two decimal amounts, bank and document strings, and audit fields
 * like those on TAviso.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TCredito
    {
        public int CodCredito { get; set; }
        public string CodCondominio { get; set; }
        public string CodFraccao { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public Nullable<int> NCredito { get; set; }
        public Nullable<int> NRecibo { get; set; }
        public Nullable<int> CodPagador { get; set; }
        /// <summary>
        /// Decimal? rather than double, so amounts keep exact decimal digits; null is distinct from
        /// 0, and sums over these must handle it.
        /// </summary>
        public Nullable<decimal> Valor { get; set; }
        public Nullable<decimal> Credito { get; set; }
        public string TipoDoc { get; set; }
        public string Banco { get; set; }
        public string ContaBancaria { get; set; }
        public string NDocumento { get; set; }
        public string Descricao { get; set; }
        public string CriadoPor { get; set; }
        public Nullable<System.DateTime> CriadoEm { get; set; }
        public string AlteradoPor { get; set; }
        public Nullable<System.DateTime> AlteradoEm { get; set; }
    }
}

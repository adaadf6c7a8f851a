/*
 * Holds one TZona row for a CodCondominio: counts, permilagem values, starting balances and two
 * double auxiliary ratios.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TZona
    {
        public int CodZona { get; set; }
        public string CodCondominio { get; set; }
        public string Nome { get; set; }
        public Nullable<short> NFraccoes { get; set; }
        public string Morada { get; set; }
        public Nullable<decimal> Permilagem { get; set; }
        public Nullable<decimal> PermSeg { get; set; }
        public Nullable<short> NFracSeg { get; set; }
        public Nullable<decimal> SaldoInicial { get; set; }
        public Nullable<decimal> SaldoInicialFR { get; set; }
        /// <summary>
        /// double, not decimal like Permilagem, so 0.1 + 0.2 gives 0.30000000000000004 and exact
        /// comparisons can fail.
        /// </summary>
        public Nullable<double> PermilagemAux1 { get; set; }
        public Nullable<double> PermilagemAux2 { get; set; }
    }
}

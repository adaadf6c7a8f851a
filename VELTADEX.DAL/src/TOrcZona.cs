/*
 * Holds per-zone TOrcamento settings; MesesOrc and MesesFR are strings, so which months they list
 * and in what format is left to callers.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TOrcZona
    {
        public int CodOrcZona { get; set; }
        public Nullable<int> CodOrcamento { get; set; }
        public Nullable<int> CodZona { get; set; }
        public string MesesOrc { get; set; }
        public string MesesFR { get; set; }
        public Nullable<decimal> ValorFR { get; set; }
        public string PagamentoFR { get; set; }
        public string ReparticaoFR { get; set; }
    }
}

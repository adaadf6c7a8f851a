/*
 * Holds one nullable Valor for a CodFraccao within a CodOrcamento and CodZona, the same as
 * TOrcFraccao minus the rubrica codes.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TorcFraccaoFR
    {
        public int CodOrcFraccaoFR { get; set; }
        public Nullable<int> CodOrcamento { get; set; }
        public Nullable<int> CodZona { get; set; }
        public string CodFraccao { get; set; }
        public Nullable<decimal> Valor { get; set; }
    }
}

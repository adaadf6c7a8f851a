/*
 * Holds one nullable Valor for a combination of CodOrcamento, CodZona, CodRubrica, CodSubRubrica
 * and CodFraccao; CodFraccao is a string while the other codes are ints.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TOrcFraccao
    {
        public int CodOrcFraccao { get; set; }
        public Nullable<int> CodOrcamento { get; set; }
        public Nullable<int> CodZona { get; set; }
        public Nullable<int> CodRubrica { get; set; }
        public Nullable<int> CodSubRubrica { get; set; }
        public string CodFraccao { get; set; }
        public Nullable<decimal> Valor { get; set; }
    }
}

/*
 * Holds one nullable Valor per CodOrcamento, CodZona, CodRubrica and CodSubRubrica, plus free-text
 * Pagamento and Reparticao settings.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TOrcRubrica
    {
        public int CodOrcRubrica { get; set; }
        public Nullable<int> CodOrcamento { get; set; }
        public Nullable<int> CodZona { get; set; }
        public Nullable<int> CodRubrica { get; set; }
        public Nullable<int> CodSubRubrica { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public string Pagamento { get; set; }
        public string Reparticao { get; set; }
        /// <summary>
        /// Three states, null, true and false, so a check such as Comum == true treats null as
        /// false.
        /// </summary>
        public Nullable<bool> Comum { get; set; }
        public string Obs { get; set; }
    }
}

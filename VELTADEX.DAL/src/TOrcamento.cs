/*
 * Holds one TOrcamento header for a CodCondominio: a Periodo string, four nullable totals, start
 * and end dates and a ValLancado flag.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TOrcamento
    {
        public int CodOrcamento { get; set; }
        public string CodCondominio { get; set; }
        public string Periodo { get; set; }
        public Nullable<decimal> ValProp { get; set; }
        public Nullable<decimal> ValEquit { get; set; }
        public Nullable<decimal> ValFRProp { get; set; }
        public Nullable<decimal> ValFREquit { get; set; }
        /// <summary>
        /// Nothing here makes DtInicio come before DtFim, and either may be null.
        /// </summary>
        public Nullable<System.DateTime> DtInicio { get; set; }
        public Nullable<System.DateTime> DtFim { get; set; }
        public Nullable<bool> ValLancado { get; set; }
    }
}

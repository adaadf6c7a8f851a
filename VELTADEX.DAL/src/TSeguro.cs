/*
 * Holds one TSeguro policy row for a CodCondominio, with dates, a company code and twelve separate
 * nullable month flags instead of one collection.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TSeguro
    {
        public int CodSeguro { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<bool> Activa { get; set; }
        public Nullable<System.DateTime> DtInicio { get; set; }
        public Nullable<System.DateTime> DtFim { get; set; }
        public Nullable<int> CodCompanhia { get; set; }
        public string NApolice { get; set; }
        public string Pagamento { get; set; }
        /// <summary>
        /// Each month is its own field, so code that loops over months has to name all twelve, and
        /// a null month differs from false.
        /// </summary>
        public Nullable<bool> Janeiro { get; set; }
        public Nullable<bool> Fevereiro { get; set; }
        public Nullable<bool> Marco { get; set; }
        public Nullable<bool> Abril { get; set; }
        public Nullable<bool> Maio { get; set; }
        public Nullable<bool> Junho { get; set; }
        public Nullable<bool> Julho { get; set; }
        public Nullable<bool> Agosto { get; set; }
        public Nullable<bool> Setembro { get; set; }
        public Nullable<bool> Outubro { get; set; }
        public Nullable<bool> Novembro { get; set; }
        public Nullable<bool> Dezembro { get; set; }
        public string Obs { get; set; }
    }
}

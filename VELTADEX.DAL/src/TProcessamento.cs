/*
 * Holds one TProcessamento run: Mes and Ano as separate nullable ints beside full Data and
 * DataVenc dates, plus an amount and description.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TProcessamento
    {
        public int CodProcessamento { get; set; }
        /// <summary>
        /// Plain int, so nothing keeps Mes within 1 to 12; building a DateTime with month 13 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Nullable<int> Mes { get; set; }
        public Nullable<int> Ano { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string CodCondominio { get; set; }
        public string Exercicio { get; set; }
        public Nullable<int> NProc { get; set; }
        public string TipoProc { get; set; }
        public Nullable<System.DateTime> DataVenc { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public string Descricao { get; set; }
        public Nullable<bool> PluriAnual { get; set; }
    }
}

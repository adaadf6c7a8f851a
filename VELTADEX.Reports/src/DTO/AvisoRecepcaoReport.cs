/*
 * Plain data rows for receipt-notice reports: a per-holder row with proxy details, and a per-payer
 * summary row carrying prior debits, credits, months in arrears and a litigation flag.
 */
namespace VELTADEX.Reports.DTO
{
    public class AvisoRecepcaoReport
    {
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public int CodCondomino { get; set; }
        public string NomeCondomino { get; set; }
        public string NomeConjuge { get; set; }
        public string MoradaCondomino { get; set; }
        public int CodProcurador { get; set; }
        public string NomeProcurador { get; set; }
        public string MoradaProcurador { get; set; }
        public string Registo { get; set; }
    }
    public class AvisoReportSum
    {
        /// <summary>
        /// Converts the decimal amounts to double for the report; months overdue default to 0 and
        /// litigation to false when omitted.
        /// </summary>
        public AvisoReportSum(int condomino, decimal debito, decimal credito, int mesesAtraso = 0, bool emContencioso=false)
        {
            PagadorView = condomino;
            DebitosAnteriores = (double)debito;
            Creditos = (double)credito;
            MesesAtraso = mesesAtraso;
            EmContencioso = emContencioso;
        }

        /// <summary>
        /// Holds the payer's code passed in as condomino.
        /// </summary>
        public int PagadorView { get; set; }
        public double DebitosAnteriores { get; set; }
        public double Creditos { get; set; }
        public int MesesAtraso { get; set; }
        public bool EmContencioso { get; set; }
    }
}

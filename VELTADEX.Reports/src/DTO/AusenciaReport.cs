/*
 * Flat data row for an absence report: one holder per row, with spouse, proxy and addresses, tied
 * to one condominium and one assembly by code and date.
 */
using System;

namespace VELTADEX.Reports.DTO
{
    public class AusenciaReport
    {
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public string MoradaCondominio { get; set; }
        public int CodCondomino { get; set; }
        public string NomeCondomino { get; set; }
        public string NomeConjuge { get; set; }
        public string MoradaCondomino { get; set; }
        public string NomeProcurador { get; set; }
        public string MoradaProcurador { get; set; }
        public int CodAssembleia { get; set; }
        public DateTime DataAssembleia { get; set; }
        public string Registo { get; set; }
    }
}

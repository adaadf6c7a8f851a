/*
 * Flat data holder with one instance per condominium member, meeting and unit. Unit measures are
 * kept as strings, so formatting is left to whoever fills them.
 */
using System;

namespace VELTADEX.Reports.DTO
{
    public class ProcuracaoReport
    {
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public string MoradaCondominio { get; set; }
        public int CodCondomino { get; set; }
        public string NomeCondomino { get; set; }
        public string NomeConjuge { get; set; }
        public int CodAssembleia { get; set; }
        /// <summary>
        /// Both meeting dates are non-nullable DateTime values and default to DateTime.MinValue
        /// when unset.
        /// </summary>
        public DateTime DataAssembleia { get; set; }
        public DateTime DataAlternativaAssembleia { get; set; }
        public string CodFracao { get; set; }
        public string NomeFracao { get; set; }
        /// <summary>
        /// These three measures are strings, so no numeric parsing or range checks happen here.
        /// </summary>
        public string Permilagem { get; set; }
        public string Area { get; set; }
        public string Votos { get; set; }
    }
}

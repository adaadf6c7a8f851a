/*
 * Flat data holder for one member and their representative, plus delivery option flags.
 */
namespace VELTADEX.Reports.DTO
{
    public class TalaoAceitacaoReport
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

        /// <summary>
        /// Six independent bools that all default to false. Nothing here stops several from being
        /// true at once, such as Nacional and Internacional together.
        /// </summary>
        public bool Nacional { get; set; }
        public bool Internacional { get; set; }
        public bool EntregaSimples { get; set; }
        public bool EntregaEmMao { get; set; }
        public bool EntregaPessoal { get; set; }
        public bool AvisoRecepcao { get; set; }
    }
}

/*
 * Flat data holder for one member's line in a collective register. It has settable properties only
 * and no behaviour.
 */
namespace VELTADEX.Reports.DTO
{
    public class RegistoColetivoReport
    {
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public string MoradaCondominio { get; set; }
        public string NIFCondominio { get; set; }
        public int CodCondomino { get; set; }
        public string NomeCondomino { get; set; }
        public string NomeConjuge { get; set; }
        public string MoradaCondomino { get; set; }
        public string NomeProcurador { get; set; }
        public string MoradaProcurador { get; set; }
        /// <summary>
        /// Held as a string, unlike the DateTime meeting dates in the other report classes, so any
        /// date format is fixed by the code that fills it.
        /// </summary>
        public string DataAssembleia { get; set; }
        public string Registo { get; set; }
    }
}

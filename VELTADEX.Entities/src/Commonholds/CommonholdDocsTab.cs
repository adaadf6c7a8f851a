/*
 * Holds a commonhold's document-tab fields, identified by the CodCondominio string: registry, tax,
 * licensing, construction and notarial details. These are strings, nullable dates, nullable day
 * ints and one nullable decimal.
 */
using System;

namespace VELTADEX.Entities.Commonholds
{
    public class CommonholdDocsTab
    {
        public string CodCondominio { get; set; }

        /// <summary>
        /// The day fields are nullable ints with no range check here, so an unset day stays null
        /// rather than 0.
        /// </summary>
        public int? DiaEmisAviso { get; set; }

        public int? DiaVenc { get; set; }

        public string NContribuinte { get; set; }

        public string NumeroClienteSMAS { get; set; }

        public string ConservatoriaRegistoPredial { get; set; }

        public string FreguesiaRegistoPredial { get; set; }

        public string DescPredial { get; set; }

        public string IdentificadorLocalEDP { get; set; }

        public string Sufixo { get; set; }

        public string NLicencaHabitab { get; set; }

        public DateTime? DtLicencaHabitab { get; set; }

        public string CamaraLicencaHabitab { get; set; }

        public string ArtigoMatricial { get; set; }

        /// <summary>
        /// This is the only decimal in the type and is nullable like the dates, so a missing amount
        /// is null, not zero.
        /// </summary>
        public decimal? VAlorMatricial { get; set; }

        public string SenhaFinancas { get; set; }

        public string Financas { get; set; }

        public DateTime? DtAdmissao { get; set; }

        public string NProcessoConstr { get; set; }

        public DateTime? DtConstrucao { get; set; }

        public string Livro { get; set; }

        public string Folhas { get; set; }

        public string CartorioNotarial { get; set; }

        public DateTime? DtPropHoriz { get; set; }
    }
}

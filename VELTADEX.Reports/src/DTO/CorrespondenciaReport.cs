/*
 * Extends Aviso with extra report fields and adds copying that splits its sources: the Aviso part
 * comes from an argument and the report fields come from an instance.
 */
using System;
using VELTADEX.DTO;

namespace VELTADEX.Reports.DTO
{
    public class CorrespondenciaReport : Aviso
    {
        public string Registo { get; set; }
        public string Local { get; set; }
        public DateTime Data { get; set; }
        public string DescricaoTipoEnvio { get; set; }
        public string TextoInicial { get; set; }
        public string TextoFinal { get; set; }

        public string TextoNome { get; set; }
        public double SumCredito { get; set; }
        public double SumDebito { get; set; }
        /// <summary>
        /// Explicitly false, so a new instance or a clone left unset omits debits.
        /// </summary>
        public bool IncluirDebitos { get; set; } = false;

        public CorrespondenciaReport()
        {
        }

        /// <summary>
        /// Private, so only this class's cloning can build an instance from an existing Aviso. The
        /// Aviso is passed to the base constructor.
        /// </summary>
        private CorrespondenciaReport(Aviso source) : base(source)
        {
        }

        /// <summary>
        /// Ignores the instance it is called on and clones source with its own Aviso part. A null
        /// source returns null rather than throwing.
        /// </summary>
        public CorrespondenciaReport Clone(CorrespondenciaReport source) => source?.CloneWithAviso(source);

        /// <summary>
        /// Hands aviso to the base constructor, then copies this instance's ten report fields.
        /// Calling a.CloneWithAviso(b) mixes b's Aviso data with a's report data.
        /// </summary>
        public CorrespondenciaReport CloneWithAviso(Aviso aviso)
        {
            var clone = new CorrespondenciaReport(aviso)
            {
                Registo = Registo,
                Local = Local,
                Data = Data,
                DescricaoTipoEnvio = DescricaoTipoEnvio,
                TextoInicial = TextoInicial,
                TextoFinal = TextoFinal,
                TextoNome = TextoNome,
                SumCredito = SumCredito,
                SumDebito = SumDebito,
                IncluirDebitos = IncluirDebitos
            };

            return clone;
        }
    }
}

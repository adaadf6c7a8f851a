/*
 * Plain data holder for one row of a report tied to a condominium and a payer, with only settable
 * auto-properties and no logic. Whatever code fills it decides what each value means.
 */
using System;

namespace VELTADEX.Reports.DTO
{
    public class CobrancaReport
    {
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public int CodPagador { get; set; }
        public string NomePagador { get; set; }
        public int MesesEmAtraso { get; set; }
        public decimal ValorDivida { get; set; }
        /// <summary>
        /// Being a DateTime and not nullable, an unset date reads as DateTime.MinValue, so a payer
        /// with no payment cannot be told apart by null.
        /// </summary>
        public DateTime UltimoPagamento { get; set; }
        public int RecibosUltimos12Meses { get; set; }
        public DateTime UltimoDocumentoCobranca { get; set; }
        public int DocumentosCobrancaUltimos12Meses { get; set; }
        public string Sugestao { get; set; }

        /// <summary>
        /// An int that stays 0 when never assigned.
        /// </summary>
        public int ContenciosoID { get; set; }
        public string ContenciosoDescricao { get; set; }
    }
}

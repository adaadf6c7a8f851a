/*
 * Plain data holder with only settable auto-properties and no logic; Condominio and Pagador hold
 * object references, and Valor is a decimal amount.
 */
using System;

namespace VELTADEX.DTO {
    public class AvisoFiltroView {
		public int CodAviso { get; set; }
		public CondominioKey Condominio { get; set; }
		public Pagador Pagador { get; set; }
		public string Descricao { get; set; }
		public string ZonaFracao { get; set; }
		public int NumAviso { get; set; }
		public DateTime DtEmissao { get; set; }
		public DateTime DtVencimento { get; set; }
		public string CodFracao { get; set; }
		public string Fracao { get; set; }
		public decimal Valor { get; set; }
    }
}

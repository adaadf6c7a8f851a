/*
 * Holds two integer codes, a date, a PagadorView, a CondominioKey and a decimal Valor, with no
 * logic.
 */
using System;

namespace VELTADEX.DTO {
    public class ReciboView {
        public int CodRecibo { get; set; }
        public int NRecibo { get; set; }
        public DateTime DataRecibo { get; set; }
        public PagadorView Pagador { get; set; }
        public CondominioKey Condominio { get; set; }
        public decimal Valor { get; set; }
    }
}

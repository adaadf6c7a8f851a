/*
 * Extends ContenciosoProcessoKey with an Estado and two nullable dates, where null means no date
 * is set.
 */
using System;

namespace VELTADEX.DTO.Contencioso {
    public class ContenciosoProcessoEstadoView : ContenciosoProcessoKey {
        public ContenciosoEstadoKey Estado { get; set; }
        public DateTime? DataInicioDivida { get; set; }
        public DateTime? DataFimDivida { get; set; }
    }
}

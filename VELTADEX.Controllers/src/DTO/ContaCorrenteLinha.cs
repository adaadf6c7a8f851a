/*
 * Carries one row of values with no behaviour; Saldo is stored as given and is not computed here
 * from Valor or from other rows.
 */
using System;

namespace VELTADEX.DTO {
    public class ContaCorrenteLinha {
        public FracaoKey Fracao { get; set; }
        public string Documento { get; set; }
        public string DocumentoRelacao { get; set; }
        public DateTime DataRegisto { get; set; }
        public string Descricao { get; set; }
        public decimal Valor { get; set; }
        public decimal Saldo { get; set; }
    }
}

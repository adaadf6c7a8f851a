/*
 * Holds grouping and naming text, a decimal Total and a processing type string.
 */
namespace VELTADEX.DTO {
    public class ReceitaView {
        public string Grupo { get; set; }
        public string Nome { get; set; }
        public decimal Total { get; set; }
        public string TipoProcessamento { get; set; }
    }
}

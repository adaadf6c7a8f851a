/*
 * Holds a name, a code and a Total stored as double.
 */
namespace VELTADEX.DTO {
    public class DespesaView {
        public string Nome { get; set; }
        public string CodigoRubrica { get; set; }
        public double Total { get; set; }
    }
}

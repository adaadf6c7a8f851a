/*
 * Holds a group, a name, and opening and closing amounts as doubles.
 */
namespace VELTADEX.DTO {
    public class SaldoView {
        public string Grupo { get; set; }
        public string Nome { get; set; }
        public double Inicial { get; set; }
        public double Final { get; set; }
    }
}

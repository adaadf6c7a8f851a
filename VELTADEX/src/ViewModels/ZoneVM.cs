namespace VELTADEX.ViewModels
{
    /// <summary>
    /// Zone data; both fund amounts are optional and stay null when unset.
    /// </summary>
    public class ZoneVM
    {
        // Identificador da Zona
        public int Id { get; set; }

        // Descrição da Zona
        public string Description { get; set; }

        // Morada
        public string Address { get; set; }

        // Gestão Corrente
        public decimal? CurrentManagment { get; set; }

        // Fundo de Reserva
        public decimal? ReservFund { get; set; }
    }
}

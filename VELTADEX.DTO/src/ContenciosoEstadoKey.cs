using VELTADEX.UTL;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Estado de contencioso; o ID é a letra guardada em Processo.Estado.
    /// </summary>
    public class ContenciosoEstadoKey : VELTADEXKey<string>
    {
        /// <summary>
        /// Cada valor é o código da letra com que o estado é guardado.
        /// </summary>
        public enum ContenciosoEstados
        {
            Elegivel = 'E',
            EntradaPipeline = 'P',
            Saneada = 'S',
            Apagado = 'A',
            Divida = 'D',
            /// <summary>
            /// Os novos contenciosos da ficha do condomínio: os em dívida, de que se gera a minuta do JP.
            /// </summary>
            Entrada = Divida,
            MinutaGerada = 'M',
            JP = 'J'
        }
    }
}

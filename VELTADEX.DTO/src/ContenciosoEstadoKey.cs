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
            Entrada = EntradaPipeline,
            Saneada = 'S',
            Apagado = 'A',
            Divida = 'D',
            MinutaGerada = 'M',
            JP = 'J'
        }
    }
}

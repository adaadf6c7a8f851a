namespace VELTADEX.DTO
{
    /// <summary>
    /// Modelo de texto (TTextos) das cartas e avisos.
    /// </summary>
    public class TextoPredefinido
    {
        public int CodTexto { get; set; }

        public string Nome { get; set; }

        public string TextoInicial { get; set; }

        public string TextoFinal { get; set; }
    }
}

namespace VELTADEX.Documents
{
    /// <summary>
    /// Enumeração do contexto de negócio do documento.
    /// </summary>
    public enum ContextoNegocio
    {
        /// <summary>
        /// Contexto de negócio descritivo.
        /// </summary>
        Descritivo = 'D',

        /// <summary>
        /// Contexto de negócio contencioso.
        /// </summary>
        Contencioso = 'S',

        /// <summary>
        /// Contexto de negócio operativo.
        /// </summary>
        Operativo = 'O'
    }
}

using VELTADEX.UTL;

namespace VELTADEX.Documents
{
    /// <summary>
    /// Enumerador que representa os valores que determinam o “dono” de um documento.
    /// </summary>
    /// <remarks>
    /// <para>Por dono, pretende-se saber a que tipo de objecto (e.g: <b>Condomínio</b>, ou um <b>Pagador</b>) é que pertence.</para>
    /// </remarks>
    public enum ContextoPropriedade
    {
        /// <summary>
        /// Identifica um documento com o proprietário igual ao <b>Condomínio</b>.
        /// </summary>
        [Description(name: "Condominio")]
        [PathBuilder(codigoContexto: 1, subPathRelativeToRepository: "Condominios")]
        Condominio = 'C',

        /// <summary>
        /// Identifica um documento com o proprietário igual a um <b>Pagador</b>, independentemente de ser um pagador condómino ou fornecedor.
        /// </summary>
        [Description(name: "Pagador")]
        [PathBuilder(codigoContexto: 2, subPathRelativeToRepository: "Pagadores")]
        Pagador = 'P',

        /// <summary>
        /// Identifica um documento com o proprietário igual a uma <b>Fracção</b>.
        /// </summary>
        [Description(name: "Fracção")]
        [PathBuilder(codigoContexto: 3, subPathRelativeToRepository: "Fracções")]
        Fraccao = 'F',

        /// <summary>
        /// Identifica um documento com o proprietário igual a uma <b>Assembleia</b>.
        /// </summary>
        [Description(name: "Assembleia")]
        [PathBuilder(codigoContexto: 4, subPathRelativeToRepository: "Assembleias")]
        Assembleia = 'A',

        /// <summary>
        /// Identifica um documento com o proprietário igual a um <b>Processo</b>.
        /// </summary>
        [Description(name: "Processo")]
        [PathBuilder(codigoContexto: 5, subPathRelativeToRepository: "Processos")]
        Processo = 'X',

        /// <summary>
        /// Identifica um documento de um <b>Contencioso</b> contra o condomínio.
        /// </summary>
        [Description(name: "Litigação")]
        [PathBuilder(codigoContexto: 6, subPathRelativeToRepository: "Contenciosos")]
        Litigacao = 'L'
    }
}

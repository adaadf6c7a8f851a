using System;
using VELTADEX.UTL;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Chave de pagador (CodPagador).
    /// </summary>
    public class PagadorKey : VELTADEXKey<int>
    {
        /// <summary>
        /// Nome do cônjuge, quando o há.
        /// </summary>
        public string Conjuge { get; set; }
    }

    /// <summary>
    /// Chave de fração (CodFraccao).
    /// </summary>
    public class FracaoKey : VELTADEXKey<string>
    {
    }

    /// <summary>
    /// Chave de assembleia com os dados da ata.
    /// </summary>
    public class AssembleiaKey : VELTADEXKey<int>
    {
        public DateTime Data { get; set; }

        public short? Ata { get; set; }

        public DateTime? DataEnvioComprovativoAusentes { get; set; }

        public DateTime? DataInicioExercicio { get; set; }

        public DateTime? DataFimExercicio { get; set; }

        public bool AprovacaoContas { get; set; }

        /// <summary>
        /// As assembleias lidas da base de dados não têm nome: a data as identifica.
        /// </summary>
        public override string ToString() => Nome ?? Data.ToString("yyyy-MM-dd");
    }

    public class ProcuradorKey : VELTADEXKey<int>
    {
    }

    public class TextoPredefinidoKey : VELTADEXKey<int>
    {
    }

    /// <summary>
    /// Processo de contencioso de um pagador num condomínio.
    /// </summary>
    public class ContenciosoProcessoKey : VELTADEXKey<int>
    {
        public CondominioKey Condominio { get; set; }

        public PagadorKey Pagador { get; set; }

        public DateTime DataInicio { get; set; }
    }

    public class CobrancaEstadoKey : VELTADEXKey<int>
    {
        public string Descricao { get; set; }
    }

    public class CobrancaConfigKey : VELTADEXKey<int>
    {
    }

    public class ZonaCondominioKey : VELTADEXKey<int>
    {
    }
}

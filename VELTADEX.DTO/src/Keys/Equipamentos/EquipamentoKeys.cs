using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.UTL;

namespace VELTADEX.DTO.Keys.Equipamentos
{
    /// <summary>
    /// Chave de equipamento com o condomínio e o fornecedor.
    /// </summary>
    public class EquipamentoKey : VELTADEXKey<int>
    {
        public CondominioKey Condominio { get; set; }

        public FornecedorKey Fornecedor { get; set; }
    }

    /// <summary>
    /// Tipo de contrato de equipamento com a duração e a antecedência de alerta por omissão.
    /// </summary>
    public class EquipamentoContratoTipoKey : VELTADEXKey<int>
    {
        public int DefaultDuracao { get; set; }

        public int DefaultDiasAntecedencia { get; set; }
    }
}

using System.ComponentModel;
using VELTADEX.DTO.Keys.Equipamentos;

namespace VELTADEX.DTO.Alertas
{
    /// <summary>
    /// Tipos de alerta de equipamento.
    /// </summary>
    public enum TipoAlerta
    {
        [Description("Vencimento de contrato")]
        VencimentoContrato = 1
    }

    /// <summary>
    /// Alerta de um condomínio para os equipamentos de um tipo de contrato, dado Antecedencia dias
    /// antes do vencimento.
    /// </summary>
    public class AlertaEquipamento
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// O valor de TipoAlerta.
        /// </summary>
        public int TipoAsInt { get; set; }

        public CondominioKey Condominio { get; set; }

        public EquipamentoContratoTipoKey TipoContratoEquipamento { get; set; }

        public int Antecedencia { get; set; }

        public string Contacto { get; set; }

        public string Documento { get; set; }
    }
}

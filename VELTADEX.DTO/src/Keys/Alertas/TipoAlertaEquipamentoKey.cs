using VELTADEX.UTL;

namespace VELTADEX.DTO.Keys.Alertas
{
    /// <summary>
    /// Tipo de alerta de equipamento (valor de TipoAlerta e a sua descrição).
    /// </summary>
    public class TipoAlertaEquipamentoKey : VELTADEXKey<int>
    {
    }
}

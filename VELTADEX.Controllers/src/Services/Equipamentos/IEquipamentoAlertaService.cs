/*
 * Declares equipment alert management: insert, update and delete returning Result, listing alerts
 * and alert types, and recording an alert activation.
 */
using System.Collections.Generic;
using VELTADEX.DTO.Alertas;
using VELTADEX.DTO.Keys.Alertas;
using VELTADEX.UTL.Helper;
using VELTADEX.DTO;

namespace VELTADEX.Services.Equipamentos
{
  public interface IEquipamentoAlertaService
  {
    Result DeleteAlerta(AlertaEquipamento equip);
    List<TipoAlertaEquipamentoKey> GetTipos();
    /// <summary>
    /// cond defaults to null and may be omitted.
    /// </summary>
    List<AlertaEquipamento> GetAlertas(CondominioKey cond = null);
    void RegistaActivacaoAlerta(int? alertaId, bool sucesso, string mensagem);
    Result InsertAlerta(AlertaEquipamento equip);
    Result UpdateAlerta(AlertaEquipamento equip);
  }
}

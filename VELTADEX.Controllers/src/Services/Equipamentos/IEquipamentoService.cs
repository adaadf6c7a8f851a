/*
 * Declares equipment create, update and delete returning Result, and reads by key or per
 * condominium.
 */
using System.Collections.Generic;
using VELTADEX.DTO.Equipamentos;
using VELTADEX.DTO.Keys.Equipamentos;
using VELTADEX.UTL.Helper;
using VELTADEX.DTO;

namespace VELTADEX.Services.Equipamentos
{
  public interface IEquipamentoService
  {
    Result Delete(int id);
    Equipamento GetEquipamento(EquipamentoKey equip);
    /// <summary>
    /// cond defaults to null here but is required for GetEquipamentosKeys.
    /// </summary>
    List<Equipamento> GetEquipamentos(CondominioKey cond = null);
    List<EquipamentoKey> GetEquipamentosKeys(CondominioKey cond);
    Result Insert(Equipamento equip);
    Result Update(Equipamento equip);
  }
}

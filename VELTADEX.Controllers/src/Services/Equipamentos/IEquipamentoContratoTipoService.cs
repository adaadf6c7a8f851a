/*
 * Declares reading equipment contract types and writing a collection of them back, with a bool
 * result.
 */
using System.Collections.Generic;
using VELTADEX.Entities;
using VELTADEX.DTO.Keys.Equipamentos;

namespace VELTADEX.Services.Equipamentos
{
  public interface IEquipamentoContratoTipoService
  {
    List<EquipamentoContratoTipoKey> GetEquipamentosContratosTipos();
    bool UpdateEquipamentosContratosTipos(ICollection<EquipamentoContratoTipoKey> tipos);
  }
}

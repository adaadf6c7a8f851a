/*
 * Declares legacy lookups of a condomino by integer id and of payer views per condominium.
 */
using System.Collections.Generic;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.DTO;

namespace VELTADEX.Services.Entidades
{
  public interface ILegacyPagadorService
  {
    Condomino GetCondomino(int id );

    IEnumerable<UnitStakeholderView> GetPagadoresViewByCondominio(string cond);
  }
}

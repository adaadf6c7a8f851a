/*
 * Declares condominium data access: loading, updating and searching condominiums by key, state or
 * filter, and reading per-condominium details such as holders, units, numbering, documents and
 * penalties, plus global counts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.Entities.Bank;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Search;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Services.Entities;

namespace VELTADEX.Interfaces
{
  public interface ICondominioService
  {
    Task<Condominio> GetCondominioAsync(string condominioId);
    Task<CondominioKey> GetCondominioKey(string condominio);
    Task<List<CondominioKey>> GetCondominios( CondominioKey.EstadoCondominio estado);
    /// <summary>
    /// Synchronous, unlike most members here, and returns a plain bool.
    /// </summary>
    bool UpdateCondominio(Condominio condominio);
    Task<List<CondominioKey>> FindCondominioKeys(SearchFilter filter);
    Task<List<CommonholdHoldersInformation>> GetIdentificacaoCondominosAsync( string idCondominio );
    Task<CommonholdPrimaryInfo> GetCommonholdPrimaryInfoAsync(string id);
    /// <summary>
    /// searchPattern defaults to an empty string, so callers may omit it.
    /// </summary>
    Task<List<Fracao>> GetUnitsByComonholdIdAndSearchPatternAsync(string id, string searchPattern = "");
    /// <summary>
    /// Takes no condominium id, unlike the per-condominium reads.
    /// </summary>
    Task<ItemsCount> GetUnitsCount();
    Task<ItemsCount> GetOwnersCount();
    Task<ItemsCount> GetSumMandatoryCapital();
    Task<CommonholdNumbering> GetCommonholdNumberingAsync(string id);
    Task<CommonholdDocsTab> GetCommonholdDocsTabInfoAsync(string id);
    Task<CommonholdPenalties> GetCommonholdPenaltiesAsync(string idCondominio);
  }
}

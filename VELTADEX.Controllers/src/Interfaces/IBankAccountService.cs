using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.DTO.MovimentosFinanceiros;
using VELTADEX.Entities.Bank;
using VELTADEX.DTO;

namespace VELTADEX.Interfaces
{
  public interface IBankAccountService
  {
    /// <summary>
    /// Returns a single main account, while the next method returns all accounts of the
    /// condominium.
    /// </summary>
    ContaBancaria GetContaBancariaPrincipalCondominio(string cond);
    ICollection<ContaBancaria> GetContasBancariasCondominio(string cond);
    Task<ContaBancaria> GetAccountByIdAsync(int accountId);
    Task<IEnumerable<CommonholdAccountListVM>> GetCommonholdBankListAsync(string id);
    /// <summary>
    /// Writes the account's own fields; false when no account has its CodConta.
    /// </summary>
    Task<bool> UpdateAccountAsync(ContaBancaria account);
  }
}

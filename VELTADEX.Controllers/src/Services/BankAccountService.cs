/*
 * Reads and updates bank accounts and their links to commonholds. Each method creates a context
 * from the injected factory, queries or edits it, and disposes it. On any exception, the method
 * logs it and rethrows it to the caller.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Bank;
using VELTADEX.Interfaces;
using VELTADEX.UTL;

using Serilog;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Services
{
	public class BankAccountService : IBankAccountService
	{
		private readonly ILogger _logger;
		/// <summary>
		/// A new context is created on every call, so each method works on its own unit of work.
		/// </summary>
		private readonly Func<IGCIEntitiesContext> _dbContextFactory;

		#region LifeCycle

		public BankAccountService(ILogger logger, Func<IGCIEntitiesContext> dbContextFactory)
		{
			_logger = logger;
			_dbContextFactory = dbContextFactory;
		}

		#endregion

		#region Interface

		public ICollection<DTO.MovimentosFinanceiros.ContaBancaria> GetContasBancariasCondominio(string cond)
		{
			var result = new List<DTO.MovimentosFinanceiros.ContaBancaria>();

			// A blank or whitespace code gives an empty list, not null and not a query.
			if (String.IsNullOrWhiteSpace(cond))
			{
				return result;
			}
			try
			{
				using (var dbContext = _dbContextFactory.Invoke())
				{
					// Only accounts linked to this commonhold in TContaCondom are kept. The stored
					// NIB gets the literal prefix "PT50", so a stored value X comes back as
					// "PT50X". A null ContaPrincipal is read as not principal.
					result = dbContext.TConta.Join(dbContext.TContaCondom, tc => tc.CodConta, tcc => tcc.CodConta, (tc, tcc) => new { tc, tcc }).Where(h => h.tcc.CodCondominio == cond).Select(h => new DTO.MovimentosFinanceiros.ContaBancaria()
					{
						CodConta = h.tc.CodConta,
						CodTipoConta = h.tc.CodTipoConta ?? 0,
						CodTitular = h.tcc.CodCondominio,
						NIB = "PT50" + h.tc.NIB,
						Nome = h.tc.Conta,
						NomeBanco = h.tc.Banco,
						Principal = h.tcc.ContaPrincipal ?? false,
						TipoTitular = "Condominio"
					}).ToList();
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				throw;
			}

			return result;
		}

		public DTO.MovimentosFinanceiros.ContaBancaria GetContaBancariaPrincipalCondominio(string cond)
		{
			if (String.IsNullOrWhiteSpace(cond))
			{
				// A blank code returns null, the same result as a commonhold that has no principal
				// account.
				return null;
			}
			try
			{
				using (var dbContext = _dbContextFactory.Invoke())
				{
					// This is the same projection as in the list method. SingleOrDefault returns
					// null when no link is marked principal and throws when two are.
					return dbContext.TConta.Join(dbContext.TContaCondom, tc => tc.CodConta, tcc => tcc.CodConta, (tc, tcc) => new { tc, tcc }).Where(h => h.tcc.CodCondominio == cond).Select(h => new DTO.MovimentosFinanceiros.ContaBancaria()
					{
						CodConta = h.tc.CodConta,
						CodTipoConta = h.tc.CodTipoConta ?? 0,
						CodTitular = h.tcc.CodCondominio,
						NIB = "PT50" + h.tc.NIB,
						Nome = h.tc.Conta,
						NomeBanco = h.tc.Banco,
						Principal = h.tcc.ContaPrincipal ?? false,
						TipoTitular = "Condominio"
					}).SingleOrDefault(sel => sel.CodTitular == cond && sel.Principal);
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				throw;
			}
		}

		/// <summary>
		/// No await is used, so the query runs synchronously and the task is already complete when
		/// it is returned.
		/// </summary>
		public async Task<IEnumerable<CommonholdAccountListVM>> GetCommonholdBankListAsync(string id)
		{
			var result = new List<CommonholdAccountListVM>();

			try
			{
				using (var dbContext = _dbContextFactory.Invoke())
				{
					result = dbContext.TContaCondom.Join(dbContext.TConta, cr => cr.CodConta, ca => ca.CodConta, (cr, ca) => new { cr, ca }).Where(h => h.cr.CodCondominio == id).Select(h => new CommonholdAccountListVM()
					{
						AccountId = h.ca.CodConta,
						Bank = h.ca.Banco,
						Account = h.ca.Conta,
						Phones = h.ca.Telefones,
						AccountType = h.ca.CodTipoConta,
						MainAccount = h.cr.ContaPrincipal
					}).ToList();
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				throw;
			}

			return result;
		}

		public async Task<DTO.MovimentosFinanceiros.ContaBancaria> GetAccountByIdAsync(int accountId)
		{
			try
			{
				using (var dbContext = _dbContextFactory.Invoke())
				{
					// Unlike the commonhold methods, the NIB is returned as stored, with no prefix
					// added.
					return dbContext.TConta.Where(co => co.CodConta == accountId).Select(co => new DTO.MovimentosFinanceiros.ContaBancaria()
					{
						CodTipoConta = co.CodTipoConta,
						CodConta = co.CodConta,
						Nome = co.Conta,
						NIB = co.NIB,
						NomeBanco = co.Banco,
						Conta = co.Conta,
						Obs = co.Obs,
						Agencia = co.Agencia,
						Gestor = co.Gestor,
						Morada = co.Morada,
						DtAbertura = co.DtAbertura,
						Telefones = co.Telefones,
						Titular = co.Titular,
					}).SingleOrDefault();
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				throw;
			}
		}

		public async Task<bool> UpdateAccountAsync(DTO.MovimentosFinanceiros.ContaBancaria account)
		{
			try
			{
				using (var dbContext = _dbContextFactory.Invoke())
				{
					// The account is loaded and tracked, so the changes below become an UPDATE
					// when SaveChangesAsync runs.
					var conta = dbContext.TConta.SingleOrDefault(co => co.CodConta == account.CodConta);
					// An unknown CodConta gives false and writes nothing.
					if (conta == null)
						return false;
					conta.Banco = account.NomeBanco;
					conta.Conta = account.Conta;
					conta.NIB = account.NIB;
					conta.CodTipoConta = account.CodTipoConta;
					conta.Titular = account.Titular;
					conta.Agencia = account.Agencia;
					conta.Gestor = account.Gestor;
					conta.Morada = account.Morada;
					conta.Telefones = account.Telefones;
					conta.DtAbertura = account.DtAbertura;
					conta.Obs = account.Obs;
					await dbContext.SaveChangesAsync().ConfigureAwait(false);
					return true;
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				throw;
			}
		}

		#endregion
	}
}

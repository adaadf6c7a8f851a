/*
 * Reads, filters and synchronizes the litigation-state table, and finds the payers whose processes
 * are in a given state. Each static method opens its own database context and disposes it before
 * returning, so no state is shared between calls.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;

using Serilog;

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Contencioso
{
	public class ContenciosoEstadosController : BaseController
	{
		private static readonly ILogger log = Log.ForContext(typeof(ContenciosoEstadosController));

		public static List<ContenciosoEstadoKey> GetEstados()
		{
			using (var dbContext = new VELTADEXEntitiesContext())
			{
				return dbContext.ContenciosoEstados.Select(t => new ContenciosoEstadoKey()
				{
					ID = t.IDContenciosoEstado,
					Nome = t.Descricao
				}).ToList();
			}
		}

		/// <summary>
		/// The payers of the commonhold whose litigation process is in the given state.
		/// </summary>
		public static List<PagadorKey> GetPagadores(CondominioKey condominio, ContenciosoEstadoKey.ContenciosoEstados estado)
		{
			// The enum value is cast to char and turned into a one-character string, which is the
			// form Processos.Estado is compared against.
			var codigo = ((char)estado).ToString();
			using (var dbContext = new VELTADEXEntitiesContext())
			{
				// A payer with several processes in the same state would appear once per process,
				// so Distinct collapses them to one entry.
				return (from p in dbContext.Processos
						join tp in dbContext.TPagador on p.CodPagador equals tp.CodPagador
						where p.CodCondominio == condominio.ID && p.Estado == codigo
						select new PagadorKey { ID = tp.CodPagador, Nome = tp.Nome })
					.Distinct().ToList();
			}
		}

		public static async Task UpdateEstados(List<ContenciosoEstadoKey> estados)
		{
			using (var dbContext = new VELTADEXEntitiesContext())
			{
				// Loads every state row into the context, so the rows found by the steps below are
				// tracked and saved by the one SaveChanges call.
				dbContext.ContenciosoEstados.Load();

				var ids = estados.Select(e => e.ID).ToList();

				//1. Remover os que ja não existem
				dbContext.ContenciosoEstados.RemoveRange(dbContext.ContenciosoEstados.Where(sel => !ids.Contains(sel.IDContenciosoEstado)));

				//2. Atualizar os existentes
				await dbContext.ContenciosoEstados.Where(sel => ids.Contains(sel.IDContenciosoEstado)).ForEachAsync(sel =>
				{
					// SingleOrDefault throws if the incoming list holds two entries with the same
					// ID.
					sel.Descricao = estados.Where(est => est.ID == sel.IDContenciosoEstado).Select(est => est.Nome).SingleOrDefault();
				});

				//3. Adicionar novos
				var nEstados = estados.Where(e => e.ID == "").Select(e => new ContenciosoEstado
				{
					Descricao = e.Nome,
					IDContenciosoEstado = ""
				});

				dbContext.ContenciosoEstados.AddRange(nEstados);
				dbContext.SaveChanges();
			}
		}
	}
}

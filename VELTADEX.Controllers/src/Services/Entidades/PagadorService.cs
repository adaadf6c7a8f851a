/*
 * Finds the payers of a condominium by fiscal number and payer type, and reads payer contact
 * details. The public Find methods route either to a private overload that builds a SearchFilter
 * for PagadorRepository or to a lookup of legal representatives mapped into PagadorKey.
 * GetEmailsPagador reads one payer through the repository. The two view-building methods each
 * create a context from the factory, dispose it before returning, and log and rethrow any
 * exception.
 */
using VELTADEX.DAL;
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Services.Entidades
{
	using VELTADEX.Controllers.ViewModels;

	using System;
	using System.Threading.Tasks;

	public class PagadorService : ILegacyPagadorService
    {
		private readonly PagadorRepository _pagadorRepository;
		private readonly IRepository<LegalRepresentative, FilterLegalRepresentative> _legalRepresentativeRepository;
		/// <summary>
		/// Invoked once per call of the view and condomino methods; each context it returns is
		/// disposed by that method's using block.
		/// </summary>
		private readonly Func<IGCIEntitiesContext> _dbContextFactory;

		public PagadorService(PagadorRepository pagadorRepository,
				IRepository<LegalRepresentative, FilterLegalRepresentative> legalRepresentativeRepository,
				Func<IGCIEntitiesContext> dbContextFactory)
        {
			_pagadorRepository = pagadorRepository;
			_legalRepresentativeRepository = legalRepresentativeRepository;
			_dbContextFactory = dbContextFactory;
		}

		/// <summary>
		/// A null condominio gives a null CommonholdId; the type and fiscal number are stored in
		/// the filter under the Pagador property names taken from nameof.
		/// </summary>
		private async Task<IEnumerable<PagadorKey>> FindPagadores(CondominioKey condominio, Pagador.TipoPagador? tipo, string nContribuinte)
		{
			var c = new SearchFilter {CommonholdId = condominio?.ID};
			c.AddOrUpdate(nameof(Pagador.Tipo), tipo);
			c.AddOrUpdate(nameof(Pagador.NContribuinte), nContribuinte);

			return await _pagadorRepository.ListKeys(c);
		}

		/// <summary>
		/// Only ID and Nome are filled in each PagadorKey; the Select is deferred, so the mapping
		/// runs each time the result is enumerated.
		/// </summary>
		private IEnumerable<PagadorKey> FindLegalRepresentatives(CondominioKey condominio, string nContribuinte)
		{
			var filters = new FilterLegalRepresentative
			{
				CommonholdId = condominio?.ID,
				FiscalNumber = nContribuinte,
				FilterType = FilterType.Starts
			};

			return _legalRepresentativeRepository
					.List(filters)
					.Select(x => new PagadorKey
					{
						ID = x.Id,
						Nome = x.Name
					});
		}

		/// <summary>
		/// Passes a null type, whereas the owner and tenant variants pin Proprietario or Inquilino.
		/// </summary>
		public virtual async Task<IEnumerable<PagadorKey>> FindPagadores(CondominioKey condominio, string nContribuinte)
			=> await FindPagadores(condominio, null, nContribuinte);

		public virtual async Task<IEnumerable<PagadorKey>> FindProprietariosAsync(CondominioKey condominio, string nContribuinte)
			=> await FindPagadores(condominio, Pagador.TipoPagador.Proprietario, nContribuinte);

		public virtual async Task<IEnumerable<PagadorKey>> FindInquilinosAsync(CondominioKey condominio, string nContribuinte)
			=> await FindPagadores(condominio, Pagador.TipoPagador.Inquilino, nContribuinte);

		public virtual IEnumerable<PagadorKey> FindProcuradores(CondominioKey condominio, string nContribuinte)
			=> FindLegalRepresentatives(condominio, nContribuinte);

		/// <summary>
		/// pagador must not be null because its ID is read directly; returns null rather than an
		/// empty list when the repository finds no payer, and trims each address.
		/// </summary>
		public virtual async Task<List<string>> GetEmailsPagador(PagadorKey pagador)
		{
			List<string> emailsCondomino = null;
			var condomino = await _pagadorRepository?.Get(pagador.ID);
			emailsCondomino = condomino?.Emails.Select(sel => sel.Trim()).ToList();
			return emailsCondomino;
		}

		/// <summary>
		/// Static, so one logger is shared by all instances, with this class as its source context.
		/// </summary>
		private static readonly ILogger log = Log.ForContext(typeof(PagadorService));

		public IEnumerable<UnitStakeholderView> GetPagadoresViewByCondominio(string cond)
		{
			// A null, empty or whitespace code returns an empty list without opening a context.
			if (string.IsNullOrWhiteSpace(cond))
			{
				return new List<UnitStakeholderView>();
			}
			try
			{
				using (var dbContext = _dbContextFactory())
				{
					// Collapses PagadoresCondominios to one row per payer before the joins, so a
					// payer linked to several units appears with only the unit in the first row of
					// its group; the joins then drop payers whose unit or zone is missing. Grouped in
					// memory: the SQLite provider has no APPLY join for a group's first row.
					var pagadoresCondominio = from d in from x in dbContext.PagadoresCondominios.Where(p => p.CodCondominio == cond).AsEnumerable() group x by x.CodPagador into g select g.FirstOrDefault()
					                          join x in dbContext.TPagador on d.CodPagador equals x.CodPagador
					                          join y in dbContext.TFraccao on new { d.CodFraccao, d.CodCondominio } equals new { y.CodFraccao, y.CodCondominio }
					                          join z in dbContext.TZona on y.CodZona equals z.CodZona
					                          select new {pagCond = d, pagador = x, unit = y, zone = z};


					// Grouping again by ID and keeping the first view leaves one view per payer
					// even if the joins yield repeated rows. UnitName trims both parts, so code "
					// A " and name "Loja " give "A - Loja"; a missing GCMais flag counts as false.
					var results = from x in (from pagador in pagadoresCondominio
						                         select new UnitStakeholderView
						                         {
							                         ID = pagador.pagador.CodPagador,
							                         Nome = pagador.pagador.Nome,
							                         Tipo = (Pagador.TipoPagador)pagador.pagCond.TipoPagador,
							                         NotificationByEmail = pagador.pagador.GCMaisEmail ?? false,
							                         NotificationByPaper = pagador.pagador.GCMaisCarta ?? false,
							                         UnitName = (pagador.unit.CodFraccao.Trim() + " - " + pagador.unit.Nome.Trim()),
							                         UnitZone = pagador.zone.Nome,
							                         NotificationSimple = true
						                         })
					              group x by x.ID
					              into g
					              select g.FirstOrDefault();
					// ToList runs the query while the context is still open.
					return results.ToList();
				}
			}
			catch (Exception e)
			{
				log.Error(e);
				throw;
			}
		}


		public VELTADEX.DTO.Condomino GetCondomino(int id)
		{
			VELTADEX.DTO.Condomino condomino = null;

			try
			{
				using (var dbContext = _dbContextFactory())
				{
					// SelectMany with DefaultIfEmpty acts as a left join, so a payer without a
					// matching representative gets a null Procurador, and a null CodProcurador
					// becomes 0. The id filter is applied to the projection, and all three email
					// columns are copied even when blank.
					condomino = dbContext.TPagador.SelectMany(
							t => dbContext.TProcurador.Where(x => x.CodProcurador == t.CodProcurador).DefaultIfEmpty(),
							(t, p) => new VELTADEX.DTO.Condomino
							{
								CodCondomino = t.CodPagador,
								Nome = t.Nome,
								NomeConjuge = t.Conjuge,
								Morada = t.Morada,
								MoradaFacturacao = t.MoradaFact,
								Profissao = t.Profissao,
								Emails = new List<string> { t.Email, t.Email1, t.Email2 },
								CodProcurador = t.CodProcurador ?? 0,
								Procurador = p == null ? null : new VELTADEX.DTO.Procurador()
								{
									CodProcurador = p.CodProcurador,
									Nome = p.Nome,
									Morada = p.Morada,
									NIF = p.NContribuinte,
									Emails = new List<string> { p.Email, p.Email1, p.Email2 }
								}
							}).FirstOrDefault(sel => sel.CodCondomino == id);
				}
				// Blank email columns are removed and the rest are trimmed, so {" x ", null, ""}
				// becomes {"x"}.
				condomino.Emails.RemoveAll(item => string.IsNullOrWhiteSpace(item));
				for (int i = 0; i < condomino.Emails.Count; i++)
				{
					condomino.Emails[i] = condomino.Emails[i].Trim();
				}
				// Only set when the left join found a representative, whose emails get the same
				// cleanup.
				if (condomino.Procurador != null)
				{
					condomino.Procurador.Emails.RemoveAll(item => string.IsNullOrWhiteSpace(item));
					for (int i = 0; i < condomino.Procurador.Emails.Count; i++)
					{
						condomino.Procurador.Emails[i] = condomino.Procurador.Emails[i].Trim();
					}
				}
			}
			catch (Exception e)
			{
				log.Error(e);
				throw;
			}
			return condomino;
		}

	}
}

/*
 * Reads payer records from the TPagador set, either as lightweight keys or as Condomino entities,
 * opening a new context from the injected factory on every call and disposing it before returning.
 * ListKeys does most of the work: when the filter names a condominium or a payer type, it joins
 * payers to their condominium links, narrows them by condominium, type and VAT number, removes
 * duplicates in memory, and then turns owner rows into tenant entries built from the spouse name.
 * Without either of those filters it returns the ID and name of every payer. Each public method
 * logs any exception and rethrows it.
 */
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using VELTADEX.Entities.Search;

namespace VELTADEX.DAL.Repositories
{
    public class PagadorRepository
    {
        /// <summary>
        /// A single static logger, tagged with this type as its source context, shared by every
        /// instance.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(PagadorRepository));

        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        /// <summary>
        /// Every operation calls this factory for its own context, so no context lives between
        /// calls or is shared by concurrent ones.
        /// </summary>
        public PagadorRepository(Func<IGCIEntitiesContext> dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        #region Keys

        /// <summary>
        /// Adds the VAT and spouse columns to the key, which the VAT filter and the tenant rewrite
        /// in ListKeys need; GetKey hands it out typed as PagadorKey.
        /// </summary>
        private class PagadorInternalModel : PagadorKey
        {
            public string NContribuinte { get; set; }
            public string NomeConjuge { get; set; }
            public string NContribuinteConjuge { get; set; }
        }

        /// <summary>
        /// One row per payer–condominium link, carrying that link's condominium code and payer
        /// type.
        /// </summary>
        private class PagadorTipoInternalModel
        {
            public PagadorInternalModel Pagador { get; set; }
            public string CodCondominio { get; set; }
            public Pagador.TipoPagador TipoPagador { get; set; }
        }

        /// <summary>
        /// Stays an IQueryable, so the joins and filters callers add are still translated to SQL.
        /// </summary>
        private IQueryable<PagadorInternalModel> GetQueryBaseKey(IGCIEntitiesContext dbContext)
        {
            return dbContext.TPagador
                .Select(te => new PagadorInternalModel
                {
                    ID = te.CodPagador,
                    Nome = te.Nome,
                    NomeConjuge = te.Conjuge,
                    NContribuinte = te.NContribuinte,
                    NContribuinteConjuge = te.NContribuinteConjuge
                });
        }

        public async Task<List<PagadorKey>> ListKeys(SearchFilter filter)
        {
            try
            {
                using (var dbContext = _dbContextFactory.Invoke())
                {
                    var select = GetQueryBaseKey(dbContext);
                    // With a null filter both values are null, and the method skips to the
                    // unfiltered branch at the end.
                    var type = filter?.GetFilter<Pagador.TipoPagador?>("Tipo");
                    var vat = filter?.GetFilter<string>("NContribuinte");

                    if (filter != null
                        && (filter.CommonholdId != null
                            || type.HasValue))
                    {
                        var list = select
                            .Join(dbContext.PagadoresCondominios,
                                f => f.ID,
                                fc => fc.CodPagador,
                                (f, fc) => new PagadorTipoInternalModel
                                {
                                    Pagador = f,
                                    CodCondominio = fc.CodCondominio,
                                    TipoPagador = (Pagador.TipoPagador)fc.TipoPagador
                                });

                        if (filter.CommonholdId != null)
                        {
                            list = list
                               .Where(sel => sel.CodCondominio == filter.CommonholdId);
                        }

                        if (type.HasValue)
                        {
                            // A single named type is matched directly, except that Arrendatario
                            // selects Proprietario links, because tenant entries are later taken
                            // from the spouse fields of those owner rows.
                            if (Enum.IsDefined(typeof(Pagador.TipoPagador), type))
                            {
                                list = list
                                    .Where(sel => (int)sel.TipoPagador == (int)(type.Value == Pagador.TipoPagador.Arrendatario ? Pagador.TipoPagador.Proprietario : type.Value));
                            }
                            else
                            {
                                // A combination that is not a named value is split into the named
                                // values whose bits all lie inside it; for example, Proprietario |
                                // Arrendatario lets both Proprietario and Arrendatario links
                                // through.
                                var types = Enum
                                    .GetValues(typeof(Pagador.TipoPagador))
                                    .Cast<Pagador.TipoPagador>()
                                    .Where(r => r == (type & r))
                                    .Select(r => (short)r);

                                list = list.Where(sel => types.Contains((short)sel.TipoPagador));
                            }
                        }

                        // The VAT column depends on the type: exactly Arrendatario checks the
                        // spouse number, a combination that includes Arrendatario checks either
                        // number, and anything else, including a null type, checks the payer's own
                        // number.
                        if (filter != null && !string.IsNullOrWhiteSpace(vat))
                        {
                            if (type == Pagador.TipoPagador.Arrendatario)
                            {
                                list = list.Where(sel => sel.Pagador.NContribuinteConjuge == vat);
                            }
                            else if ((type & Pagador.TipoPagador.Arrendatario) == Pagador.TipoPagador.Arrendatario)
                            {
                                list = list
                                   .Where(sel => sel.Pagador.NContribuinte == vat || sel.Pagador.NContribuinteConjuge == vat);
                            }
                            else
                            {
                                list = list
                                    .Where(sel => sel.Pagador.NContribuinte == vat);
                            }
                        }

                        // A payer linked to several condominiums would appear once per link.
                        // Grouping by ID keeps a single row, and which link's CodCondominio and
                        // type survive is not fixed. Grouped in memory: the SQLite provider has
                        // no APPLY join for a group's first row.
                        var query = (await list.ToListAsync())
                            .GroupBy(x => x.Pagador.ID)
                            .Select(x => x.FirstOrDefault())
                            .ToList();

                        // For a tenant-only search, every surviving owner row is presented as a
                        // tenant, with the spouse name shown as the name.
                        if (type == Pagador.TipoPagador.Arrendatario)
                        {
                            query.ForEach(sel =>
                            {
                                if (sel.TipoPagador == Pagador.TipoPagador.Proprietario)
                                {
                                    sel.Pagador.Nome = sel.Pagador.NomeConjuge;
                                    sel.TipoPagador = Pagador.TipoPagador.Arrendatario;
                                }
                            });
                        }
                        else if ((type & Pagador.TipoPagador.Arrendatario) == Pagador.TipoPagador.Arrendatario)
                        {
                            // This is copied to a separate list because query.Add below would
                            // otherwise change the collection being enumerated and throw.
                            var proprietarios = query.Where(sel => sel.TipoPagador == Pagador.TipoPagador.Proprietario).ToList();

                            foreach (var item in proprietarios)
                            {
                                if (!string.IsNullOrEmpty(item.Pagador.NomeConjuge))
                                {
                                    // Trimmed comparison, so padding in the filter or the stored
                                    // number does not prevent a match; a matching spouse number
                                    // turns the owner row into a tenant row.
                                    if (filter != null
                                        && !string.IsNullOrWhiteSpace(vat)
                                        && vat.Trim() == item.Pagador.NContribuinteConjuge?.Trim())
                                    {
                                        item.Pagador.Nome = item.Pagador.NomeConjuge;
                                        item.TipoPagador = Pagador.TipoPagador.Arrendatario;
                                        continue;
                                    }

                                    // With no VAT filter, an owner who has a spouse produces two
                                    // keys with the same ID, one tagged Proprietario with the
                                    // payer's name and one tagged Arrendatario with the spouse
                                    // name. When a VAT filter matched the owner's own number, the
                                    // row stays an owner.
                                    if (string.IsNullOrWhiteSpace(vat))
                                    {
                                        query.Add(new PagadorTipoInternalModel
                                        {
                                            CodCondominio = item.CodCondominio,
                                            TipoPagador = Pagador.TipoPagador.Arrendatario,
                                            Pagador = new PagadorInternalModel
                                            {
                                                ID = item.Pagador.ID,
                                                Nome = item.Pagador.NomeConjuge
                                            }
                                        });
                                    }
                                }
                            }
                        }

                        // Tag is the enum member's name, such as "Proprietario".
                        return query.Select(sel => new PagadorKey
                        {
                            ID = sel.Pagador.ID,
                            Nome = sel.Pagador.Nome,
                            Tag = sel.TipoPagador.ToString()
                        }).ToList();
                    }

                    // This branch ignores any NContribuinte value in the filter and leaves Tag
                    // unset; it returns one key per distinct ID and name pair.
                    return await select
                        .Distinct()
                        .Select(sel => new PagadorKey
                        {
                            ID = sel.ID,
                            Nome = sel.Nome,
                        })
                        .ToListAsync();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
        }

        /// <summary>
        /// Synchronous lookup that returns null when no payer has this ID; Tag is never filled
        /// here.
        /// </summary>
        public PagadorKey GetKey(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return GetQueryBaseKey(dbContext)
                        .Where(sel => sel.ID == id)
                        .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        #endregion

        #region Entities

        /// <summary>
        /// Maps a payer to a Condomino, collecting the three email columns in order: Email, Email1,
        /// Email2.
        /// </summary>
        private IQueryable<Condomino> GetQueryBase(IGCIEntitiesContext dbContext)
        {
            return dbContext.TPagador
                .Select(f => new Condomino
                {
                    CodCondomino = f.CodPagador,
                    Nome = f.Nome,
                    Morada = f.Morada,
                    NContribuinte = f.NContribuinte,
                    Emails = new List<string>
                    {
                        f.Email,
                        f.Email1,
                        f.Email2
                    }
                });
        }

        /// <summary>
        /// Returns null when no payer has this ID; the lookup runs in the database through the same
        /// base projection.
        /// </summary>
        public async Task<Condomino> Get(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return await GetQueryBase(dbContext)
                        .Where(sel => sel.CodCondomino == id)
                        .FirstOrDefaultAsync();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        #endregion
    }
}

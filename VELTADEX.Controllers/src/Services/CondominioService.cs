/*
 * Reads building (condominium) data from two database contexts and maps it into DTOs. The core
 * context's Commonholds set serves key and metadata lookups. Legacy tables such as TCondominio,
 * TFraccao, TPagador and PagadoresCondominios serve units, holders, status lists, penalties,
 * counters and the update. Each method opens its own context, either from an injected factory or
 * by constructing one directly, runs one or a few queries, and disposes the context before
 * returning. No state is shared between calls beyond the two factory delegates and the static
 * logger.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.UTL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;

#endregion

namespace VELTADEX.Services
{
    /// <summary>
    /// Implements ICondominioService and holds only the two context factories, so one instance can
    /// serve many calls, each with its own short-lived context.
    /// </summary>
    public class CondominioService : ICondominioService
    {
        /// <summary>
        /// Static logger tagged with this type and shared by all instances; the catch blocks log
        /// the exception and then use a bare throw, which keeps the original stack trace.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(CondominioService));

        #region Fields

        /// <summary>
        /// Factory for the legacy entities context, used by the holder, primary-info, key-search,
        /// status-list, update and penalties methods; each context it returns is disposed by the
        /// calling method's using block.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactoryLegacy;
        /// <summary>
        /// Factory for the core context whose Commonholds set backs GetCondominioAsync and
        /// GetCondominioKey.
        /// </summary>
        private readonly Func<IGCICoreContext> _dbContextFactory;

        #endregion 

        #region Ctor

        /// <summary>
        /// The factories are only stored here and are invoked later, once per method call.
        /// </summary>
        public CondominioService(Func<IGCIEntitiesContext> dbContextFactoryLegacy, Func<IGCICoreContext> dbContextFactory)
        {
            _dbContextFactoryLegacy = dbContextFactoryLegacy;
            _dbContextFactory = dbContextFactory;
        }
        #endregion 
        #region Implementation of ICondominioService

        /// <summary>
        /// Looks up one building by Id in the core context. SingleOrDefaultAsync yields null when
        /// nothing matches and throws when more than one row matches; the catch logs that error and
        /// rethrows it.
        /// </summary>
        public virtual async Task<DTO.Condominio> GetCondominioAsync(string condominioId)
        {
            try
            {
                using (var dbContext = this._dbContextFactory())
                {
                    var commonhold = await dbContext.Commonholds.SingleOrDefaultAsync(x => x.Id == condominioId).ConfigureAwait(false);

                    // A missing building is reported as null rather than as an exception, so
                    // callers must check the result.
                    if (commonhold == null)
                        return null;

                    // The DTO's constructor receives the entity's Metadata string, and key,
                    // address and VAT number are copied from Id, Name, Address and VATNumber.
                    var condominio = new DTO.Condominio(commonhold.Metadata)
                    {
                        Key = new CondominioKey { ID = commonhold.Id, Nome = commonhold.Name },
                        Morada = commonhold.Address,
                        NIF = commonhold.VATNumber
                    };
                    return condominio;
                }
            }
            catch (Exception ex) { log.Error(ex); throw; }
        }

        /// <summary>
        /// Lists the units of building id, optionally narrowed by a code match in either direction.
        /// With searchPattern "A12", unit "A1" matches because "A12" contains it, and unit "A123"
        /// matches because it contains "A12". A null or empty pattern returns every unit of the
        /// building, and the query runs synchronously through ToList.
        /// </summary>
        public async Task<List<Fracao>> GetUnitsByComonholdIdAndSearchPatternAsync(string id, string searchPattern = "")
        {
            // This method and the Questions methods create VELTADEXEntitiesContext directly, not
            // through the injected factories.
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                var query = dbContext.TFraccao.Where(u => u.CodCondominio == id);
                if (!string.IsNullOrEmpty(searchPattern))
                    query = query.Where(u => searchPattern.Contains(u.CodFraccao) || u.CodFraccao.Contains(searchPattern));

                // Left join to TPagador on the owner code, so units with no owner, or with an
                // owner code missing from TPagador, still appear, with owner ID 0. The cast to
                // int? lets the nullable CodProprietario be compared with the payer key.
                var selectQuery = from u in query
                                  join p in dbContext.TPagador on u.CodProprietario equals (int?)p.CodPagador into owners
                                  from p in owners.DefaultIfEmpty()
                                  select new Fracao
                                  {
                                      ID = u.CodFraccao,
                                      Nome = u.Nome,
                                      CodCondominio = u.CodCondominio,
                                      CodFracao = u.CodFraccao,
                                      Proprietario = new PagadorKey { ID = p == null ? 0 : p.CodPagador, Nome = p.Nome },
                                      QuotaP = u.QuotaOrc,
                                      QuotaS = u.QuotaSeg,
                                      Permilagem = u.Permilagem,
                                      Area = u.Area
                                  };

                return selectQuery.ToList();
            }
        }

        /// <summary>
        /// Returns holder rows for building condominioId by joining unit, payer link, payer and
        /// building tables. All four joins are inner, so a unit lacking a matching link, payer or
        /// building row is left out.
        /// </summary>
        public virtual async Task<List<CommonholdHoldersInformation>> GetIdentificacaoCondominosAsync(string condominioId)
        {
            using (var dbContext = this._dbContextFactoryLegacy())
            {
                // Only the current owner links of this building are returned, one row per unit and
                // payer pair.
                var proprietario = (short)Pagador.TipoPagador.Proprietario;
                // TipoPagador is a bit mask: the & test keeps links whose owner bit is set even
                // when other bits are also set, and DataFim == null keeps links with no end date.
                var query = from fac in dbContext.TFraccao
                            join fracPag in dbContext.PagadoresCondominios on new { fac.CodCondominio, fac.CodFraccao } equals new { fracPag.CodCondominio, fracPag.CodFraccao }
                            join

                            pag in dbContext.TPagador on fracPag.CodPagador
                            equals pag.CodPagador
                            join cond in dbContext.TCondominio on fac.CodCondominio equals cond.CodCondominio
                            where fracPag.CodCondominio.Equals(condominioId) &&
                                  (fracPag.TipoPagador & proprietario) != 0 && fracPag.DataFim == null
                            select new CommonholdHoldersInformation
                            {
                                // LandlordId falls back to 0 when the unit has no owner code, and
                                // HolderName is upper-cased only when it is not null.
                                UnitId = fac.CodFraccao,
                                UnitName = fac.Nome,
                                CommonholdId = cond.CodCondominio,
                                LandlordId = fac.CodProprietario ?? 0,
                                CommonholdName = cond.Nome,
                                Address = cond.Morada,
                                HolderId = pag.CodPagador,
                                HolderName = pag.Nome != null ? pag.Nome.ToUpper() : pag.Nome,
                                VATNumber = pag.NContribuinte,
                                IdNumber = pag.BIPagador,
                                SpouseName = pag.Conjuge,
                                SpouseCCNumber = pag.BIConjuge,
                                SpouseVATNumber = pag.NContribuinteConjuge
                            };
                return await query.ToListAsync().ConfigureAwait(false) ?? new List<CommonholdHoldersInformation>();
            }
        }

        /// <summary>
        /// Projects one legacy building row into CommonholdPrimaryInfo. FirstOrDefaultAsync yields
        /// null when id matches nothing and, unlike SingleOrDefault, takes the first row without
        /// checking for duplicates.
        /// </summary>
        public virtual async Task<CommonholdPrimaryInfo> GetCommonholdPrimaryInfoAsync(string id)
        {
            try
            {
                using (var dbContext = this._dbContextFactoryLegacy())
                {
                    return
                        await
                            dbContext.TCondominio.Where(co => co.CodCondominio == id)
                                .Select(
                                    co =>
                                    new CommonholdPrimaryInfo
                                    {
                                        Id = co.CodCondominio,
                                        Name = co.Nome,
                                        VATNumber = co.NContribuinte,
                                        Address = co.Morada,
                                        ConstructionDate = co.DtConstrucao,
                                        AdmissionDate = co.DtAdmissao,
                                        Zones = co.NZonas,
                                        Units = co.NFraccoes,
                                        Permilage = co.Permilagem,
                                        Obs = co.Obs,
                                        Status = co.Estado,
                                        ChargeIssuanceDay = co.DiaEmisAviso,
                                        ChargeDay = co.DiaVenc,
                                        TaxId = co.ArtigoMatricial,
                                        TaxValue = co.VAlorMatricial
                                    }).FirstOrDefaultAsync()
                                    .ConfigureAwait(false);
                }
            }
            catch (Exception ex) { log.Error(ex); throw; }
        }

        /// <summary>
        /// The projection to CondominioKey comes before the filter, so the ID test is written
        /// against the key, and EF turns it into a condition on Id. Returns null when nothing
        /// matches and throws on duplicates.
        /// </summary>
        public virtual async Task<CondominioKey> GetCondominioKey(string condominio)
        {
            try
            {
                using (var dbContext = this._dbContextFactory())
                {
                    var result = await dbContext.Commonholds
                        .Select(x => new CondominioKey
                        {
                            ID = x.Id,
                            Nome = x.Name
                        })
                        .SingleOrDefaultAsync(x => x.ID == condominio).ConfigureAwait(false);
                    return result;
                }
            }
            catch (Exception ex) { log.Error(ex); throw; }
        }

        /// <summary>
        /// Searches active buildings. The optional "Commonhold" entry filters by name in both
        /// directions. A HolderId above 0 joins payer links to keep only buildings linked to that
        /// payer. Distinct removes the repeats that the join creates when the payer has several
        /// links in one building.
        /// </summary>
        public virtual async Task<List<CondominioKey>> FindCondominioKeys(SearchFilter filter)
        {
            try
            {
                using (var dbContext = _dbContextFactoryLegacy())
                {
                    // The status column holds text, so the enum's integer value is turned into its
                    // decimal string before it is compared.
                    var estado = ((int)CondominioKey.EstadoCondominio.Activo).ToString();
                    // With a null filter, nome stays null; it is used only when the filter
                    // contains the "Commonhold" key.
                    var nome = filter?.GetFilter<string>("Commonhold");
                    var query = dbContext.TCondominio
                        .Where(t => t.Estado == estado)
                        .Select(t => new CondominioKey
                        {
                            ID = t.CodCondominio,
                            Nome = t.Nome
                        });
                    if (filter != null)
                    {
                        if (filter.ContainsKey("Commonhold"))
                        {
                            // A building name matches when it contains the typed text or is itself
                            // contained in that text.
                            query = query.Where(sel => sel.Nome.Contains(nome) || nome.Contains(sel.Nome));
                        }

                        if (filter != null && filter.HolderId > 0)
                        {
                            // Pairs each key with its payer links by building code, so that payer
                            // and type conditions can be applied before returning to plain keys.
                            var query2 = query.Join(dbContext.PagadoresCondominios,
                                condominio => condominio.ID,
                                pagadorCondominio => pagadorCondominio.CodCondominio,
                                (condominio, pagadorCondominio) => new { condominio, pagadorCondominio })
                                .Where(sel => sel.pagadorCondominio.CodPagador == filter.HolderId);

                            if (filter.ContainsKey("HolderTypes"))
                            {
                                var holderTypes = filter.GetFilter<Pagador.TipoPagador>("HolderTypes");
                                // Keeps a link only if all its type bits lie inside the requested
                                // mask. With mask 3, link type 1 gives 3 & 1 = 1, which is kept,
                                // and link type 4 gives 3 & 4 = 0, which is dropped. A link type
                                // of 0 always passes.
                                query2 = query2.Where(sel => sel.pagadorCondominio.TipoPagador == ((short)holderTypes & sel.pagadorCondominio.TipoPagador));
                            }
                            // Projects back to keys so the final Distinct compares only ID and
                            // Nome.
                            query = query2.Select(sel => sel.condominio);
                        }
                    }
                    return await query.Distinct().ToListAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex) { log.Error(ex); throw; }
        }

        /// <summary>
        /// Returns the keys of buildings whose status matches any flag set in estado, sorted by ID.
        /// Flags map to stored codes "1", "2" and "3", and when none is set the status filter is
        /// skipped, so every building is returned. The database query runs synchronously; Task.Run
        /// only performs the final in-memory sort.
        /// </summary>
        public virtual Task<List<CondominioKey>> GetCondominios(global::VELTADEX.DTO.CondominioKey.EstadoCondominio estado)
        {
            var ret = new List<CondominioKey>();
            var estados = new List<string>();
            // Each flag is tested on its own, so Activo | Inactivo yields the codes "1" and "2".
            if ((estado & CondominioKey.EstadoCondominio.Activo) == CondominioKey.EstadoCondominio.Activo)
                estados.Add("1");
            if ((estado & CondominioKey.EstadoCondominio.Inactivo) == CondominioKey.EstadoCondominio.Inactivo)
                estados.Add("2");
            if ((estado & CondominioKey.EstadoCondominio.RascunhoTemporario) == CondominioKey.EstadoCondominio.RascunhoTemporario)
                estados.Add("3");


            try
            {
                using (var dbContext = this._dbContextFactoryLegacy())
                {
                    // The database order by Nome is replaced later by the sort on ID, so the
                    // returned list ends up ordered by ID.
                    var query = from t in dbContext.TCondominio.OrderBy(t => t.Nome)
                                select new
                                {
                                    ID = t.CodCondominio,
                                    Nome = t.Nome,
                                    Estado = t.Estado
                                };
                    // Contains on the local list is translated by EF into an IN condition on
                    // Estado.
                    if (estados.Count > 0)
                        query = query.Where(t => estados.Contains(t.Estado));
                    // Rows are read inside the using block because the context is disposed when
                    // the block ends.
                    foreach (var line in query)
                    {
                        var condominio = new CondominioKey
                        {
                            ID = line.ID,
                            Nome = line.Nome,
                            Estado = GetEstado(line.Estado)
                        };
                        ret.Add(condominio);
                    }
                }
            }
            catch (Exception ex) { log.Error(ex); throw; }

            // Sorts by ID with the default string comparer, so "10" comes before "9".
            return Task.Run(() => ret.OrderBy(sel => sel.ID).ToList());
        }

        #region actualiza
        /// <summary>
        /// Writes the name, address, VAT number and Documents and Dates metadata of an existing building. It
        /// returns true once saved, and errors are logged and rethrown.
        /// </summary>
        public virtual bool UpdateCondominio(DTO.Condominio condominio)
        {
            try
            {
                using (var entities = _dbContextFactoryLegacy())
                {
                    // The building row is found by the key's ID; the row must exist, because its
                    // fields are set straight away.
                    var entity = entities.TCondominio.FirstOrDefault(x => x.CodCondominio == condominio.Key.ID);

                    entity.Morada = condominio.Morada;
                    entity.NContribuinte = condominio.NIF;
                    entity.Nome = condominio.Key.Nome;

                    // Either loads the extension row or adds a new one; DbSet.Add returns the
                    // added entity, so the new row is tracked and written by the same SaveChanges.
                    var metaData = entities.TCondominiosExt.FirstOrDefault(x => x.CodCondominio == condominio.Key.ID) ??
                                   entities.TCondominiosExt.Add(new TCondominioExt { CodCondominio = condominio.Key.ID });
                    // An empty value is seeded with a Documents object so that JObject.Parse
                    // receives valid JSON.
                    if (string.IsNullOrEmpty(metaData.Metadata))
                        metaData.Metadata = "{ \"Documents\": {} }";
                    // Only the Documents and Dates keys are replaced. Any other keys already in the
                    // stored JSON are kept as they were.
                    var o = JObject.Parse(metaData.Metadata);
                    // Documents and Dates are serialized with Newtonsoft's default serializer and
                    // must produce JSON objects, because FromObject builds a JObject.
                    o["Documents"] = JObject.FromObject(condominio.Documents);
                    o["Dates"] = JObject.FromObject(condominio.Dates);
                    // JToken.ToString writes the merged JSON in indented form.
                    metaData.Metadata = o.ToString();

                    // A single SaveChanges writes the building row and the metadata row together.
                    entities.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex) { log.Error(ex); throw; }
        }
        #endregion
        /// <summary>
        /// Maps a status code to the enum: "1" gives Activo and "2" gives Inactivo. Any other
        /// value, including "3" or null, gives RascunhoTemporario, because String.Compare with null
        /// never returns 0 here.
        /// </summary>
        private static CondominioKey.EstadoCondominio GetEstado(string estado)
        {
            if (String.Compare(estado, "1") == 0)
                return CondominioKey.EstadoCondominio.Activo;
            if (String.Compare(estado, "2") == 0)
                return CondominioKey.EstadoCondominio.Inactivo;
            return CondominioKey.EstadoCondominio.RascunhoTemporario;
        }
        #endregion

        #region Questions

        /// <summary>
        /// Sums NFraccoes over all buildings into Total, and over buildings with status "2" into
        /// ConditionalCount. Each AsEnumerable call enumerates the query again, so the table is
        /// read twice and both sums run in memory.
        /// </summary>
        public async Task<ItemsCount> GetUnitsCount()
        {
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                var itemsCount = new ItemsCount();
                var queryable = from co in dbContext.TCondominio
                                select new { CodCond = co.CodCondominio, NFraccoes = co.NFraccoes, Estado = co.Estado };

                itemsCount.Total = queryable.AsEnumerable().Sum(x => x.NFraccoes.Value);
                itemsCount.ConditionalCount = queryable.AsEnumerable().Where(x => x.Estado == "2")
                    .Sum(x => x.NFraccoes.Value);
                return itemsCount;
            }
        }

        /// <summary>
        /// Sums NFraccoes over all buildings and over those with status "2", reading TCondominio
        /// twice and summing in memory.
        /// </summary>
        public async Task<ItemsCount> GetOwnersCount()
        {
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                var itemsCount = new ItemsCount();
                var queryable = from co in dbContext.TCondominio
                                select new { NFraccoes = co.NFraccoes, Estado = co.Estado };

                itemsCount.Total = queryable.AsEnumerable().Sum(x => x.NFraccoes.Value);
                itemsCount.ConditionalCount = queryable.AsEnumerable().Where(x => x.Estado == "2")
                    .Sum(x => x.NFraccoes.Value);
                return itemsCount;
            }
        }

        /// <summary>
        /// Inner-joins units to their buildings, then sums CapitalObrigat over every joined unit
        /// into TotalMonetary and over units of buildings with status "2" into ConditionalMonetary.
        /// Units whose building code has no building row are excluded.
        /// </summary>
        public async Task<ItemsCount> GetSumMandatoryCapital()
        {
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                var itemsCount = new ItemsCount();

                var queryable = from fa in dbContext.TFraccao
                                join co in dbContext.TCondominio on fa.CodCondominio equals co.CodCondominio
                                select new { MandatoryCapital = fa.CapitalObrigat, State = co.Estado };
                itemsCount.TotalMonetary = queryable.AsEnumerable().Sum(x => x.MandatoryCapital.Value);
                itemsCount.ConditionalMonetary = queryable.AsEnumerable().Where(x => x.State == "2")
                    .Sum(x => x.MandatoryCapital.Value);
                return itemsCount;
            }
        }

        /// <summary>
        /// Finds the highest number used for each document type in building id, with one query per
        /// line. DefaultIfEmpty(0) makes Max return 0 for a building with no rows instead of
        /// failing on an empty set. Receipts numbered 5, 9 and 12 give NReceipt 12. Expenses and
        /// revenues both come from TDespesa, from its NDespesa and NReceita columns.
        /// </summary>
        public async Task<CommonholdNumbering> GetCommonholdNumberingAsync(string id)
        {
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                var commonholdNumbering = new CommonholdNumbering();
                commonholdNumbering.NCredit = dbContext.TCredito.Where(x => x.CodCondominio.Equals(id)).Select(x => x.NCredito).DefaultIfEmpty(0).Max().Value;
                commonholdNumbering.NWarnings = dbContext.TAviso.Where(x => x.CodCondominio.Equals(id)).Select(x => x.NAviso).DefaultIfEmpty(0).Max().Value;
                commonholdNumbering.NReceipt = dbContext.TRecibo.Where(x => x.CodCondominio.Equals(id)).Select(x => x.NRecibo).DefaultIfEmpty(0).Max().Value;
                commonholdNumbering.NExpense = dbContext.TDespesa.Where(x => x.CodCondominio.Equals(id)).Select(p => p.NDespesa).DefaultIfEmpty(0).Max().Value;
                commonholdNumbering.NRevenue = dbContext.TDespesa.Where(x => x.CodCondominio.Equals(id)).Select(p => p.NReceita).DefaultIfEmpty(0).Max().Value;
                return commonholdNumbering;
            }
        }

        /// <summary>
        /// Projects the registry, licence, tax and construction fields of one building;
        /// SingleOrDefaultAsync yields null when id matches nothing and throws on duplicates.
        /// </summary>
        public async Task<CommonholdDocsTab> GetCommonholdDocsTabInfoAsync(string id)
        {
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                return await
                    dbContext.TCondominio.Where(co => co.CodCondominio == id)
                        .Select(
                            co =>
                            new CommonholdDocsTab
                            {
                                CodCondominio = co.CodCondominio,
                                DiaEmisAviso = co.DiaEmisAviso,
                                DiaVenc = co.DiaVenc,
                                NContribuinte = co.NContribuinte,
                                NumeroClienteSMAS = co.NumeroClienteSMAS,
                                ConservatoriaRegistoPredial = co.ConservatoriaRegistoPredial,
                                FreguesiaRegistoPredial = co.FreguesiaRegistoPredial,
                                DescPredial = co.DescPredial,
                                IdentificadorLocalEDP = co.IdentificadorLocalEDP,
                                Sufixo = co.Sufixo,
                                NLicencaHabitab = co.NLicencaHabitab,
                                DtLicencaHabitab = co.DtLicencaHabitab,
                                CamaraLicencaHabitab = co.CamaraLicencaHabitab,
                                ArtigoMatricial = co.ArtigoMatricial,
                                VAlorMatricial = co.VAlorMatricial,
                                SenhaFinancas = co.Senha_Financas,
                                Financas = co.Financas,
                                DtAdmissao = co.DtAdmissao,
                                NProcessoConstr = co.NProcessoConstr,
                                DtConstrucao = co.DtConstrucao,
                                Livro = co.Livro,
                                Folhas = co.Folhas,
                                CartorioNotarial = co.CartorioNotarial,
                                DtPropHoriz = co.DtPropHoriz,
                            }).SingleOrDefaultAsync();
            }
        }

        /// <summary>
        /// Reads one building's penalty settings: days allowed late, the type of penalty day, two
        /// annual rates, fixed and annual values, and one value per month. It returns null when
        /// idCondominio matches nothing.
        /// </summary>
        public async Task<CommonholdPenalties> GetCommonholdPenaltiesAsync(string idCondominio)
        {
            using (var dbContext = this._dbContextFactoryLegacy())
            {
                return
                    await
                        dbContext.TCondominio.Where(co => co.CodCondominio == idCondominio)
                            .Select(co => new CommonholdPenalties
                            {
                                LimitDaysLate = co.NDiasAtraso,
                                PenaltyDayType = co.DtPenasEmisVenc,
                                AnnualLatePaymentRate = co.txJuroMora,
                                AnnualCompensatoryRate = co.txJuroComp,
                                FixedValue = co.PenasPecVFixo,
                                AnnualFee = co.PenasPecAnual,
                                January = co.PenasPecMes1,
                                February = co.PenasPecMes2,
                                March = co.PenasPecMes3,
                                April = co.PenasPecMes4,
                                May = co.PenasPecMes5,
                                June = co.PenasPecMes6,
                                July = co.PenasPecMes7,
                                August = co.PenasPecMes8,
                                September = co.PenasPecMes9,
                                October = co.PenasPecMes10,
                                November = co.PenasPecMes11,
                                December = co.PenasPecMes12
                            }).SingleOrDefaultAsync().ConfigureAwait(false);
            }
        }

        #endregion Questions
    }
}

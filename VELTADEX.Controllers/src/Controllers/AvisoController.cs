/*
 * Reads notices from the database through an injected context factory and turns each into an Aviso
 * or an AvisoValue for callers. Every public method opens its own context, builds on the shared
 * base query, and logs and rethrows any exception. Rows are read as AvisoResult. GetProcurador
 * then adds the representative's details, and convertAvisoType maps the row to an Aviso, so the
 * lookup must run before the conversion. GetAvisoAtual instead groups the current month's notices
 * per unit and processing type into summed-up values.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VELTADEX.Controllers
{
    public partial class AvisoController : BaseController
    {
        /// <summary>
        /// One Serilog logger shared by all instances, tagged with this controller as its source
        /// context.
        /// </summary>
        private readonly static ILogger log = Log.ForContext<AvisoController>();
        /// <summary>
        /// Called once per public method call, and the context it returns is disposed by that
        /// method's using block, so no context outlives a call.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public AvisoController(Func<IGCIEntitiesContext> dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        public Aviso GetAviso(int id)
        {
            // Ids of zero or below return null without opening a context.
            if (id <= 0) return null;

            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // SingleOrDefault gives null when no notice matches and throws when more than
                    // one does; the exception is then logged and rethrown below.
                    var aviso = (from q in GetQueryBaseAvisos(dbContext, null)
                                 where q.Aviso.CodAviso == id
                                 orderby q.Aviso.CriadoEm
                                 select q).SingleOrDefault();
                    log.Debug($"A obter dados de aviso {id}");
                    if (aviso == null)
                        return null;
                    // Must run before the conversion, which reads the representative fields this
                    // call fills.
                    GetProcurador(dbContext, aviso);
                    return convertAvisoType(aviso);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        private void GetProcurador(IGCIEntitiesContext dbContext, AvisoResult result)
        {
            // When a representative row is found, its name, address and three emails are copied
            // onto the result. Emails become empty strings when null and are trimmed. If no row is
            // found, the result's representative fields keep their previous values.
            if (result.Condomino.CodProcurador != 0)
            {
                var tprocuradorInfo = (from tpp in dbContext.TProcurador
                                       where tpp.CodProcurador == result.Condomino.CodProcurador
                                       select new
                                       {
                                           NomeProcurador = tpp.Nome,
                                           MoradaProcurador = tpp.Morada,
                                           EmailProcurador = tpp.Email,
                                           Email1Procurador = tpp.Email1,
                                           Email2Procurador = tpp.Email2,
                                       }).FirstOrDefault();

                if (tprocuradorInfo == null)
                    return;

                result.NomeProcurador = tprocuradorInfo.NomeProcurador;
                result.MoradaProcurador = tprocuradorInfo.MoradaProcurador;
                result.EmailProcurador = (tprocuradorInfo.EmailProcurador ?? "").Trim();
                result.Email1Procurador = (tprocuradorInfo.Email1Procurador ?? "").Trim();
                result.Email2Procurador = (tprocuradorInfo.Email2Procurador ?? "").Trim();

                log.Debug("A obter dados de procurador {tpp}", result.Condomino.CodProcurador.ToString());
            }
        }

        /// <summary>
        /// Builds a new Aviso purely from the row, with no database access. DtEmissao, DtVencimento
        /// and NAviso are read with .Value, so a notice missing any of them makes this throw
        /// InvalidOperationException.
        /// </summary>
        private Aviso convertAvisoType(AvisoResult res)
        {
            var convert = new Aviso();
            convert.CodAviso = res.Aviso.CodAviso;
            convert.CodCondominio = res.Aviso.CodCondominio;
            convert.CodFracao = res.Aviso.CodFraccao;
            convert.NomeCondominio = res.Condominio.Nome;
            convert.MoradaCondominio = res.Condominio.Morada;
            convert.NIBCondominio = res.NIBCondominio;
            convert.BancoCondominio = res.BancoCondominio;
            // A blank tax number is replaced by a dash placeholder so the field is never shown
            // empty.
            convert.NIFCondominio = string.IsNullOrWhiteSpace(res.Condominio.NContribuinte.Trim()) ? "---------" : res.Condominio.NContribuinte;
            convert.CodCondomino = res.Condomino.CodPagador;
            convert.NomeCondomino = res.Condomino.Nome;
            // The billing address wins over the main address unless it is blank or missing; both
            // are trimmed, and a missing main address gives an empty one.
            convert.MoradaCondomino = string.IsNullOrWhiteSpace(res.Condomino.MoradaFact?.Trim()) ? (res.Condomino.Morada?.Trim() ?? "") : res.Condomino.MoradaFact.Trim();
            convert.NomeConjuge = res.Condomino.Conjuge;
            convert.ProfissaoCondomino = res.Condomino.Profissao;
            // A missing representative code becomes 0.
            convert.CodProcurador = res.Condomino.CodProcurador ?? default(int);
            // Keeps only the text before the first line break or double space, for example "A
            // B\nC" gives "A". A missing name gives an empty string.
            convert.NomeProcurador = (res.NomeProcurador ?? "").Split(new[] { Environment.NewLine, "  " }, StringSplitOptions.None)[0];
            convert.MoradaProcurador = res.MoradaProcurador ?? "";
            convert.Debito = res.Aviso.Debito ?? 0;
            convert.Descricao = res.Descricao;
            convert.DtEmissao = res.Aviso.DtEmissao.Value;
            convert.DtVencimento = res.Aviso.DtVencimento.Value;
            convert.Fracao = res.Fracao.Nome;
            convert.ZonaFracao = res.ZonaFracao;
            convert.NumAviso = res.Aviso.NAviso.Value;
            convert.Valor = res.Aviso.Valor ?? 0;
            convert.TipoEnvio = Aviso.Notificacao.None;
            // Each email list keeps only non-blank addresses, trimmed, in the order Email, Email1,
            // Email2, so it can be empty but never null.
            convert.EmailsCondomino = new List<string>();
            if (!string.IsNullOrWhiteSpace(res.Condomino.Email))
                convert.EmailsCondomino.Add(res.Condomino.Email.Trim());
            if (!string.IsNullOrWhiteSpace(res.Condomino.Email1))
                convert.EmailsCondomino.Add(res.Condomino.Email1.Trim());
            if (!string.IsNullOrWhiteSpace(res.Condomino.Email2))
                convert.EmailsCondomino.Add(res.Condomino.Email2.Trim());
            convert.EmailsProcurador = new List<string>();
            if (!string.IsNullOrWhiteSpace(res.EmailProcurador))
                convert.EmailsProcurador.Add(res.EmailProcurador.Trim());
            if (!string.IsNullOrWhiteSpace(res.Email1Procurador))
                convert.EmailsProcurador.Add(res.Email1Procurador.Trim());
            if (!string.IsNullOrWhiteSpace(res.Email2Procurador))
                convert.EmailsProcurador.Add(res.Email2Procurador.Trim());
            // TipoEnvio is a flag set that starts at None; a row marked for both channels ends up
            // as Email | Carta.
            if (res.Email)
                convert.TipoEnvio |= Aviso.Notificacao.Email;
            if (res.Carta)
                convert.TipoEnvio |= Aviso.Notificacao.Carta;

            return convert;
        }

        public List<Aviso> GetAvisos(SearchFilter filter)
        {
            var result = new List<Aviso>();
            // A null filter gives an empty list without touching the database.
            if (filter == null)
                return result;

            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var query = GetQueryBaseAvisos(dbContext, filter);

                    // The "Order" entry picks the sort: by unit, by payer, or otherwise, including
                    // when the entry is absent, by creation time.
                    var order = filter.GetFilter<SearchParameters.OrdemRetorno?>("Order");
                    if (order == SearchParameters.OrdemRetorno.Fracao)
                        query = query.OrderBy(sel => sel.Aviso.CodFraccao);
                    else if (order == SearchParameters.OrdemRetorno.Pagador)
                        query = query.OrderBy(sel => sel.Aviso.CodPagador);
                    else
                        query = query.OrderBy(sel => sel.Aviso.CriadoEm);

                    log.Debug("A obter dados de avisos de " + filter.CommonholdId);

                    // Results are read while each row runs its own representative lookup on the
                    // same context, so each notice costs one extra query.
                    foreach (var res in query)
                    {
                        GetProcurador(dbContext, res);
                        result.Add(convertAvisoType(res));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

            return result;
        }

        public List<Aviso> GetAvisosByCondominios(List<CondominioKey> conds, SearchFilter filter)
        {
            var result = new List<Aviso>();
            // Null or empty key lists return an empty list before any context is opened. The
            // filter itself is passed on unchecked.
            if (conds == null || conds.Count == 0)
                return result;

            // Only the ids are kept, in a plain list, so the query below can compare them with
            // Contains.
            var condIDs = conds.Select(sel => sel.ID).ToList();

            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var query = from q in GetQueryBaseAvisos(dbContext, filter)
                                where condIDs.Contains(q.Aviso.CodCondominio)
                                orderby q.Aviso.CriadoEm
                                select q;
                    log.Debug("A obter dados de condominios " + string.Join(", ", condIDs.ToArray()));
                    foreach (var res in query)
                    {
                        GetProcurador(dbContext, res);
                        result.Add(convertAvisoType(res));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

            return result;
        }

        public List<AvisoFiltroView> GetAvisosFiltro(SearchFilter filter)
        {
            if (filter == null)
                return new List<AvisoFiltroView>();

            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    var query = from q in GetQueryBaseAvisosFiltro(dbContext, filter)
                                orderby q.DtEmissao
                                select q;

                    // ToList runs the query while the context is still open. Returning the query
                    // itself would defer execution until after disposal.
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Obtem os avisos do mês atual
        /// </summary>
        /// <param name="commonholdId">ID do condomínio</param>
        /// <param name="holderId">ID do condómino</param>
        /// <returns>Um <see cref="IEnumerable{T}"/> avisos</returns>
        public IEnumerable<ViewModels.AvisoValue> GetAvisoAtual(string commonholdId, int holderId)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // The window runs from the value ToMonthStart gives for now up to one month
                    // later, and matches on issue date through "TipoDataPesquisa".
                    var minDate = DateTime.Now.ToMonthStart();
                    var filter = new SearchFilter
                    {
                        CommonholdId = commonholdId,
                        HolderId = holderId,
                        MinDate = minDate,
                        MaxDate = minDate.AddMonths(1),
                    };
                    filter.AddOrUpdate("TipoDataPesquisa", SearchParameters.DatasAviso.DataEmissao);
                    // ToList loads the rows now, so the grouping below runs in memory. It can
                    // therefore call GetProcessingType, and it still works after the context is
                    // disposed, even though the returned sequence is only evaluated when the
                    // caller enumerates it.
                    var query = GetQueryBaseAvisos(dbContext, filter).ToList();

                    log.Debug("A obter dados de avisos de " + commonholdId);

                    // CodPagador and Valor are read with .Value, so null values throw during
                    // enumeration, outside this try block.
                    return from x in query
                           select new
                           {
                               CommonholdId = x.Condominio.CodCondominio,
                               HolderId = x.Aviso.CodPagador.Value,
                               Description = x.Aviso.Descricao,
                               ProcessingType = x.Aviso.TipoProc,
                               UnitId = x.Aviso.CodFraccao,
                               Value = x.Aviso.Valor.Value
                           } into x
                           group x by new { x.UnitId, x.ProcessingType } into x
                           select new ViewModels.AvisoValue
                           {
                               // The first row of each group supplies the ids and description, and
                               // the value is the group's maximum. For example, two rows for unit
                               // 5 with type "O" and values 30 and 45 give one entry worth 45,
                               // labelled "Orçamento".
                               CommonholdId = x.First().CommonholdId,
                               HolderId = x.First().HolderId,
                               Description = GetProcessingType(x.First().ProcessingType, x.First().Description),
                               UnitId = x.First().UnitId,
                               Value = x.Max(y => y.Value)
                           };
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Maps the codes O, F, S and E to fixed labels. Any other code, null included, returns the
        /// given fallback.
        /// </summary>
        internal static string GetProcessingType(string processingType, string defaultValue)
        {
            switch (processingType)
            {
                case "O": return "Orçamento";
                case "F": return "Fundo de reserva";
                case "S": return "Seguro";
                case "E": return "Verba Extraordinária";
                default: return defaultValue;
            }
        }

        /// <summary>
        /// One row of the base query. The representative fields start unset and are filled by
        /// GetProcurador, while Carta and Email decide the delivery flags during conversion.
        /// </summary>
        private class AvisoResult
        {
            public TAviso Aviso { get; set; }
            public TPagador Condomino { get; set; }
            public TCondominio Condominio { get; set; }
            public TFraccao Fracao { get; set; }
            public string BancoCondominio { get; set; }
            public string NIBCondominio { get; set; }
            public string NomeProcurador { get; set; }
            public string MoradaProcurador { get; set; }
            public string EmailProcurador { get; set; }
            public string Email1Procurador { get; set; }
            public string Email2Procurador { get; set; }
            public string ZonaFracao { get; set; }
            public string Descricao { get; set; }
            public bool Carta { get; set; }
            public bool Email { get; set; }
        }
    }
}

/*
 * Narrows the stored payment notices by a search filter and shapes them for callers of
 * AvisoController. GetQueryBaseAvisos joins each notice to its commonhold, payer, unit, optional
 * zone and optional main bank account, then adds one Where clause for each filter value that is
 * set. GetQueryBaseAvisosFiltro projects that same query into flat view rows. Both return
 * IQueryable, so nothing reaches the database until a caller enumerates the result, and all the
 * conditions end up in one SQL statement.
 */
using System;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;

namespace VELTADEX.Controllers
{
    public partial class AvisoController
    {
        /// <summary>
        /// The notices with their commonhold, payer, unit, zone and the commonhold's main bank
        /// account, narrowed by the filter: commonhold ("-1" is every one), payer, unit, dates (of
        /// issue, or of due date when "TipoDataPesquisa" says so), "MostrarApenasDebitos" (only
        /// notices in debt) and "TipoEnvioAviso" (payers notified by e-mail and/or letter).
        /// </summary>
        private static IQueryable<AvisoResult> GetQueryBaseAvisos(IGCIEntitiesContext dbContext, SearchFilter filter)
        {
            // Commonhold, payer and unit are inner joins, so a notice missing any of them is not
            // returned; the unit is matched on commonhold and unit code together. Zone and account
            // are left joins, and the account subquery keeps only main accounts, so a commonhold
            // with two main accounts yields each of its notices twice.
            var query = from a in dbContext.TAviso
                        join c in dbContext.TCondominio on a.CodCondominio equals c.CodCondominio
                        join p in dbContext.TPagador on a.CodPagador equals (int?)p.CodPagador
                        join f in dbContext.TFraccao on new { a.CodCondominio, a.CodFraccao } equals new { f.CodCondominio, f.CodFraccao }
                        join z in dbContext.TZona on f.CodZona equals (int?)z.CodZona into zonas
                        from z in zonas.DefaultIfEmpty()
                        join conta in (from cc in dbContext.TContaCondom
                                       join ct in dbContext.TConta on cc.CodConta equals (int?)ct.CodConta
                                       where cc.ContaPrincipal == true
                                       select new { cc.CodCondominio, ct.Banco, ct.NIB }) on a.CodCondominio equals conta.CodCondominio into contas
                        from conta in contas.DefaultIfEmpty()
                        select new AvisoResult
                        {
                            // A payer whose GCMaisCarta or GCMaisEmail is null counts as not
                            // notified by that channel, which the TipoEnvioAviso filter below
                            // relies on.
                            Aviso = a,
                            Condomino = p,
                            Condominio = c,
                            Fracao = f,
                            BancoCondominio = conta.Banco,
                            NIBCondominio = conta.NIB,
                            ZonaFracao = z.Nome,
                            Descricao = a.Descricao,
                            Carta = p.GCMaisCarta ?? false,
                            Email = p.GCMaisEmail ?? false
                        };

            // With no filter, the full joined query is returned unfiltered.
            if (filter == null)
                return query;

            var commonholdId = filter.CommonholdId;
            // An empty code or "-1" leaves every commonhold in.
            if (!string.IsNullOrEmpty(commonholdId) && commonholdId != "-1")
                query = query.Where(q => q.Aviso.CodCondominio == commonholdId);

            var holderId = filter.HolderId;
            // A payer code of zero or below adds no payer condition.
            if (holderId > 0)
                query = query.Where(q => q.Aviso.CodPagador == holderId);

            var unitId = filter.UnitId;
            if (!string.IsNullOrEmpty(unitId))
                query = query.Where(q => q.Aviso.CodFraccao == unitId);

            var minDate = filter.MinDate;
            var maxDate = filter.MaxDate;
            // Only the value DataVencimento moves the date bounds to the due date; any other
            // value, null included, applies them to the issue date. Both bounds are inclusive and
            // are compared with their time part as given.
            if (filter.GetFilter<SearchParameters.DatasAviso?>("TipoDataPesquisa") == SearchParameters.DatasAviso.DataVencimento)
            {
                if (minDate != null)
                    query = query.Where(q => q.Aviso.DtVencimento >= minDate);
                if (maxDate != null)
                    query = query.Where(q => q.Aviso.DtVencimento <= maxDate);
            }
            else
            {
                if (minDate != null)
                    query = query.Where(q => q.Aviso.DtEmissao >= minDate);
                if (maxDate != null)
                    query = query.Where(q => q.Aviso.DtEmissao <= maxDate);
            }

            // Keeps notices whose Debito is above zero, so a notice with Debito zero or null drops
            // out.
            if (filter.GetFilter<bool>("MostrarApenasDebitos"))
                query = query.Where(q => q.Aviso.Debito > 0);

            var envio = filter.GetFilter<Aviso.Notificacao>("TipoEnvioAviso");
            var porEmail = envio.HasFlag(Aviso.Notificacao.Email);
            var porCarta = envio.HasFlag(Aviso.Notificacao.Carta);
            // Example: Ambos (3) sets both flags and keeps payers notified by e-mail or by letter;
            // Email (1) keeps only e-mail payers; Nenhum (0) sets neither, so no channel condition
            // is added.
            if (porEmail || porCarta)
                query = query.Where(q => (porEmail && q.Email) || (porCarta && q.Carta));

            return query;
        }

        /// <summary>
        /// The same notices as GetQueryBaseAvisos, as flat rows.
        /// </summary>
        private static IQueryable<AvisoFiltroView> GetQueryBaseAvisosFiltro(IGCIEntitiesContext dbContext, SearchFilter filter)
        {
            // Runs the same joins and filters first, then projects; a null NAviso or Valor becomes
            // 0.
            return from q in GetQueryBaseAvisos(dbContext, filter)
                   select new AvisoFiltroView
                   {
                       CodAviso = q.Aviso.CodAviso,
                       Condominio = new CondominioKey { ID = q.Condominio.CodCondominio, Nome = q.Condominio.Nome },
                       Pagador = new Pagador { CodPagador = q.Condomino.CodPagador, Nome = q.Condomino.Nome, NContribuinte = q.Condomino.NContribuinte },
                       Descricao = q.Descricao,
                       ZonaFracao = q.ZonaFracao,
                       NumAviso = q.Aviso.NAviso ?? 0,
                       DtEmissao = q.Aviso.DtEmissao.Value,
                       DtVencimento = q.Aviso.DtVencimento.Value,
                       CodFracao = q.Aviso.CodFraccao,
                       Fracao = q.Fracao.Nome,
                       Valor = q.Aviso.Valor ?? 0
                   };
        }
    }
}

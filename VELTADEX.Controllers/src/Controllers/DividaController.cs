/*
 * Reads the debts that payers owe in a commonhold. A raw SQL query computes one payer's net
 * balance. A LINQ pass builds a detailed list of owed notices and unused credits, enriched with
 * payer, unit and zone names. A stored procedure returns report rows. Every method opens its own
 * database context and disposes it before returning. The only shared state is the static logger.
 * The balance and report methods log any exception and rethrow it, while the detailed list lets
 * errors propagate without logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;

namespace VELTADEX.Controllers
{
    public class DividaController : BaseController
    {
        /// <summary>
        /// Static logger shared by all instances; the methods here are static too, so they use it
        /// without an instance.
        /// </summary>
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(DividaController));

        public DividaController() : base()
        {
        }

        #region Public Methods
        /// <summary>
        /// Returns total due notice debits minus total credits, so a positive result is money owed
        /// and a negative one a net credit: notices due 150 and credits 40 give 110.
        /// </summary>
        public static decimal GetSumDividasPagador(PagadorKey pagador, CondominioKey condominio)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // The notice cutoff is 23:59:59 today: DATEDIFF counts days to tomorrow,
                    // CONVERT turns that into tomorrow's midnight and one second is taken off.
                    // Credits have no date limit. Each aggregate CTE yields exactly one row, with
                    // ISNULL turning an empty sum into 0, so the cross join returns one row.
                    return dbContext.Database.SqlQuery<decimal>(@"
WITH Creditos AS
(
    SELECT ISNULL(SUM(tc.Credito), 0) AS Credito
    FROM TCredito AS tc
    WHERE tc.CodCondominio = @p1 AND tc.CodPagador = @p2
),
Avisos AS
(
    SELECT ISNULL(SUM(ta.Debito), 0) AS Debito
    FROM TAviso AS ta
    WHERE ta.CodCondominio = @p1 AND ta.CodPagador = @p2 AND ta.DtVencimento <= DATEADD(SECOND, -1, CONVERT(DATETIME, DATEDIFF(DAY, 0, GETDATE()+1)))
)
SELECT a.Debito - c.Credito FROM Creditos c, Avisos a",
                        new SqlParameter("p1", condominio.ID),
                        new SqlParameter("p2", pagador.ID)).SingleOrDefault();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                // The bare throw rethrows the original exception with its stack, after the log, so
                // callers still see the failure.
                throw;
            }
        }

        /// <summary>
        /// The lines behind a commonhold's debts: the notices still owed (their Debito) and, as
        /// negative values, the credits not yet used, of one payer when HolderId is set, due
        /// (notices) or dated (credits) from MinDate to MaxDate when given. Order Descending lists
        /// the newest first, otherwise the oldest first.
        /// </summary>
        public static List<DividaDetalhe> GetDividasDetalhadasCondominio(Entities.Search.EntitySearchFilter filter)
        {
            // The filter values are copied to locals so that the query expressions capture plain
            // values.
            var cod = filter.CommonholdId;
            var holder = filter.HolderId;
            var min = filter.MinDate;
            var max = filter.MaxDate;
            using (var dbContext = new VELTADEXEntitiesContext())
            {
                // Null when the commonhold code is unknown; the same key object is shared by every
                // returned line.
                var condominio = dbContext.TCondominio.Where(c => c.CodCondominio == cod).Select(c => new CondominioKey { ID = c.CodCondominio, Nome = c.Nome }).FirstOrDefault();
                // A HolderId of 0 means all payers, and a null date bound means no limit. ToList
                // runs the query before the projection, so the ?? fallbacks (number, else code)
                // run in memory.
                var avisos = dbContext.TAviso.Where(a => a.CodCondominio == cod && a.Debito != 0 && (holder == 0 || a.CodPagador == holder) &&
                                                         (min == null || a.DtVencimento >= min) && (max == null || a.DtVencimento <= max)).ToList()
                    .Select(a => new { Tipo = DividaDetalhe.TipoValor.Movimento, Codigo = a.NAviso ?? a.CodAviso, a.CodFraccao, a.CodPagador, Data = a.DtEmissao, Vencimento = a.DtVencimento, a.Descricao, Valor = a.Debito ?? 0 });
                // Credits are negated so that summing Valor over all lines gives the balance.
                // Vencimento is cast to DateTime? so that this anonymous type matches the notices'
                // shape.
                var creditos = dbContext.TCredito.Where(c => c.CodCondominio == cod && c.Credito != 0 && (holder == 0 || c.CodPagador == holder) &&
                                                             (min == null || c.Data >= min) && (max == null || c.Data <= max)).ToList()
                    .Select(c => new { Tipo = DividaDetalhe.TipoValor.Credito, Codigo = c.NCredito ?? c.CodCredito, c.CodFraccao, c.CodPagador, c.Data, Vencimento = (DateTime?)null, c.Descricao, Valor = -(c.Credito ?? 0) });
                // Concat needs both projections to have identical property names, types and order,
                // so they unify into one anonymous type.
                var linhas = avisos.Concat(creditos).ToList();
                // A null payer code becomes 0, which will not match a payer row, so its name stays
                // null.
                var codigos = linhas.Select(l => l.CodPagador ?? 0).Distinct().ToList();
                var pagadores = dbContext.TPagador.Where(p => codigos.Contains(p.CodPagador)).ToDictionary(p => p.CodPagador, p => p.Nome);
                // The left join keeps units without a zone, giving them CodZona 0 and a null zone
                // name. ToDictionary requires each unit code to be unique within the commonhold.
                var fracoes = (from f in dbContext.TFraccao
                               join z in dbContext.TZona on f.CodZona equals (int?)z.CodZona into zonas
                               from z in zonas.DefaultIfEmpty()
                               where f.CodCondominio == cod
                               select new { f.CodFraccao, f.Nome, CodZona = z == null ? 0 : z.CodZona, Zona = z.Nome }).ToDictionary(f => f.CodFraccao);
                var dividas = linhas.Select(l =>
                {
                    // A null unit code is looked up as an empty string. When no unit matches, f
                    // stays null, so the unit and zone names are null and the zone ID is 0.
                    fracoes.TryGetValue(l.CodFraccao ?? string.Empty, out var f);
                    return new DividaDetalhe
                    {
                        Condominio = condominio,
                        Pagador = new Pagador { CodPagador = l.CodPagador ?? 0, Nome = l.CodPagador.HasValue && pagadores.ContainsKey(l.CodPagador.Value) ? pagadores[l.CodPagador.Value] : null },
                        Fracao = new FracaoKey { ID = l.CodFraccao, Nome = f?.Nome },
                        Zona = new ZonaCondominioKey { ID = f?.CodZona ?? 0, Nome = f?.Zona },
                        Tipo = l.Tipo,
                        CodigoDocumento = l.Codigo,
                        DataEmissao = l.Data ?? DateTime.MinValue,
                        DataVencimento = l.Vencimento,
                        Descricao = l.Descricao,
                        Valor = l.Valor
                    };
                });
                // Any Order value other than Descending, including a missing one, sorts ascending.
                // Lines without an emission date carry DateTime.MinValue, so they come first in
                // ascending order.
                return (filter.GetFilter<Entities.Search.SearchParameters.OrdemRetorno?>("Order") == Entities.Search.SearchParameters.OrdemRetorno.Descending
                    ? dividas.OrderByDescending(d => d.DataEmissao) : dividas.OrderBy(d => d.DataEmissao)).ToList();
            }
        }

        public static List<ViewModels.DividaView> GetReportDividas()
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // SqlQuery maps result columns to DividaReport properties by name, and the
                    // mapping to keys then happens in memory.
                    return dbContext.Database.SqlQuery<DividaReport>("pr_reportDividas")
                        .Select(sel => new ViewModels.DividaView
                        {
                            Condominio = new CondominioKey { ID = sel.CodCondominio, Nome = sel.NomeCondominio },
                            Pagador = new PagadorKey { ID = sel.CodPagador, Nome = sel.NomePagador },
                        }).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Row shape for pr_reportDividas; renaming a property breaks the column match.
        /// </summary>
        private class DividaReport
        {
            public string CodCondominio { get; set; }

            public string NomeCondominio { get; set; }

            public int CodPagador { get; set; }

            public string NomePagador { get; set; }

        }
        #endregion
    }
}

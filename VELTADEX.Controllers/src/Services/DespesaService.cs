/*
 * Reads condominium expense records through a fresh entity context on each call and shapes them
 * into three reports. The first totals paid expenses by budget heading. The second lists each paid
 * expense with its heading and supplier. The third totals expenses still unpaid at the end of the
 * period, by supplier. Every method first widens the optional date bounds to whole days. Two of
 * them return an empty list for a missing condominium, and log and rethrow any failure.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Services
{
    public class DespesaService
    {
        /// <summary>
        /// Shared static logger, bound to this class as its context, used by both guarded methods
        /// before they rethrow.
        /// </summary>
        static readonly ILogger log = Log.ForContext<DespesaService>();

        /// <summary>
        /// Sums expenses paid within the period, grouped by budget heading and ordered by heading
        /// name. A null or empty condominium gives an empty list without querying.
        /// </summary>
        public static List<DespesaView> GetGroupedDespesasByCondominio(CondominioKey cond, DateTime? dataInicio, DateTime? dataFim)
        {
            // The same instance is returned early when no condominium is given, so callers get an
            // empty list rather than null.
            var despesas = new List<DespesaView>();

            if (cond == null || string.IsNullOrEmpty(cond.ID))
            {
                return despesas;
            }

            // The start date is truncated to midnight so expenses paid earlier on the first day
            // still count.
            if (dataInicio.HasValue)
            {
                dataInicio = dataInicio.Value.Date;
            }

            // The end date goes through ToDayEnd so that a time of day on the last day does not
            // cut off payments made later that day.
            if (dataFim.HasValue)
            {
                dataFim = dataFim.Value.ToDayEnd();
            }

            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    // Only expenses with a payment date and a positive expense number count, and a
                    // null bound leaves that side of the period open. Grouping on code and name
                    // together gives one row per heading; for example, heading 3 payments of 10
                    // and 15 within the period give one row with Somatorio 25.
                    var query = from td in conn.TDespesa
                                join tr in conn.TRubrica on td.CodRubrica equals tr.CodRubrica
                                where td.CodCondominio == cond.ID &&
                                      td.DtPag != null &&
                                      td.NDespesa > 0 &&
                                      (dataInicio == null || td.DtPag >= dataInicio.Value) &&
                                      (dataFim == null || td.DtPag <= dataFim.Value)
                                group td by new { td.CodRubrica, tr.Nome } into keys
                                orderby keys.Key.Nome
                                select new
                                {
                                    keys.Key.CodRubrica,
                                    keys.Key.Nome,
                                    Somatorio = keys.Sum(sel => sel.Valor)
                                };

                    // Enumerating runs the query, so this loop has to stay inside the using block
                    // while the context is still open.
                    foreach (var despesa in query)
                    {
                        var d = new DespesaView();
                        d.Nome = despesa.Nome;
                        // The heading code is stored as text in the view, while the total is
                        // converted to double.
                        d.CodigoRubrica = despesa.CodRubrica.ToString();
                        d.Total = (double)despesa.Somatorio.Value;

                        despesas.Add(d);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }

            return despesas;
        }

        /// <summary>
        /// The expenses paid within the period, each with its heading and supplier.
        /// </summary>
        public static List<Despesa> GetDespesasByCondominio(CondominioKey cond, DateTime? dataInicio, DateTime? dataFim)
        {
            // Null-conditional access leaves a missing bound null, so the matching filter clause
            // is skipped.
            dataInicio = dataInicio?.Date;
            dataFim = dataFim?.ToDayEnd();
            using (var conn = new VELTADEXEntitiesContext())
            {
                // The inner join on heading drops expenses without a matching heading, while the
                // supplier join is a left join via DefaultIfEmpty. The first ToList runs the query
                // in the database; the Select after it runs in memory and fills defaults: 0 for a
                // missing number or value, DateTime.MinValue for a missing expense date, and an
                // empty supplier name.
                return (from td in conn.TDespesa
                        join tr in conn.TRubrica on td.CodRubrica equals tr.CodRubrica
                        join tf in conn.TFornecedor on td.CodFornecedor equals (int?)tf.CodFornecedor into fornecedores
                        from tf in fornecedores.DefaultIfEmpty()
                        where td.CodCondominio == cond.ID && td.DtPag != null && td.NDespesa > 0 &&
                              (dataInicio == null || td.DtPag >= dataInicio.Value) &&
                              (dataFim == null || td.DtPag <= dataFim.Value)
                        select new { td.NDespesa, td.DtDesp, td.DtPag, td.Descricao, Fornecedor = tf.Nome, Rubrica = tr.Nome, td.NDocumento, td.Valor }).ToList()
                       .Select(d => new Despesa { NDespesa = d.NDespesa ?? 0, Data = d.DtDesp ?? DateTime.MinValue, DataPagamento = d.DtPag, Nome = d.Descricao, Fornecedor = d.Fornecedor ?? string.Empty, Rubrica = d.Rubrica, Referencia = d.NDocumento, Valor = d.Valor ?? 0 })
                       .ToList();
            }
        }

        /// <summary>
        /// Totals expenses still unpaid at the end of the period, grouped by supplier name only.
        /// Suppliers that share a name are therefore merged.
        /// </summary>
        public static List<DespesaView> GetSumDespesasPorFornecedorByCondominio(CondominioKey cond, DateTime? dataInicio, DateTime? dataFim)
        {

            if (cond == null || string.IsNullOrEmpty(cond.ID))
            {
                return new List<DespesaView>();
            }

            if (dataInicio.HasValue)
            {
                dataInicio = dataInicio.Value.Date;
            }

            if (dataFim.HasValue)
            {
                dataFim = dataFim.Value.ToDayEnd();
            }

            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    // Here the period filters the expense date, not the payment date. A row counts
                    // as unpaid if it has no payment date or was paid after the period end, so an
                    // expense dated inside the period but paid the day after still counts. The
                    // inner join leaves out expenses without a supplier.
                    var query = from td in conn.TDespesa
                                join tf in conn.TFornecedor on td.CodFornecedor equals tf.CodFornecedor
                                where td.CodCondominio == cond.ID && (td.DtPag == null || td.DtPag > dataFim) &&
                                      td.NDespesa > 0 &&
                                      (dataInicio == null || td.DtDesp >= dataInicio.Value) &&
                                      (dataFim == null || td.DtDesp <= dataFim.Value)
                                group td by new { tf.Nome } into keys
                                orderby keys.Key.Nome
                                select new DespesaView
                                {
                                    Nome = keys.Key.Nome,
                                    Total = (double)keys.Sum(sel => sel.Valor)
                                };

                    // The list is materialised before the context is disposed.
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }
    }
}

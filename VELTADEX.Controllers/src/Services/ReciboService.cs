/*
 * Answers per-payer questions from the receipt table: each payer's latest receipt date for a
 * building or for one payer, how many receipts each payer has from a start date, and a filtered
 * list of full receipts carrying building and payer names. Every method opens its own data
 * context, builds one query, materializes it before the context is disposed, and logs then
 * rethrows any exception. Apart from the static logger, no state is shared between calls, so they
 * can be made in any order.
 */
namespace VELTADEX.Services
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Linq;
    using Serilog;
    using VELTADEX.Entities.Search;
    using UTL;
    using DTO.MovimentosFinanceiros;
    using DTO;

    public class ReciboService
    {
        /// <summary>
        /// One logger tagged with this class's type, used by every method's catch block.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(ReciboService));

        /// <summary>
        /// Condominio is matched by plain equality against the receipt's building code. Each group
        /// yields its newest row, so for payer 3 with receipts dated the 2nd and the 9th, only the
        /// 9th is returned.
        /// </summary>
        public static List<DateByPagador> GetUltimoReciboCondominio(string condominio)
        {
            try
            {
                using (var ctx = new DAL.VELTADEXEntitiesContext())
                {
                    var list = from t in ctx.TRecibo
                        .Where(t => t.CodCondominio == condominio)
                        select new DateByPagador
                        {
                            // Receipts with no payer are folded into payer code 0, so they all
                            // share one group. Undated receipts get the SQL minimum date, which
                            // sorts below any real date, so one is returned only when that payer
                            // has no dated receipt.
                            CodPagador = t.CodPagador ?? 0,
                            Data = t.Data ?? (DateTime)SqlDateTime.MinValue
                        };
                    // One row per payer holding that payer's latest receipt date; a building with
                    // no receipts gives an empty list.
                    // Grouped in memory: the SQLite provider has no APPLY join for a group's first row.
                    return list.AsEnumerable().GroupBy(sel => sel.CodPagador)
                            .Select(sel => sel.OrderByDescending(t => t.Data).FirstOrDefault())
                            .ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// The inner join with TPagador drops receipts whose payer row is absent. Because of the
        /// payer filter, the list holds at most one element and is empty when the payer has no
        /// matching receipts.
        /// </summary>
        public static List<DateByPagador> GetUltimoReciboPagador(int pagador)
        {
            try
            {
                using (var ctx = new DAL.VELTADEXEntitiesContext())
                {
                    var list = from t in ctx.TRecibo
                        join tp in ctx.TPagador
                            on t.CodPagador equals tp.CodPagador
                        where t.CodPagador == pagador
                        select new DateByPagador
                        {
                            CodPagador = tp.CodPagador,
                            Data = t.Data ?? (DateTime)SqlDateTime.MinValue
                        };
                    // Grouped in memory: the SQLite provider has no APPLY join for a group's first row.
                    return list.AsEnumerable().GroupBy(sel => sel.CodPagador)
                        .Select(sel => sel.OrderByDescending(t => t.Data).FirstOrDefault())
                        .ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Counts each payer's receipts in one building dated on or after inicio. The grouping and
        /// counting run in the database. A receipt with no date fails the comparison and is not
        /// counted. For example, three receipts of payer 5 from inicio onward give one entry with
        /// CodPagador 5 and Value 3.
        /// </summary>
        public static List<ValueByPagador> GetNumeroRecibosCondominio(string condominio, DateTime inicio)
        {
            try
            {
                using (var ctx = new DAL.VELTADEXEntitiesContext())
                {
                    var list = from t in ctx.TRecibo
                        .Where(t => t.CodCondominio == condominio && t.Data >= inicio)
                        group t by t.CodPagador
                        into key
                        select new ValueByPagador
                        {
                            // A null payer key becomes 0, so unassigned receipts are counted
                            // together as payer 0.
                            CodPagador = key.Key ?? 0,
                            Value = key.Count()
                        };
                    return list.ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Same counting for a single payer. It returns at most one entry, and the list is empty
        /// rather than holding a zero count when nothing matches.
        /// </summary>
        public static List<ValueByPagador> GetNumeroRecibosPagador(int pagador, DateTime inicio)
        {
            try
            {
                using (var ctx = new DAL.VELTADEXEntitiesContext())
                {
                    var list = from t in ctx.TRecibo
                        .Where(t => t.CodPagador == pagador && t.Data >= inicio)
                        group t by t.CodPagador
                        into key
                        select new ValueByPagador
                        {
                            CodPagador = key.Key ?? 0,
                            Value = key.Count()
                        };
                    return list.ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// The joined projection is only a query until ToList, so the optional filters added below
        /// are combined into the same database query. The inner joins leave out receipts with no
        /// matching building or payer row.
        /// </summary>
        public static List<Recibo> GetRecibos(SearchFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException(nameof(filter));

            try
            {
                using (var ctx = new DAL.VELTADEXEntitiesContext())
                {
                    var records = from t in ctx.TRecibo
                        join tc in ctx.TCondominio
                            on t.CodCondominio equals tc.CodCondominio
                        join tp in ctx.TPagador
                            on t.CodPagador equals tp.CodPagador
                        select new Recibo
                        {
                            CodRecibo = t.CodRecibo,
                            Condominio = new DTO.CondominioKey
                            {
                                ID = t.CodCondominio,
                                Nome = tc.Nome
                            },
                            Pagador = new DTO.PagadorKey
                            {
                                ID = t.CodPagador.Value,
                                Nome = tp.Nome
                            },
                            DadosPagamento =
                                new DocumentoFinanceiro
                                {
                                    ContaBancaria = new DTO.Keys.MovimentosFinanceiros.ContaBancariaKey
                                    {
                                        ID = t.ContaBancaria,
                                        Nome = t.Banco
                                    },
                                    NDocumento = t.NDocumento,
                                    TipoAsString = t.TipoDoc
                                },
                            NRecibo = t.NRecibo.Value,
                            Valor = t.Valor.Value,
                            Data = t.Data ?? (DateTime)SqlDateTime.MinValue
                        };

                    // A blank or whitespace building id and a HolderId of zero or less both mean
                    // no filter on that field.
                    if (!string.IsNullOrWhiteSpace(filter.CommonholdId))
                        records = records.Where(sel => sel.Condominio.ID == filter.CommonholdId);
                    if (filter.HolderId > 0)
                        records = records.Where(sel => sel.Pagador.ID == filter.HolderId);
                    // Both date bounds are exclusive. With MinDate on the 1st and MaxDate on the
                    // 10th, only receipts dated strictly between them are kept. An undated receipt
                    // carries the minimum date, so it fails any MinDate filter.
                    if (filter.MaxDate != null)
                        records = records.Where(sel => sel.Data < filter.MaxDate);
                    if (filter.MinDate != null)
                        records = records.Where(sel => sel.Data > filter.MinDate);

                    // The query runs here, inside the using block, while the context is still
                    // open.
                    return records.ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                // Like the other lookups, a failure here is logged and rethrown, so callers can
                // tell an error from a search with no matches.
                throw;
            }
        }
    }
}

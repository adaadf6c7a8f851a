/*
 * Returns receipt rows for the receipt list, each joined with its condominium and payer, and
 * optionally narrowed by condominium, date range and payer. First the filter's date bounds are
 * widened in place to whole days. Then one composed query is built on a new context and run with
 * ToList before the context is disposed. A null filter returns every joined receipt.
 */
namespace VELTADEX.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using DAL;
    using Entities.Search;
    using UTL;

    public class ReciboController : BaseController
    {
        /// <summary>
        ///     The serilog
        /// </summary>
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(ReciboController));

        /// <summary>
        ///     Gets the total holder receipts.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public static List<DTO.ReciboView> GetTotalHolderReceipts(SearchFilter filter)
        {
            // Changes the caller's filter object itself, so a later reuse sees the adjusted
            // bounds. For example, a MinDate at 14:30 becomes midnight of the same day.
            if (filter != null)
            {
                if (filter.MinDate != null)
                {
                    filter.MinDate = filter.MinDate.Value.Date;
                }
            }

            if (filter != null)
            {
                if (filter.MaxDate != null)
                {
                    filter.MaxDate = filter.MaxDate.Value.ToDayEnd();
                }
            }

            // The joins are inner joins, so a receipt whose condominium or payer row is missing is
            // left out of the result.
            using (VELTADEXEntitiesContext ctx = new VELTADEXEntitiesContext())
            {
                // Receipts = DB Receipts, Creating VELTADEX's Receipts Objects
                var transaction = ctx.TRecibo.Join(ctx.TCondominio, tr => tr.CodCondominio, tc => tc.CodCondominio, (tr, tc) => new { tr, tc })
                    .Join(ctx.TPagador, h => h.tr.CodPagador, tp => tp.CodPagador, (h, tp) => new DTO.ReciboView()
                {
                    CodRecibo = h.tr.CodRecibo,
                    NRecibo = h.tr.NRecibo ?? 0,
                    Condominio = new DTO.CondominioKey() { ID = h.tc.CodCondominio, Nome = h.tc.Nome },
                    Pagador = new DTO.PagadorView()
                    {
                        ID = tp.CodPagador,
                        Nome = tp.Nome
                    },
                    DataRecibo = (System.DateTime)h.tr.Data.Value,
                    Valor = (decimal)h.tr.Valor.Value
                });

                // Filters the transactions

                // Condominium
                if (filter != null && !string.IsNullOrEmpty(filter.CommonholdId))
                {
                    // Each Where only adds to the query, so the database runs nothing until
                    // ToList. An empty CommonholdId adds no condominium condition.
                    transaction = transaction.Where(sel => sel.Condominio.ID == filter.CommonholdId);
                }

                // Date
                if (filter != null)
                {
                    if (filter.MinDate != null)
                    {
                        transaction = transaction.Where(sel => sel.DataRecibo >= filter.MinDate);
                    }
                }
                if (filter != null)
                {
                    if (filter.MaxDate != null)
                    {
                        transaction = transaction.Where(sel => sel.DataRecibo <= filter.MaxDate);
                    }
                }

                // Holder
                if (filter != null && filter.HolderId > 0)
                {
                    // A HolderId of zero or less adds no payer condition.
                    transaction = transaction.Where(sel => sel.Pagador.ID == filter.HolderId);
                }

                // Return filtered transactions

                return transaction.ToList();
            }
        }
    }
}

/*
 * Builds the credit query for CreditoService. Each credit is left-joined to its unit, narrowed by
 * the filter values that are set, ordered by date and projected into Credito.
 */
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;

namespace VELTADEX.Services
{
    public partial class CreditoService
    {
        /// <summary>
        /// The credits with their unit's name, narrowed by the filter's commonhold, payer, unit and
        /// dates (whole days).
        /// </summary>
        private static IQueryable<Credito> GetQueryBaseCreditos(IGCIEntitiesContext conn, SearchFilter filter)
        {
            // The unit is matched on commonhold and unit code together. A credit without a
            // matching unit still appears, with NomeFracao null.
            var query = from c in conn.TCredito
                        join f in conn.TFraccao on new { c.CodCondominio, c.CodFraccao } equals new { f.CodCondominio, f.CodFraccao } into fracoes
                        from f in fracoes.DefaultIfEmpty()
                        select new { c, f };

            // A null filter returns every credit.
            if (filter != null)
            {
                var commonholdId = filter.CommonholdId;
                if (!string.IsNullOrEmpty(commonholdId))
                    query = query.Where(q => q.c.CodCondominio == commonholdId);
                var holderId = filter.HolderId;
                // A payer code of zero or below adds no payer condition.
                if (holderId > 0)
                    query = query.Where(q => q.c.CodPagador == holderId);
                var unitId = filter.UnitId;
                if (!string.IsNullOrEmpty(unitId))
                    query = query.Where(q => q.c.CodFraccao == unitId);
                // Example: a MinDate of 10:30 on some day becomes midnight of that day, so earlier
                // credits from the same day are included; MaxDate goes through ToDayEnd.
                var minDate = filter.MinDate?.Date;
                if (minDate != null)
                    query = query.Where(q => q.c.Data >= minDate);
                var maxDate = filter.MaxDate?.ToDayEnd();
                if (maxDate != null)
                    query = query.Where(q => q.c.Data <= maxDate);
            }

            // A null NCredito or Valor becomes 0.
            return query.OrderBy(q => q.c.Data).Select(q => new Credito
            {
                CodCredito = q.c.CodCredito,
                CodCondominio = q.c.CodCondominio,
                CodPagador = q.c.CodPagador,
                NumCredito = q.c.NCredito ?? 0,
                Data = q.c.Data.Value,
                CodFracao = q.c.CodFraccao,
                NomeFracao = q.f.Nome,
                Descricao = q.c.Descricao,
                Valor = q.c.Valor ?? 0
            });
        }
    }
}

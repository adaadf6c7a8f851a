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
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(DividaController));

        public DividaController() : base()
        {
        }

        #region Public Methods
        /// <summary>
        /// Unlike the instance controllers, this logs and rethrows instead of returning a default,
        /// so callers must handle database failures.
        /// </summary>
        public static decimal GetSumDividasPagador(PagadorKey pagador, CondominioKey condominio)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // Overdue notices minus credits; positive means the payer owes. The cutoff is
                    // one second before the next midnight, so notices falling due any time today
                    // count as overdue. Each aggregate is wrapped in ISNULL so an empty side
                    // counts as zero and the cross join always yields exactly one row.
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
                throw;
            }
        }

        public static List<ViewModels.DividaView> GetReportDividas()
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // The stored procedure's result columns are matched to DividaReport by name,
                    // so renaming a property there breaks the mapping.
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
        /// Row shape for pr_reportDividas; condominium codes are strings while payer codes are
        /// ints, matching the key types they fill.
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

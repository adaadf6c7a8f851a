/*
 * Resolves placeholders for a meeting document. A complex block yields its RECORD's ref attribute
 * only when the "_Presente" field resolves to true. Two simple names yield the total of debts as
 * currency, optionally followed by the amount in words. Totals come from DividaController, with
 * the commonhold id taken from the meeting when the filter lacks one. Failures are logged and give
 * null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;

using Serilog;

namespace VELTADEX.Documents.Solvers
{
    internal class MinutaJPSolver : AbstractComplexSolver
    {
        public MinutaJPSolver(ILogger logger) : base(logger) { }

        public async Task<string> SolveComplexAsync(VariableSolver varSolver, string content)
        {
            try
            {
                // Any result other than a case-insensitive "true" skips parsing content and
                // returns null.
                if (bool.TryParse(await varSolver.SolveFieldAsync("_Presente").ConfigureAwait(false), out bool presenteAssembleia) && presenteAssembleia)
                {
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(content);
                    XmlNode node = null;
                    // Only the first RECORD element counts; a missing ref attribute throws and is
                    // logged.
                    if ((node = xdoc.SelectSingleNode("//RECORD")) != null && presenteAssembleia)
                        return node.Attributes["ref"].Value;
                }

                return default;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return default;
            }
        }

        public string SolveSimple(VariableSolver varSolver, string content)
        {
            try
            {
                // Each case opens its own DocumentDbContext, which is disposed when the case
                // returns. The "C" format uses the current culture's currency.
                switch (content)
                {
                    case "TotalAvisos":
                        using (DocumentDbContext dbContext = new DocumentDbContext())
                        {
                            decimal val = Math.Round(GetTotalDebitos(dbContext, varSolver.Filter, varSolver.Assembleia), 2);
                            return val.ToString("C");
                        }
                    case "TotalAvisosExtenso":
                        using (DocumentDbContext dbContext = new DocumentDbContext())
                        {
                            decimal value = GetTotalDebitos(dbContext, varSolver.Filter, varSolver.Assembleia);
                            decimal val = Math.Round(value, 2);
                            // The figure is rounded to two places (midpoint to even, so 10.005
                            // shows as 10.00), while the words are built from the unrounded value.
                            return $@"{val.ToString("C")} ({NumExtenso.GetValorMonetario(value)})";
                        }
                    default:
                        return default;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return default;
            }
        }

        private decimal GetTotalDebitos(DocumentDbContext dbContext, EntitySearchFilter filter, AssembleiaKey assembleia)
        {
            // This writes CommonholdId into the caller's filter object, so the caller keeps the
            // filled id afterwards.
            if (string.IsNullOrWhiteSpace(filter.CommonholdId) && assembleia != null) {
                filter.CommonholdId = LoadDataFromAssembleia(dbContext, assembleia);
            }

            // With a holder set, all non-zero values are summed together and a negative total
            // becomes 0.
            if (filter.HolderId > 0)
            {
                decimal value = DividaController.GetDividasDetalhadasCondominio(filter).Where(sel => sel.Valor != 0).Sum(sel => sel.Valor);
                return value > 0 ? value : 0;
            }

            // Without a holder, debts are grouped by payer code and each payer's sum is floored at
            // zero before adding, so one payer's credit never offsets another's debt. Example:
            // payer A has 100 and -30, payer B has -50, giving 70 + 0 = 70.
            decimal total = DividaController.GetDividasDetalhadasCondominio(filter)
                                .Where(sel => sel.Valor != 0)
                                .ToLookup(sel => sel.Pagador.CodPagador)
                                .Sum(
                                    sel =>
                                    {
                                        decimal value = sel.Sum(x => x.Valor);
                                        return value > 0 ? value : 0;
                                    }
                                );
            return total;
        }

        /// <summary>
        /// Preenche o filtro
        /// </summary>
        private string LoadDataFromAssembleia(DocumentDbContext dbContext, AssembleiaKey assembleia)
        {
            // A meeting with no matching commonhold row yields null, as does an unknown id. More
            // than one matching row makes SingleOrDefault throw.
            var output = (from ta in dbContext.Meetings
                          join tc in dbContext.Commonholds on ta.CommonholdId equals tc.Id
                          where ta.Id == assembleia.ID
                          select ta.CommonholdId).SingleOrDefault();
            return output;
        }
    }
}

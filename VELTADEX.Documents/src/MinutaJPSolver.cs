/*
 * Resolves a complex field to the "ref" attribute of the first RECORD element in an XML
 * description, but only when "_Presente" parses as true. It also resolves two simple fields to a
 * currency debt total, optionally followed by the amount in words. The total follows the same
 * per-payer clamping as AtaSolver, but the query uses the caller's filter directly, so MinDate
 * stays in effect. Errors are logged and give null.
 */
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using System;
using System.Xml;
using System.Linq;
using System.Linq.Expressions;
using VELTADEX.Controllers;

namespace VELTADEX.Documents
{
    public class MinutaJPSolver : AbstractComplexSolver<MinutaJPSolver>
    {
        /// <summary>
        /// Private so that the single instance is created only through Instance.
        /// </summary>
        private MinutaJPSolver()
        {
        }

        public string SolveComplex(VariableSolver varSolver, string content)
        {
            try
            {
                bool present;
                // bool.TryParse ignores case, so "True" and "true" both pass. Anything that does
                // not parse, or false, returns null without reading content.
                if (bool.TryParse(varSolver.SolveField("_Presente"), out present) && present)
                {
                    // Carregando o XML via string em um objeto que possa ser percorrido
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(content);
                    // ----

                    var records = doc.SelectSingleNode("//RECORD");
                    if (records != null && present)
                    {
                        // The returned value is the attribute text itself, such as a block name;
                        // no lookup happens here.
                        return records.Attributes["ref"].Value;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                // Malformed XML or a missing attribute ends up here, and the method returns null.
                log.Error(e);
            }
            return null;
        }

        public string SolveSimple(VariableSolver varSolver, string content)
        {
            try
            {
                switch (content)
                {
                    case "TotalAvisos":
                        {
                            decimal totalDebitos;
                            using (var dbContext = new DocumentDbContext())
                            {
                                // Rounded to two places, then formatted as currency for the
                                // current culture.
                                totalDebitos = decimal.Round(GetTotalDebitos(dbContext, varSolver.Filter, varSolver.Assembleia), 2);
                            }
                            return totalDebitos.ToString("C");
                        }

                    case "TotalAvisosExtenso":
                        {
                            decimal totalDebitos;
                            using (var dbContext = new DocumentDbContext())
                            {
                                // The words use the unrounded z; only the figure is rounded.
                                var z = GetTotalDebitos(dbContext, varSolver.Filter, varSolver.Assembleia);
                                totalDebitos = decimal.Round(z, 2);
                                return totalDebitos.ToString("C") + " (" + NumExtenso.GetValorMonetario(z) + ")";
                            }
                        }

                }
                return null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// A CommonholdId loaded from the meeting is stored on the caller's filter and reused on
        /// later calls.
        /// </summary>
        private decimal GetTotalDebitos(DocumentDbContext dbContext, SearchFilter filter, AssembleiaKey assembleia)
        {
            if (string.IsNullOrWhiteSpace(filter.CommonholdId) && assembleia != null)
            {
                filter.CommonholdId = LoadDataFromAssembleia(dbContext, assembleia);
            }

            // With a holder, every non-zero entry is summed and a negative balance is reported as
            // 0.
            if (filter.HolderId > 0)
            {
                var sum = DividaController.GetDividasDetalhadasCondominio(filter).Where(sel => sel.Valor != 0).Sum(sel => sel.Valor);
                return sum > 0 ? sum : 0;
            }
            else
            {
                // Each payer's net is clamped at zero before adding, so payers with balances of 50
                // and -20 give 50.
                var sum = DividaController.GetDividasDetalhadasCondominio(filter)
                .Where(sel => sel.Valor != 0)  // Virá os arrecadados além da validade (multa e juro)
                .ToLookup(sel => sel.Pagador.CodPagador)
                .Sum(sel =>
                {
                    var sum2 = sel.Sum(x => x.Valor);
                    return sum2 > 0 ? sum2 : 0;
                });
                return sum;
            }
        }

        /// <summary>
        /// Returns the meeting's commonhold id, or null when no meeting has that id.
        /// </summary>
        private string LoadDataFromAssembleia(DocumentDbContext dbContext, AssembleiaKey assembleia)
        {
            var query =
                           from ta in dbContext.Meetings
                           join tc in dbContext.Commonholds on ta.CommonholdId equals tc.Id
                           where ta.Id == assembleia.ID
                           select tc.Id;

            return query.SingleOrDefault();
        }
    }
}

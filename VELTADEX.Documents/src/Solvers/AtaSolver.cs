/*
 * Fills a meeting-minutes template in two ways: it expands a list of agenda topics into bold
 * headings, each followed by a content-control block, and it answers named fields with debt
 * totals. SolveComplexAsync reads the topics through the VariableSolver and matches each one to a
 * RECORD node in the XML. It then moves or clones template blocks into place and finally strips
 * every leftover template block. SolveSimple and GetTotalDebitos share the solver's filter, which
 * GetTotalDebitos may fill with the meeting's commonhold id before querying debts. Failures are
 * logged rather than thrown.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

namespace VELTADEX.Documents.Solvers
{
    class AtaSolver : AbstractComplexSolver
    {
        public AtaSolver(ILogger logger) : base(logger) { }

        public async Task SolveComplexAsync(VariableSolver varSolver, SdtElement complexStdBlock, string content, Body body)
        {
            try
            {
                // Each non-empty line of the topic field becomes one heading, and blank lines are
                // dropped.
                string[] valores = (await varSolver.SolveFieldAsync("_Assembleia_Assunto").ConfigureAwait(false)).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                XmlDocument xmlContent = new XmlDocument();
                xmlContent.LoadXml(content);
                XmlNodeList lstRecords = xmlContent.SelectNodes("//RECORD");
                // Holds the last inserted element so that headings and blocks come out in topic
                // order after the control.
                OpenXmlElement sucessor = complexStdBlock;
                foreach (var titulo in valores)
                {
                    Paragraph pAssunto = new Paragraph(new Run(new RunProperties(new Bold() { Val = true }), new Text(titulo)));
                    OpenXmlElement pRecord = new Paragraph();
                    // A record matches when the topic line contains its title, so "2. Budget
                    // approval" matches title "Budget". The first such record in XML order wins.
                    var currRecord = lstRecords.Cast<XmlNode>().FirstOrDefault(sel => titulo.Contains(sel.Attributes["title"].InnerText));
                    SdtBlock stdRecord;
                    if (currRecord != null)
                        stdRecord = body.Descendants<SdtBlock>().FirstOrDefault(sel => sel.SdtProperties.GetFirstChild<SdtAlias>()?.Val == currRecord.Attributes["ref"].InnerText);
                    else
                        stdRecord = body.Descendants<SdtBlock>().FirstOrDefault(sel => sel.SdtProperties.GetFirstChild<SdtAlias>()?.Val == "$RECORD0").CloneNode(true) as SdtBlock;

                    if (stdRecord != null)
                    {
                        // Clearing the properties drops the alias, so the copy placed in the
                        // document survives the $RECORD cleanup after the loop.
                        stdRecord.SdtProperties.RemoveAllChildren();
                        pRecord = stdRecord.CloneNode(true);
                        if (stdRecord.Parent != null)
                            stdRecord.Parent.RemoveChild(stdRecord);
                    }
                    sucessor.InsertAfterSelf(pAssunto);
                    pAssunto.InsertAfterSelf(pRecord);
                    sucessor = pRecord;
                }

                // Removes each block still carrying a $RECORD alias, meaning the unused templates.
                // The alias's grandparent is the block itself, and ToList keeps the tree from
                // changing during enumeration.
                foreach (SdtAlias alias in body.Descendants<SdtAlias>().Where(sel => sel.Val.InnerText.Contains("$RECORD")).ToList())
                {
                    OpenXmlElement aux = alias.Parent.Parent;
                    aux.Parent.RemoveChild(aux);
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed, and edits already made stay in the body.
                _logger.Error(ex);
            }
        }

        public string SolveSimple(VariableSolver varSolver, string content)
        {
            try
            {
                // Any other content name falls through and returns null.
                switch (content)
                {
                    case "TotalAvisos":
                        using (DocumentDbContext context = new DocumentDbContext())
                        {
                            decimal total = Math.Round(GetTotalDebitos(context, varSolver.Filter, varSolver.Assembleia), 2);
                            return total.ToString("C");
                        }
                    case "TotalAvisosExtenso":
                        using (DocumentDbContext context = new DocumentDbContext())
                        {
                            decimal totalEx = GetTotalDebitos(context, varSolver.Filter, varSolver.Assembleia);
                            decimal total = Math.Round(totalEx, 2);
                            // The written-out amount uses the unrounded total, while the figure
                            // before it is rounded.
                            return total.ToString("C") + " (" + UTL.NumExtenso.GetValorMonetario(totalEx) + ")";
                        }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return null;
        }

        private decimal GetTotalDebitos(DocumentDbContext dbContext, EntitySearchFilter filter, AssembleiaKey assembleia)
        {
            // This writes into the caller's filter, so the commonhold id persists for later fields
            // that use the same solver.
            if (string.IsNullOrWhiteSpace(filter.CommonholdId) && assembleia != null)
            {
                filter.CommonholdId = LoadDataFromAssembleia(dbContext, assembleia);
            }
            // Works on a copy with MinDate cleared, so the debt query has no lower date bound and
            // the caller's date stays intact.
            var newFilter = (EntitySearchFilter)filter.Clone();
            newFilter.MinDate = null;
            if (newFilter.HolderId > 0)
            {
                decimal valor = (from sel in DividaController.GetDividasDetalhadasCondominio(newFilter)
                                 where sel.Valor != 0
                                 select sel.Valor).Sum();

                // A net credit for the single holder is reported as zero.
                if (valor > 0)
                    return valor;
                else
                    return 0;
            }

            // Sums per payer and floors each sum at zero, so one payer's credit cannot offset
            // another's debt. For example, payer A with 100 and −30 gives 70, payer B with −50
            // gives 0, and the total is 70.
            return (from sel in DividaController.GetDividasDetalhadasCondominio(newFilter)
                    where sel.Valor != 0
                    select sel).ToLookup(sel => sel.Pagador.CodPagador).Select(sel =>
                    {
                        decimal valor = sel.Sum(x => x.Valor);

                        if (valor > 0)
                            return valor;
                        else
                            return 0;
                    }).Sum();
        }

        private string LoadDataFromAssembleia(DocumentDbContext dbContext, AssembleiaKey assembleia)
        {
            // Returns the commonhold id linked to the meeting, or null when no meeting has that
            // id.
            return (from ta in dbContext.Meetings
                    join tc in dbContext.Commonholds on ta.CommonholdId equals tc.Id
                    where ta.Id == assembleia.ID
                    select tc.Id).SingleOrDefault();
        }
    }
}

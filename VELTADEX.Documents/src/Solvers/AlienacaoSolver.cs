/*
 * Resolves a complex block whose content is an XML fragment with a RECORD element. That element
 * names one or two records (content controls tagged with '$' plus an alias) and a test. The test
 * resolves through SolveSimpleAsync to a boolean, and each named record is then either unwrapped
 * into the body next to a sibling element or deleted with its content. SolveSimpleAsync answers
 * two tests itself and passes every other name to VariableSolver.SolveFieldAsync. Exceptions are
 * logged and give null.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using VELTADEX.Controllers;
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;

using Serilog;

namespace VELTADEX.Documents.Solvers
{
    internal class AlienacaoSolver : AbstractComplexSolver
    {
        private readonly ExtraordinaryBudgetService _extraordinaryBudgetService;
        private readonly AvisoController _avisoController;

        public AlienacaoSolver(ILogger logger, ExtraordinaryBudgetService extraordinaryBudgetService, AvisoController avisoController) : base(logger)
        {
            _extraordinaryBudgetService = extraordinaryBudgetService;
            _avisoController = avisoController;
        }

        /// <summary>
        /// Only the first RECORD found anywhere is used, and "either" takes precedence over
        /// "enable". Every path returns null, because the work is done by editing body. A missing
        /// "or" or "on" attribute throws inside the awaited call and is caught and logged here.
        /// </summary>
        public async Task<string> SolveComplexAsync(VariableSolver varSolver, SdtElement complexStdBlock, string content, Body body)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(content);
                XmlNode node = null;

                if ((node = xdoc.SelectSingleNode("//RECORD")) != null)
                {
                    if (node.Attributes["either"] != null)
                        await SolveConditionalAsync(varSolver, complexStdBlock, body, node).ConfigureAwait(false);
                    else if (node.Attributes["enable"] != null)
                        await SolveEnableAsync(varSolver, complexStdBlock, body, node).ConfigureAwait(false);
                }

                return default;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return default;
            }
        }

        /// <summary>
        /// The either-record keeps its content when the test is true, and the or-record keeps its
        /// content when it is false. Both controls are removed. The sibling returned by the first
        /// call is the insertion point for the second, so any content kept from the or-record lands
        /// after the either-record's copies. Example: "False" deletes the either-record outright
        /// and unwraps the or-record right after complexStdBlock. A result that is not a boolean
        /// returns ERROR and leaves the body untouched.
        /// </summary>
        private async Task<string> SolveConditionalAsync(VariableSolver varSolver, SdtElement complexStdBlock, Body body, XmlNode node)
        {
            string eitherRecord = node.Attributes["either"].Value;
            string orRecord = node.Attributes["or"].Value;
            string test = node.Attributes["on"].Value;
            if (bool.TryParse(await SolveSimpleAsync(varSolver, test).ConfigureAwait(false), out bool condition))
            {
                // if the test returns TRUE, this is where the record to remove is
                OpenXmlElement sibling = RemoveRecord(eitherRecord, complexStdBlock, body, condition);
                // if the test returns FALSE, this is where the record to remove is
                RemoveRecord(orRecord, sibling, body, !condition);
                return default;
            }
            return VariableSolver.ERROR;
        }

        /// <summary>
        /// This is the single-record form: the record is unwrapped when the test is true and
        /// removed together with its content when it is false.
        /// </summary>
        private async Task<string> SolveEnableAsync(VariableSolver varSolver, SdtElement complexStdBlock, Body body, XmlNode node)
        {
            string record = node.Attributes["enable"].Value;
            string test = node.Attributes["on"].Value;
            if (bool.TryParse(await SolveSimpleAsync(varSolver, test).ConfigureAwait(false), out bool condition))
            {
                // if the test returns TRUE, this is where the record to remove is
                RemoveRecord(record, complexStdBlock, body, condition);
                return default;
            }
            return VariableSolver.ERROR;
        }

        /// <summary>
        /// Finds the first SdtBlock whose tag equals '$' followed by alias. When keepContent is
        /// true, its content elements are cloned after sibling, and sibling advances after each
        /// insert so the original order is kept. Returns the last inserted element for further
        /// chaining. If no block matches, nothing changes and sibling is returned as given.
        /// </summary>
        private OpenXmlElement RemoveRecord(string alias, OpenXmlElement sibling, Body body, bool keepContent)
        {
            SdtBlock toStay = body.Descendants<SdtBlock>().FirstOrDefault(sel => (string)sel.SdtProperties?.GetFirstChild<Tag>()?.Val == $"{'$'}{alias}");

            // Matches tags whose value starts with '%', the Table marker. A tag with no value
            // counts as empty and does not match.
            System.Func<Tag, bool> IsTable()
            {
                return tag => (tag.Val?.Value ?? string.Empty).StartsWith('%'.ToString());
            }

            if (toStay != null)
            {
                if (keepContent == true)
                {
                    foreach (OpenXmlElement elem in toStay.GetFirstChild<SdtContentBlock>().ChildElements)
                    {
                        // An element that holds a table placeholder is split up. Its children
                        // (minus the paragraph properties, which are not carried over) are
                        // regrouped into new paragraphs, and each SdtRun with a '%' tag is
                        // inserted on its own. Example: children [A, T, B] become Paragraph(A), T,
                        // Paragraph(B).
                        if (elem.Descendants<Tag>().Any(IsTable()))
                        {
                            Paragraph para = new Paragraph();
                            foreach (OpenXmlElement child in elem.ChildElements.Where(x => !(x is ParagraphProperties)))
                            {
                                if (child is SdtRun && child.Descendants<Tag>().Any(IsTable()))
                                {
                                    // Collected children are flushed first so they stay ahead of
                                    // the table placeholder.
                                    if (para.ChildElements.Count > 0)
                                    {
                                        sibling = sibling.InsertAfterSelf(para);
                                        para = new Paragraph();
                                    }

                                    OpenXmlElement tbl = child.CloneNode(true);
                                    sibling = sibling.InsertAfterSelf(tbl);
                                }
                                else
                                {
                                    para.AppendChild(child.CloneNode(true));
                                }
                            }
                            // Appends any children that follow the last table placeholder.
                            if (para.ChildElements.Count > 0)
                            {
                                sibling = sibling.InsertAfterSelf(para);
                            }
                        }
                        else
                        {
                            // Elements with no table placeholder are copied whole.
                            OpenXmlElement carbonCopy = elem.CloneNode(true);
                            sibling = sibling.InsertAfterSelf(carbonCopy);
                        }
                    }
                }

                // Runs in both cases. After copying, only the control and its originals go; with
                // keepContent false, the record's content goes with it.
                toStay.Remove();
            }

            return sibling;
        }

        /// <summary>
        /// "hasVerba" and "hasDivida" are answered here as "True" or "False". A caught exception
        /// yields null, which bool.TryParse rejects, so the callers return ERROR.
        /// </summary>
        public async Task<string> SolveSimpleAsync(VariableSolver varSolver, string content, string helperText = null)
        {
            try
            {
                switch (content)
                {
                    case "hasVerba":
                        return await HasVerbaAsync(varSolver).ConfigureAwait(false);
                    case "hasDivida":
                        return HasDivida(varSolver);
                    default:
                        return await varSolver.SolveFieldAsync(content, helperText).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return default;
            }
        }

        /// <summary>
        /// Gives "True" only when the holder's summed debts in the commonhold exceed zero; a zero
        /// or negative sum gives "False".
        /// </summary>
        private string HasDivida(VariableSolver solver)
        {
            PagadorKey pagadorKey = new PagadorKey()
            {
                ID = solver.Filter.HolderId
            };
            CondominioKey condKey = new CondominioKey()
            {
                ID = solver.Filter.CommonholdId
            };
            decimal debitos = DividaController.GetSumDividasPagador(pagadorKey, condKey);
            return (debitos > 0).ToString();
        }

        /// <summary>
        /// Builds a new filter with only the commonhold and holder ids set and returns the
        /// service's answer as "True" or "False".
        /// </summary>
        private async Task<string> HasVerbaAsync(VariableSolver solver)
        {
            EntitySearchFilter filter = new EntitySearchFilter()
            {
                CommonholdId = solver.Filter.CommonholdId,
                HolderId = solver.Filter.HolderId
            };
            bool hasVerbas = await _extraordinaryBudgetService.HasHolderExtraordinaryBudgetsAsync(filter).ConfigureAwait(false);
            return hasVerbas.ToString();
        }
    }
}

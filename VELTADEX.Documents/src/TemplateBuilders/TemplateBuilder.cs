/*
 * Fills the content controls of a Word template in place, replacing each tagged control with
 * resolved text, a generated table or a complex block. Build opens the file for editing and runs
 * four passes in a fixed order: body controls tagged exactly "Complex", then header and footer
 * controls tagged "Complex", then the other tagged body controls, then the other header and footer
 * controls. One VariableSolver, given the search filter, assembly and input data once, serves
 * every pass. ProcessTag dispatches each control by its tag, and ProcessComplexTagsAsync picks a
 * solver by the opening text of a complex control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Documents.Solvers;
using VELTADEX.Documents.TemplateBuilders.TableBuilders;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using static VELTADEX.Documents.Solvers.AbstractSolver;
using static VELTADEX.Documents.TemplateBuilders.TableBuilders.TableBuilder;

namespace VELTADEX.Documents.TemplateBuilders
{
    public class TemplateBuilder
    {
        private static readonly ILogger log = Log.ForContext(typeof(TemplateBuilder));
        private static readonly string COMPLEXTYPE = "Complex";


        private readonly TableBuilder _tableBuilder;
        private readonly SolverFactory _solverFactory;

        public TemplateBuilder(TableBuilder tableBuilder, SolverFactory solverFactory)
        {
            _tableBuilder = tableBuilder;
            _solverFactory = solverFactory;
        }

        /// <summary>
        /// Edits the file at the resolved path directly, not a copy. Returns true once all passes
        /// finish and false if any of them throws; the exception is logged.
        /// </summary>
        public async Task<bool> Build(TemplateContext contexto, EntitySearchFilter mainSearch, Dictionary<SupportedTables, EntitySearchFilter> tableSearches,
                                      Dictionary<string, string> inputData = null)
        {
            // The solver is created and given its context before any pass, so every tag in body,
            // header and footer is resolved against the same search and input data.
            var solver = _solverFactory.Create<VariableSolver>();
            solver.SetContext(mainSearch, contexto.Assembleia, inputData);

            var ficheiroOriginalPath = PathBuilder.GetFullPath(contexto.Ficheiro);

            try
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(ficheiroOriginalPath, true))
                {
                    List<IGrouping<StringValue, SdtElement>> complexTags;
                    List<IGrouping<StringValue, SdtElement>> groupedTags;
                    MainDocumentPart mainPart = doc.MainDocumentPart;
                    /**
                     * Ordenação de variáveis
                     * Esta primeiro é necessário processar as variáveis complex tags
                     */
                    complexTags = mainPart.Document.Body.Descendants<SdtElement>().GroupBy(sel =>
                    {
                        // Controls without properties or without a Tag fall under a null key,
                        // which the filter below drops.
                        if (sel.SdtProperties != null && sel.SdtProperties.GetFirstChild<Tag>() != null)
                        {
                            return sel.SdtProperties.GetFirstChild<Tag>().Val;
                        }
                        return null;
                    }).Where(sel => (string) sel.Key == COMPLEXTYPE).ToList();

                    // The Body is passed here so complex solvers that write into the document body
                    // have it.
                    if (complexTags != null && complexTags.Count > 0)
                        await ProcessTags(contexto.Tipo, tableSearches, solver, complexTags, mainPart.Document.Body).ConfigureAwait(false);

                    //Processar de forma a que as variáveis tenham de ser mais que uma vez processadas antes de ficarem em formato texto, só em Tags
                    groupedTags = GetTagsFromParts(mainPart.HeaderParts, true);
                    // Header and footer passes pass no Body, so in ProcessComplexTagsAsync only
                    // "<LIST" data resolves; Ata, MinutaJP and Alienacao data there fall through
                    // to the UNRESOLVED placeholder.
                    groupedTags.AddRange(GetTagsFromParts(mainPart.FooterParts, true));

                    await ProcessTags(contexto.Tipo, tableSearches, solver, groupedTags).ConfigureAwait(false);


                    // The body is read again after the complex pass, so these groups reflect the
                    // controls that pass replaced or removed.
                    var bodyTags = mainPart.Document.Body.Descendants<SdtElement>().GroupBy(sel =>
                    {
                        if (sel.SdtProperties != null && sel.SdtProperties.GetFirstChild<Tag>() != null)
                        {
                            return sel.SdtProperties.GetFirstChild<Tag>().Val;
                        }
                        return null;
                    }).Where(sel => (string) sel.Key != COMPLEXTYPE && sel.Key != null).ToList();

                    if (bodyTags != null && bodyTags.Count > 0)
                        await ProcessTags(contexto.Tipo, tableSearches, solver, bodyTags, mainPart.Document.Body).ConfigureAwait(false);

                    //Processar de forma a que as variáveis tenham de ser mais que uma vez processadas antes de ficarem em formato texto, só sem Tags
                    groupedTags = GetTagsFromParts(mainPart.HeaderParts, false);
                    groupedTags.AddRange(GetTagsFromParts(mainPart.FooterParts, false));

                    await ProcessTags(contexto.Tipo, tableSearches, solver, groupedTags).ConfigureAwait(false);
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);

                return false;
            }
        }

        /// <summary>
        /// When equals is true, only groups keyed exactly "Complex" are kept; when false, every
        /// other non-blank tag.
        /// </summary>
        private static List<IGrouping<StringValue, SdtElement>> GetTagsFromParts(IEnumerable<OpenXmlPart> parts, bool equals)
        {
            var groupedTags = new List<IGrouping<StringValue, SdtElement>>();

            foreach (OpenXmlPart mp in parts)
            {
                IEnumerable<SdtElement> tags = mp.RootElement.Descendants<SdtElement>();

                if (tags != null)
                    groupedTags.AddRange(GetTags(tags, equals));
            }

            return groupedTags;
        }

        /// <summary>
        /// Groups controls by their Tag value and drops null or whitespace keys. For tags
        /// "Complex", "Nome" and "", equals true gives only the "Complex" group and false gives
        /// only "Nome".
        /// </summary>
        private static List<IGrouping<StringValue, SdtElement>> GetTags(IEnumerable<SdtElement> elements, bool equals) =>
        elements.GroupBy(sel2 =>
        {
            Tag tag = sel2.SdtProperties?.GetFirstChild<Tag>();

            return tag?.Val;
        }).Where(sel2 => !string.IsNullOrWhiteSpace(sel2.Key) && ((string)sel2.Key == COMPLEXTYPE) == equals).ToList();


        /// <summary>
        /// Controls are awaited one at a time, so solver calls never overlap. The groups were built
        /// with ToList over GroupBy, which buffers its elements, so replacing or removing controls
        /// inside the loop does not disturb enumeration.
        /// </summary>
        private async Task ProcessTags(DocumentContextType contexto, Dictionary<SupportedTables, EntitySearchFilter> tableSearches, VariableSolver solver,
                                ICollection<IGrouping<StringValue, SdtElement>> groupedTags, Body doc = null)
        {
            foreach (IGrouping<StringValue, SdtElement> group in groupedTags)
            {

                string tag = group.Key;
                foreach (SdtElement sel in group)
                {
                    await ProcessTag(contexto, tableSearches, solver, doc, sel, tag).ConfigureAwait(false);
                }
            }
        }

        private async Task<string> ProcessTag(DocumentContextType contexto, Dictionary<SupportedTables, EntitySearchFilter> tableSearches, VariableSolver solver, Body doc, SdtElement sel, string tag)
        {
            OpenXmlCompositeElement sdt;

            // Inline controls hold SdtContentRun and block controls hold SdtContentBlock; run
            // content is looked for first.
            sdt = sel.GetFirstChild<SdtContentRun>() ?? (OpenXmlCompositeElement)sel.GetFirstChild<SdtContentBlock>();

            if (IsA(tag, Wildcards.Table))
            {
                // The table name is the tag without its first character.
                string table = tag.Substring(1);
                if (!string.IsNullOrWhiteSpace(table))
                {
                    // When no entry in tableSearches matches, FirstOrDefault yields a default pair
                    // and its default Value goes to GetTabela.
                    Table p = await _tableBuilder
                                    .GetTabela(tableSearches.FirstOrDefault(x => x.Key.Equals(table)).Value, table);

                    // The whole control, properties included, is swapped for the table, so its tag
                    // is gone for later passes.
                    sel.Parent.ReplaceChild(p, sel);
                }
            }
            else if (!IsA(tag, Wildcards.Reference))
            {
                // Uses EndsWith, while the pass grouping compares for equality, so a body tag such
                // as "XComplex" is also sent down the complex path here.
                if (tag.EndsWith(COMPLEXTYPE))
                {
                    await ProcessComplexTagsAsync(solver, tag, sel, doc).ConfigureAwait(false);
                }
                else
                {
                    // The control's current text is passed to the solver as helper text.
                    string sysEntityData = sdt.InnerText;
                    // The first run's formatting is cloned so it survives the RemoveAllChildren
                    // below; with no run, empty properties are used.
                    RunProperties rp = (RunProperties)sdt.Descendants<RunProperties>().FirstOrDefault()?.CloneNode(true) ?? new RunProperties();

                    StyleSolver st = _solverFactory.Create<StyleSolver>();
                    // StyleSolver may add formatting to rp and returns the tag that is then
                    // solved.
                    tag = st.Solve(tag, rp);
                    string solverResult = (await SolveAsync(solver, contexto, tag, sysEntityData).ConfigureAwait(false));
                    Run r = new();
                    r.RunProperties = rp;
                    // Add a break element for every line in the text.
                    string[] lines = solverResult.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (i > 0)
                        {
                            r.Append(new Break());
                        }
                        r.Append(new Text(lines[i]));
                    }

                    // Only the content is replaced; the control and its tag stay in the document.
                    sdt.RemoveAllChildren();
                    sdt.AppendChild(r);
                    rp = null;
                }

            }

            return tag;
        }

        /// <summary>
        /// Disposal declarations are resolved by AlienacaoSolver, which still receives the shared
        /// solver; every other context goes straight to the VariableSolver.
        /// </summary>
        private async Task<string> SolveAsync(VariableSolver solver, DocumentContextType context, string tag, string helperText)
        {
            if (context == DocumentContextType.DisposalDeclaration)
            {
                return await _solverFactory.Create<AlienacaoSolver>().SolveSimpleAsync(solver, tag, helperText).ConfigureAwait(false);
            }

            return await solver.SolveFieldAsync(tag, helperText).ConfigureAwait(false);
        }

        private async Task ProcessComplexTagsAsync(VariableSolver solver, string tag, SdtElement complexStdBlock, Body body)
        {
            try
            {
                // Block content is read before run content, the reverse of ProcessTag.
                string data = complexStdBlock.GetFirstChild<SdtContentBlock>()?.InnerText ?? complexStdBlock.GetFirstChild<SdtContentRun>()?.InnerText;
                SdtBlock newComplexBlockElement;

                if (data != null && data.StartsWith("<LIST"))
                {
                    newComplexBlockElement = await _solverFactory.Create<ListSolver>().SolveAsync(solver, data).ConfigureAwait(false);
                }
                else if (data != null && data.StartsWith("<RECORDS context='Ata'") && body != null)
                {
                    await _solverFactory.Create<AtaSolver>().SolveComplexAsync(solver, complexStdBlock, data, body).ConfigureAwait(false);
                    // A null block means the solver already wrote its output into the document, so
                    // the control is simply removed below.
                    newComplexBlockElement = null;
                }
                else if (data != null && data.StartsWith("<RECORD context='MinutaJP'") && body != null)
                {
                    // Requires a Body like the other record branches, though only the solver and
                    // data are passed on.
                    await _solverFactory.Create<MinutaJPSolver>().SolveComplexAsync(solver, data).ConfigureAwait(false);
                    newComplexBlockElement = null;
                }
                else if (data != null && data.StartsWith("<RECORD context='Alienacao'") && body != null)
                {
                    await _solverFactory.Create<AlienacaoSolver>().SolveComplexAsync(solver, complexStdBlock, data, body).ConfigureAwait(false);
                    newComplexBlockElement = null;
                }
                else
                {
                    // Unrecognized data, or record data seen without a Body, yields a placeholder
                    // block holding VariableSolver.UNRESOLVED.
                    newComplexBlockElement = new SdtBlock(new SdtContentBlock(new Paragraph(new Run(new Text(VariableSolver.UNRESOLVED)))));
                }

                if (newComplexBlockElement == null)
                {
                    complexStdBlock.Remove();
                }
                else
                {
                    // Starts from empty properties, so only the formatting StyleSolver derives
                    // from the tag is applied; its returned tag is not used here.
                    RunProperties rp = new();

                    StyleSolver st = _solverFactory.Create<StyleSolver>();
                    st.Solve(tag, rp);

                    // Each run gets its own clone, because an Open XML element can have only one
                    // parent.
                    newComplexBlockElement.Descendants<Run>().ToList().ForEach(elem => elem.RunProperties = rp.CloneNode(true) as RunProperties);

                    // An SdtBlock is block-level, so when the control sits inside a paragraph that
                    // whole paragraph is replaced rather than the control alone.
                    Paragraph p = complexStdBlock.Ancestors<Paragraph>().FirstOrDefault();
                    if (p != null)
                    {
                        p.Parent.ReplaceChild(newComplexBlockElement, p);
                    }
                    else
                    {
                        complexStdBlock.Parent.ReplaceChild(newComplexBlockElement, complexStdBlock);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller's pass continues and Build can
                // still return true.
                log.Error(ex);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using log4net;
using VELTADEX.Entities.Search;

namespace VELTADEX.Documents.Contracts
{
    using VELTADEX.Documents.Contracts.TemplateBuilders;

    /// <summary>
    /// Fills a Word template's tagged content controls in place: "Complex" blocks first, then
    /// tables ("%Name") and the other variables, in the body, headers and footers.
    /// </summary>
    public abstract class TemplateBuilderBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TemplateBuilderBase));
        private const string COMPLEXTYPE = "Complex";

        private readonly ITableBuilder tableBuilder;

        protected TemplateBuilderBase(ITableBuilder tableBuilder)
        {
            this.tableBuilder = tableBuilder;
        }

        /// <summary>
        /// Returns false for a complex block it does not handle; the block then shows NOTFOUND.
        /// A null output removes the block.
        /// </summary>
        protected abstract bool ProcessComplexExtension(SdtElement complexStdBlock, Body body, IVariableSolver solver, out SdtBlock output);

        /// <summary>
        /// Returns false instead of throwing when anything fails; the failure is logged.
        /// </summary>
        public async Task<bool> ProcessDocument(IVariableSolver solver, string path, Dictionary<string, SearchFilter> tableSearches)
        {
            try
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(path, true))
                {
                    var body = doc.MainDocumentPart.Document.Body;
                    var parts = new List<OpenXmlElement> { body };
                    parts.AddRange(doc.MainDocumentPart.HeaderParts.Select(x => x.RootElement));
                    parts.AddRange(doc.MainDocumentPart.FooterParts.Select(x => x.RootElement));

                    foreach (var complex in new[] { true, false })
                        foreach (var part in parts)
                            foreach (var sel in part.Descendants<SdtElement>().ToList())
                            {
                                string tag = sel.SdtProperties?.GetFirstChild<Tag>()?.Val;
                                if (!string.IsNullOrWhiteSpace(tag) && (tag == COMPLEXTYPE) == complex)
                                    await ProcessTag(solver, tableSearches, body, sel, tag);
                            }
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        private async Task ProcessTag(IVariableSolver solver, Dictionary<string, SearchFilter> tableSearches, Body body, SdtElement sel, string tag)
        {
            if (tag.StartsWith("%"))
            {
                // The whole control is replaced by the table the rest of the tag names.
                var table = tag.Substring(1);
                tableSearches.TryGetValue(table, out var search);
                sel.Parent.ReplaceChild(await tableBuilder.GetTableAsync(search, table), sel);
            }
            else if (tag.EndsWith(COMPLEXTYPE))
            {
                if (!ProcessComplexExtension(sel, body, solver, out var output))
                    output = new SdtBlock(new SdtContentBlock(new Paragraph(new Run(new Text(VariableSolverBase.NOTFOUND)))));

                // A block inside a paragraph replaces the whole paragraph.
                OpenXmlElement target = sel.Ancestors<Paragraph>().FirstOrDefault() ?? (OpenXmlElement)sel;
                if (output == null)
                    sel.Remove();
                else
                    target.Parent.ReplaceChild(output, target);
            }
            else if (!tag.StartsWith("$"))
            {
                // The template's first run keeps its look; each line of the value becomes a break.
                var sdt = sel.GetFirstChild<SdtContentRun>() ?? (OpenXmlCompositeElement)sel.GetFirstChild<SdtContentBlock>();
                var rp = (RunProperties)sdt.Descendants<RunProperties>().FirstOrDefault()?.CloneNode(true) ?? new RunProperties();
                var run = new Run() { RunProperties = rp };
                var lines = (solver.SolveField(tag, sdt.InnerText) ?? string.Empty).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                for (var i = 0; i < lines.Length; i++)
                {
                    if (i > 0) run.Append(new Break());
                    run.Append(new Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                }
                sdt.RemoveAllChildren();
                sdt.AppendChild(sdt is SdtContentBlock ? new Paragraph(run) : (OpenXmlElement)run);
            }
        }
    }
}

/*
 * Fills tagged content controls in a Word file in place with values from a tag-to-value map. Build
 * opens the file for editing and matches each map key against content-control tags, first in every
 * header part and then in the body. Each match goes to AddInputToDoc, which swaps the control's
 * content for one run holding the value. Failures are logged and returned as false rather than
 * thrown.
 */
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace VELTADEX.Documents.TemplateBuilders
{
    public class SimpleTemplateBuilder
    {
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(SimpleTemplateBuilder));
        public async Task<bool> Build(string fileName, Dictionary<string, string> inputData = null)
        {
            try
            {

                using (var document = WordprocessingDocument.Open(PathBuilder.GetFullPath(fileName), true))
                {
                    var mainDocumentPart = document.MainDocumentPart;
                    var doc = mainDocumentPart.Document;
                    var headerParts = mainDocumentPart.HeaderParts;
                    // Body controls are grouped by tag. Inside a group, SingleOrDefault throws
                    // when two controls share the key's tag, so Build returns false.
                    var sdtElements = doc.Body.Descendants<SdtElement>().GroupBy(sel => sel.SdtProperties?.GetFirstChild<Tag>()?.Val).ToList();

                    foreach (var headerPart in headerParts)
                    {
                        // A null map, the default, makes this loop throw, so Build returns false.
                        foreach (var entry in inputData)
                        {
                            // The search spans the whole header, so a repeated tag in one header
                            // throws.
                            var textBoxContent = headerPart.RootElement.Descendants<SdtElement>()
                                .Where(r => r.SdtProperties?.GetFirstChild<Tag>()?.Val?.Value == entry.Key)
                                .SingleOrDefault();
                            if (textBoxContent != null) AddInputToDoc(textBoxContent, entry.Value);
                        }
                    }
                    foreach (var element in sdtElements)
                    {
                        foreach (var entry in inputData)
                        {
                            var textBoxContent = element.Where(r => r.SdtProperties?.GetFirstChild<Tag>()?.Val?.Value == entry.Key)
                                .SingleOrDefault();
                            if (textBoxContent != null)
                            {
                                AddInputToDoc(textBoxContent, entry.Value);
                            }
                        }
                    }

                    mainDocumentPart.Document.Save();
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex, ex.Message);
                return false;
            }
        }

        private bool AddInputToDoc(SdtElement element, string inputData)
        {
            try
            {
                // Block-level controls have no SdtContentRun, so this is null and the next line
                // throws. The error is logged, false is returned, and Build keeps going.
                SdtContentRun sdtContentRun = element.GetFirstChild<SdtContentRun>();
                // The properties are cloned before the old runs are removed, so the value keeps
                // the first run's formatting. Without any, the run gets empty properties.
                RunProperties runPr = sdtContentRun.Descendants<RunProperties>().FirstOrDefault()?.CloneNode(true)
                     as RunProperties ?? new RunProperties();

                Run run = new Run();
                run.RunProperties = runPr;
                run.Append(new Text(inputData));

                // Removing the old runs makes the value replace the placeholder text instead of
                // following it.
                sdtContentRun.RemoveAllChildren();

                sdtContentRun.AppendChild(run);

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex, "Ocorreu um erro ao processar as tags do documento word");
                return false;
            }
        }
    }
}

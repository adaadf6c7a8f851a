/*
 * Builds a Word content control with one numbered or bulleted paragraph per list entry, from an
 * XML description. SolveAsync reads the root's numbering attribute. A new attribute sends it to
 * CreateListAsync, which splits one variable's value into lines. Otherwise ConstructList resolves
 * VAR elements, applies dependence conditions, numbers ORDER elements and emits one paragraph per
 * ITEM. Both paths share GenerateParagraphProperties, and each catches exceptions, logs them and
 * returns null.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace VELTADEX.Documents.Solvers
{
    using VELTADEX.UTL;

    internal class ListSolver : AbstractComplexSolver
    {
        /// <summary>
        /// Values are written unchanged as each paragraph's numbering instance id, so each must
        /// match a numbering instance defined in the target document.
        /// </summary>
        public enum NumberingType
        {
            None = 0,
            Letters = 1,
            Bullets = 8,
            Numbers = 16
        }

        public ListSolver(ILogger logger) : base(logger) { }

        public async Task<SdtBlock> SolveAsync(VariableSolver varSolver, string content)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(content);

                // A missing attribute defaults to Bullets. A non-numeric value makes int.Parse
                // throw, which ends in a logged error and null. Any integer is cast through even
                // if it names no member, e.g. "3" becomes numbering id 3.
                NumberingType numbering = xml.DocumentElement.Attributes["numbering"] != null ? (NumberingType)int.Parse(xml.DocumentElement.Attributes["numbering"].Value) : NumberingType.Bullets;
                // When present, the new attribute wins and any ITEM children are ignored.
                if (xml.DocumentElement.Attributes["new"] != null)
                {
                    return await CreateListAsync(varSolver, xml.DocumentElement.Attributes["new"].Value, numbering).ConfigureAwait(false);
                }

                return await ConstructList(varSolver, xml, numbering).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return null;
            }
        }

        private async Task<SdtBlock> CreateListAsync(VariableSolver varSolver, string variable, NumberingType type)
        {
            try
            {
                string value = await varSolver.SolveFieldAsync(variable).ConfigureAwait(false);
                // Blank lines produce no entry, e.g. "a", two newlines, "b" gives two paragraphs;
                // a null value throws here and the method returns null.
                List<string> contents = value.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();

                _logger.Information("A gerar lista Open XML");
                SdtContentBlock content = new SdtContentBlock();

                foreach (String item in contents)
                {
                    Paragraph paragraph1 = new Paragraph();

                    // Each paragraph gets fresh properties because an Open XML element can belong
                    // to only one parent.
                    paragraph1.ParagraphProperties = GenerateParagraphProperties(type);

                    Run run1 = new Run();
                    LastRenderedPageBreak lastRenderedPageBreak1 = new LastRenderedPageBreak();

                    run1.Append(lastRenderedPageBreak1);

                    Text text1 = new Text() { Space = SpaceProcessingModeValues.Preserve };
                    text1.Text = item;

                    run1.Append(text1);

                    paragraph1.Append(run1);

                    content.Append(paragraph1);
                }

                return new SdtBlock(content);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return null;
            }

        }

        private async Task<SdtBlock> ConstructList(VariableSolver varSolver, XmlDocument doc, NumberingType numbering)
        {
            try
            {
                _logger.Information("A construir lista Open XML");

                // VAR elements under an ITEM get their text replaced by the resolved value before
                // conditions run, so those nodes already hold resolved text when passed to
                // CheckCondition.
                XmlNodeList vars = doc.SelectNodes("//ITEM/VAR");
                foreach (XmlNode var in vars)
                {
                    string value = await varSolver.SolveFieldAsync(var.InnerText).ConfigureAwait(false);
                    var.InnerText = value;
                }

                XmlNodeList conditions = doc.SelectNodes("//ITEM[@dependence]");
                foreach (XmlNode condition in conditions)
                {
                    // An ITEM with dependence must also carry dependent and type, or the missing
                    // attribute throws and the whole list comes back null; action is read only
                    // when the condition holds.
                    string dependence = condition.Attributes["dependence"].Value;
                    string dependent = condition.Attributes["dependent"].Value;
                    string type = condition.Attributes["type"].Value;

                    // Each id resolves to the first VAR with that id anywhere in the document, not
                    // only within this ITEM.
                    XmlNode dependenceVar = doc.SelectSingleNode($"(//VAR[@id='{dependence}'])[1]");
                    XmlNode dependentVar = doc.SelectSingleNode($"(//VAR[@id='{dependent}'])[1]");

                    if (CheckCondition(dependenceVar, dependentVar, type))
                    {
                        string action = condition.Attributes["action"].Value;
                        Act(condition, action);
                    }
                }

                // ORDER elements are numbered in document order across all items, after conditions
                // ran, e.g. three ORDER elements get 1, 2 and 3.
                int order = 1;

                XmlNodeList orders = doc.SelectNodes("//ITEM/ORDER");
                foreach (XmlNode var in orders)
                {
                    var.InnerText = (order++).ToString();
                }

                SdtContentBlock content = new SdtContentBlock();

                XmlNodeList items = doc.SelectNodes("//ITEM");
                foreach (XmlNode item in items)
                {
                    Paragraph paragraph1 = new Paragraph();

                    paragraph1.ParagraphProperties = GenerateParagraphProperties(numbering);

                    Run run1 = new Run();
                    LastRenderedPageBreak lastRenderedPageBreak1 = new LastRenderedPageBreak();
                    run1.Append(lastRenderedPageBreak1);

                    StringBuilder itemBuilder = new StringBuilder();
                    // The item's text joins its children's inner text, so literal text, VAR values
                    // and ORDER numbers combine, e.g. <ITEM><ORDER/>) <VAR>x</VAR></ITEM> with x
                    // resolving to "y" yields "1) y".
                    item.ChildNodes.Cast<XmlNode>().Aggregate(itemBuilder, (builder, value) =>
                    {
                        builder.Append(value.InnerText);
                        return builder;
                    });

                    Text text1 = new Text() { Space = SpaceProcessingModeValues.Preserve };
                    text1.Text = itemBuilder.ToString();

                    run1.Append(text1);

                    paragraph1.Append(run1);

                    content.Append(paragraph1);
                }

                return new SdtBlock(content);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return null;
            }
        }

        private ParagraphProperties GenerateParagraphProperties(NumberingType type)
        {
            ParagraphProperties paragraphProperties1 = new ParagraphProperties();
            // The style id precedes the numbering properties, the order the WordprocessingML
            // schema requires inside paragraph properties.
            ParagraphStyleId paragraphStyleId1 = new ParagraphStyleId() { Val = "Corpodetexto" };

            NumberingProperties numberingProperties1 = new NumberingProperties();
            // Level 0 is the list's first level, so every entry shares one level.
            NumberingLevelReference numberingLevelReference1 = new NumberingLevelReference() { Val = 0 };
            NumberingId numberingId1 = new NumberingId() { Val = (int)type };

            numberingProperties1.Append(numberingLevelReference1);
            numberingProperties1.Append(numberingId1);

            paragraphProperties1.Append(paragraphStyleId1);
            paragraphProperties1.Append(numberingProperties1);

            return paragraphProperties1;
        }
    }
}

/*
 * Turns an XML list description into a Word content-control block in which each list item becomes
 * one numbered or bulleted paragraph. Solve parses the XML and reads the numbering kind from the
 * root element. It then takes one of two paths: CreateList splits a resolved variable into lines,
 * while ConstructList walks ITEM elements, resolving VAR values, applying dependency actions and
 * filling ORDER counters. Both paths give every paragraph the same properties from
 * GenerateParagraphProperties. Any exception during solving is logged and yields null instead of a
 * block.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace VELTADEX.Documents
{
    public class ListSolver : AbstractComplexSolver<ListSolver>
    {

        /// <summary>
        /// Each value is written straight into the paragraph's numbering id, so it refers to the
        /// numbering instance with that id in the target document.
        /// </summary>
        public enum NumberingType
        {
            None = 0,
            Letters = 1,
            Bullets = 8,
            Numbers = 16
        }



        private ListSolver() { }


        public SdtBlock Solve(VariableSolver varSolver, string content)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(content);

                // The integer is cast without a range check, so "3" gives an undefined
                // NumberingType that becomes numbering id 3. A missing attribute falls back to
                // Bullets, and a non-numeric value throws and ends in the null return below.
                NumberingType type = (doc.DocumentElement.Attributes["numbering"] != null ?
                    (NumberingType)int.Parse(doc.DocumentElement.Attributes["numbering"].Value) : NumberingType.Bullets);

                // A root attribute new takes priority: its value names a variable, and any ITEM
                // markup in the content is then ignored.
                if (doc.DocumentElement.Attributes["new"] != null)
                {
                    return CreateList(varSolver, doc.DocumentElement.Attributes["new"].Value, type);
                }
                else
                {
                    return ConstructList(varSolver, doc, type);
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                return null;
            }
        }


        private SdtBlock CreateList(VariableSolver varSolver, string variable, NumberingType type)
        {
            // Splitting on Environment.NewLine drops empty lines, so a resolved value "A\r\n\r\nB"
            // on Windows gives two items, while a value separated only by bare \n stays one item
            // there.
            List<string> list = varSolver.SolveField(variable, null).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();

            log.Information("A gerar lista Open XML");
            SdtContentBlock elementos = new SdtContentBlock();

            foreach (string item in list)
            {
                Paragraph paragraph = new Paragraph();

                paragraph.ParagraphProperties = GenerateParagraphProperties(type);

                Run run1 = new Run();
                run1.Append(new LastRenderedPageBreak());



                // Preserve keeps leading and trailing spaces of the item text in the saved XML.
                run1.Append(new Text(item) { Space = SpaceProcessingModeValues.Preserve });

                paragraph.Append(run1);

                elementos.Append(paragraph);
            }

            return new SdtBlock(elementos);

        }


        private SdtBlock ConstructList(VariableSolver varSolver, XmlDocument doc, NumberingType numbering)
        {
            log.Information("A construir lista Open XML");
            // Variables are resolved before the dependency loop, so CheckCondition sees resolved
            // values rather than variable names.
            foreach (XmlNode varNode in doc.SelectNodes("//ITEM/VAR"))
            {
                varNode.InnerText = varSolver.SolveField(varNode.InnerText, null);
            }

            //aplicar depedencias
            foreach (XmlNode nodeDependente in doc.SelectNodes("//ITEM[@dependence]"))
            {
                // Each ITEM with dependence must also carry dependent, type and action attributes;
                // a missing one throws and Solve returns null. Each id is looked up as the first
                // VAR with that id anywhere in the document.
                string dependencia = nodeDependente.Attributes["dependence"].Value;
                string dependente = nodeDependente.Attributes["dependent"].Value;
                string tipoDependencia = nodeDependente.Attributes["type"].Value;
                XmlNode elementoDependencia = doc.SelectSingleNode("(//VAR[@id='" + dependencia + "'])[1]");
                XmlNode elementoDependente = doc.SelectSingleNode("(//VAR[@id='" + dependente + "'])[1]");
                if (CheckCondition(elementoDependencia, elementoDependente, tipoDependencia))
                {
                    string actionType = nodeDependente.Attributes["action"].Value;
                    Act(nodeDependente, actionType);
                }
            }




            //numeração

            int i = 1;
            // Counters are filled after the dependency actions, over all ITEM/ORDER nodes in
            // document order, starting at 1 whatever ITEM each sits in.
            foreach (XmlNode varNode in doc.SelectNodes("//ITEM/ORDER"))
            {
                int x = i++;
                varNode.InnerText = x.ToString();
            }


            SdtContentBlock elementos = new SdtContentBlock();
            foreach (XmlNode item in doc.SelectNodes("//ITEM"))
            {
                
                Paragraph paragraph = new Paragraph();

                paragraph.ParagraphProperties = GenerateParagraphProperties(numbering);

                Run run1 = new Run();
                run1.Append(new LastRenderedPageBreak());


                StringBuilder texto = new StringBuilder();

                // All child nodes, including plain text nodes, are joined without separators:
                // <ITEM><ORDER>2</ORDER>. <VAR>x</VAR></ITEM> yields "2. x".
                item.ChildNodes.Cast<XmlNode>().Aggregate(texto, (builder, value) =>
                {
                    builder.Append(value.InnerText);
                    return builder;
                });


                run1.Append(new Text(texto.ToString()) { Space = SpaceProcessingModeValues.Preserve });

                paragraph.Append(run1);
                
                elementos.Append(paragraph);
            }

            return new SdtBlock(elementos);

        }



        private ParagraphProperties GenerateParagraphProperties(NumberingType type)
        {
            ParagraphProperties paragraphProperties = new ParagraphProperties();
            ParagraphStyleId paragraphStyleId1 = new ParagraphStyleId() { Val = "Corpodetexto" };

            NumberingProperties numberingProperties = new NumberingProperties();
            // Level 0 is the top list level.
            NumberingLevelReference numberingLevelReference1 = new NumberingLevelReference() { Val = 0 };
            NumberingId numberingId2 = new NumberingId() { Val = (int)type };

            numberingProperties.Append(numberingLevelReference1);
            numberingProperties.Append(numberingId2);

           

            paragraphProperties.Append(paragraphStyleId1);
            paragraphProperties.Append(numberingProperties);

            return paragraphProperties;
        }



    }
}

// File: TableBuilderBase.cs (tabelas & utilidades comuns)
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Documents.TemplateBuilders.TableBuilders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELTADEX.Documents.TemplateBuilders.TableBuilders
{
    /// <summary>
    /// Builds Open XML Word tables for the template builders. GetTable wraps table properties
    /// (centred, optionally bordered and full-width) and an optional column grid. AppendRow turns a
    /// list of (text, TableBuilderProperties) pairs into a row with one cell per pair, and the
    /// static factories build the run, cell and paragraph property sets those pairs carry. Each
    /// line of a cell's text gets its own copy of the styled run, and a line wrapped in ** has bold
    /// toggled on its run. ApplySpacer reuses AppendRow to add an empty full-width row.
    /// </summary>
    public class TableBuilderBase
    {
        #region Fontes padrão
        /// <summary>
        /// Font sizes are in half-points, as Word's sz element expects, so 24 is 12 pt, 20 is 10 pt
        /// and 15 is 7.5 pt. The TABLE_ set feeds the table property factories below.
        /// </summary>
        protected const short FONTSIZE_NORMAL = 24;
        protected const short FONTSIZE_SMALL = 20;
        protected const short FONTSIZE_BIG = 28;
        protected const short FONTSIZE_TABLE_SMALLER = 15;
        protected const short FONTSIZE_TABLE_SMALL = 16;
        protected const short FONTSIZE_TABLE_NORMAL = 20;
        protected const short FONTSIZE_TABLE_BIG = 24;
        #endregion

        #region Helpers de Table/Row/Cells (OpenXML)
        /// <summary>
        /// Properties are appended before the grid because the Open XML schema requires tblPr to
        /// come before tblGrid inside a table. A null grid is simply left out.
        /// </summary>
        protected Table GetTable(TableProperties properties, TableGrid columns)
        {
            var table = new Table();
            table.AppendChild(properties);
            if (columns != null) table.AppendChild(columns);
            return table;
        }

        protected Table GetTable(bool fitDocumentWidth, bool border, TableGrid columns = null)
        {
            // A supplied grid switches the layout to Fixed so Word keeps the given column widths;
            // without a grid the table autofits. The border flag sets all six outer and inside
            // borders together.
            var tableProp = new TableProperties(
                new TableJustification() { Val = TableRowAlignmentValues.Center },
                new TableLayout() { Type = columns != null ? TableLayoutValues.Fixed : TableLayoutValues.Autofit },
                new TableBorders(
                    new TopBorder() { Val = new EnumValue<BorderValues>(border ? BorderValues.Single : BorderValues.None) },
                    new LeftBorder() { Val = new EnumValue<BorderValues>(border ? BorderValues.Single : BorderValues.None) },
                    new BottomBorder() { Val = new EnumValue<BorderValues>(border ? BorderValues.Single : BorderValues.None) },
                    new RightBorder() { Val = new EnumValue<BorderValues>(border ? BorderValues.Single : BorderValues.None) },
                    new InsideHorizontalBorder() { Val = new EnumValue<BorderValues>(border ? BorderValues.Single : BorderValues.None) },
                    new InsideVerticalBorder() { Val = new EnumValue<BorderValues>(border ? BorderValues.Single : BorderValues.None) }));

            if (fitDocumentWidth)
            {
                // Pct widths are in fiftieths of a percent, so 5000 means 100% of the text width.
                tableProp.Append(new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct });
            }
            return GetTable(tableProp, columns);
        }

        /// <summary>
        /// Monta uma linha a partir de um lista de colunas. Como as colunas aceitam linebreak, um conjunto de colunas deve ser repassada.
        /// </summary>
        protected TableRow AppendRow(List<Tuple<string, TableBuilderProperties>> columns, TableRowProperties rowProp = null, bool spaceBetweenLines = false)
        {
            // Row properties go in first, ahead of any cell.
            var row = new TableRow();
            if (rowProp != null) row.AppendChild(rowProp);

            // Each tuple becomes exactly one cell holding one paragraph. Item1 is the text and
            // Item2 holds the property sets for the cell, paragraph and run.
            foreach (var c in columns)
            {
                var cell = new TableCell();
                var p = new Paragraph();
                // r is only a template and is never appended itself. Each line of text gets a deep
                // clone of it, along with its properties.
                var r = new Run();

                // TableCellProperties
                if (c.Item2.HasElements(TableBuilderProperties.PropertyTypes.TableCell))
                {
                    // Cell properties are attached here, before the paragraph is appended at the
                    // end, which matches the order Word expects inside a cell.
                    var cellProp = cell.AppendChild(new TableCellProperties());
                    foreach (var elem in c.Item2[TableBuilderProperties.PropertyTypes.TableCell])
                        cellProp.Append(elem);
                }

                // ParagraphProperties
                if (c.Item2.HasElements(TableBuilderProperties.PropertyTypes.Paragraph))
                {
                    var prop = p.AppendChild(new ParagraphProperties());
                    foreach (var elem in c.Item2[TableBuilderProperties.PropertyTypes.Paragraph])
                        prop.AppendChild(elem);
                }

                // RunProperties
                if (c.Item2.HasElements(TableBuilderProperties.PropertyTypes.Run))
                {
                    var rprop = r.AppendChild(new RunProperties());
                    foreach (var elem in c.Item2[TableBuilderProperties.PropertyTypes.Run])
                        rprop.AppendChild(elem);
                }

                if (c != null)
                {
                    // The split uses the platform's Environment.NewLine, so on Windows
                    // "Nome\r\nCPF" gives two lines but "Nome\nCPF" stays one. Empty text still
                    // yields one element and therefore one empty run.
                    var valor = c.Item1.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                    for (var i = 0; i < valor.Length; i++)
                    {
                        // Cloning per line lets ApplyTextStyles change bold on one line without
                        // affecting the others.
                        var clonedRun = r.CloneNode(true);
                        clonedRun.Append(new Text(ApplyTextStyles(valor[i], clonedRun.Elements<RunProperties>().FirstOrDefault())) { Space = SpaceProcessingModeValues.Preserve });
                        // A Break follows every line but the last, so the lines "A" and "B"
                        // produce run(A, br) and then run(B).
                        if (i < valor.Length - 1) clonedRun.AppendChild(new Break());
                        p.Append(clonedRun);
                    }
                }

                cell.Append(p);
                row.Append(cell);
            }
            return row;
        }

        /// <summary>
        /// Only whole-line markers count: the text must both start and end with **. Bold is toggled
        /// on the given run properties, or added as on if it is absent. When rp is null the markers
        /// are still stripped but no bold is set.
        /// </summary>
        protected string ApplyTextStyles(string text, RunProperties rp)
        {
            // Blank or whitespace-only text yields an empty string.
            if (string.IsNullOrWhiteSpace(text)) return string.Empty;
            var result = text;
            if (text.StartsWith("**") && text.EndsWith("**"))
            {
                var isBoldElem = rp?.Elements<Bold>().FirstOrDefault();
                if (isBoldElem == null)
                {
                    isBoldElem = new Bold() { Val = OnOffValue.FromBoolean(true) };
                    rp?.AppendChild(isBoldElem);
                }
                else isBoldElem.Val = !(bool)isBoldElem.Val;

                // Two characters are stripped from each end, so "**Total**" becomes "Total". "**"
                // and "***" are shorter than 4 characters and become empty.
                result = text.Length >= 4 ? text.Substring(0, text.Length - 2).Substring(2) : string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Adds one empty row whose single cell spans the given number of grid columns, at the
        /// small table font, as vertical spacing between blocks.
        /// </summary>
        protected void ApplySpacer(Table table, int columns)
        {
            List<Tuple<string, TableBuilderProperties>> cells = new List<Tuple<string, TableBuilderProperties>>();
            // Arguments follow the constructor order used by the other factories: run elements,
            // then cell elements, then paragraph elements.
            cells.AddTuple(string.Empty,
                new TableBuilderProperties(
                    new List<OpenXmlElement>() { new FontSize() { Val = FONTSIZE_TABLE_SMALL.ToString() } },
                    new List<OpenXmlElement>() { new GridSpan() { Val = columns } },
                    GetDefaultTableParagraphProperties(JustificationValues.Left)
                    ));
            table.Append(AppendRow(cells));
        }

        /// <summary>
        /// Gives a centred, non-bold row at normal table size, with an extra centre Justification
        /// appended to the paragraph set.
        /// </summary>
        protected static TableBuilderProperties GetPresencasRowProperties()
            => GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_NORMAL)
               .Add(TableBuilderProperties.PropertyTypes.Paragraph,
                    new Justification() { Val = JustificationValues.Center });

        /// <summary>
        /// Every table run comes back with explicit Bold (on or off) and a half-point size.
        /// </summary>
        protected static List<OpenXmlElement> GetDefaultTableRunProperties(short fontSize, bool bold)
        {
            // Bold is always written, even when false, so a run's bold state is explicit and
            // ApplyTextStyles can toggle an existing value.
            var props = new List<OpenXmlElement>();
            props.Add(new Bold() { Val = OnOffValue.FromBoolean(bold) });
            props.Add(new FontSize() { Val = fontSize.ToString() });
            return props;
        }

        protected static List<OpenXmlElement> GetDefaultTableParagraphProperties(JustificationValues justification)
        {
            var paragraphProps = new List<OpenXmlElement>()
            {
                new Justification(){ Val = justification }
            };
            // ContextualSpacing drops the space between paragraphs of the same style. A Line of
            // 240 with Auto gives single line spacing, measured in 240ths of a line.
            paragraphProps.Add(new ContextualSpacing() { Val = OnOffValue.FromBoolean(true) });
            paragraphProps.Add(new SpacingBetweenLines() { Line = "240", LineRule = LineSpacingRuleValues.Auto });
            return paragraphProps;
        }

        protected static TableBuilderProperties GetDefaultHeaderProperties(short fontSize = FONTSIZE_TABLE_NORMAL)
            => GetDefaultHeaderProperties(JustificationValues.Center, fontSize);

        protected static TableBuilderProperties GetDefaultHeaderProperties(JustificationValues justification, short fontSize = FONTSIZE_TABLE_NORMAL)
        {
            // Headers are bold and their cells are NoWrap, so header text stays on one line and
            // widens the column instead.
            var runProps = GetDefaultTableRunProperties(fontSize, true);
            var tableProps = new List<OpenXmlElement>();
            tableProps.Add(new NoWrap() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) });
            return new TableBuilderProperties(runProps, tableProps, GetDefaultTableParagraphProperties(justification));
        }

        protected static TableBuilderProperties GetDefaultFooterProperties(int? span = null, short fontSize = FONTSIZE_TABLE_NORMAL)
            => GetDefaultFooterProperties(JustificationValues.Center, span, fontSize);

        protected static TableBuilderProperties GetDefaultFooterProperties(JustificationValues justification, int? span = null, short fontSize = FONTSIZE_TABLE_NORMAL)
        {
            var runProps = GetDefaultTableRunProperties(fontSize, true);
            // Footer cells get a top border only, at Size 12 in eighths of a point (1.5 pt), which
            // separates totals from the rows above. The span defaults to one column.
            var tableProps = new List<OpenXmlElement>()
            {
                new TableCellBorders(
                        new TopBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 12 },
                        new LeftBorder() { Val = new EnumValue<BorderValues>(BorderValues.None) },
                        new BottomBorder() { Val = new EnumValue<BorderValues>(BorderValues.None) },
                        new RightBorder() { Val = new EnumValue<BorderValues>(BorderValues.None) }),
                new GridSpan() { Val = span == null ? 1 : span.Value }
            };
            return new TableBuilderProperties(runProps, tableProps, GetDefaultTableParagraphProperties(justification));
        }

        protected static TableBuilderProperties GetDefaultRowProperties(short fontSize = FONTSIZE_TABLE_NORMAL)
            => GetDefaultRowProperties(JustificationValues.Center, fontSize);

        protected static TableBuilderProperties GetDefaultRowProperties(JustificationValues justification, short fontSize = FONTSIZE_TABLE_NORMAL)
        {
            // Plain data rows are not bold, have no cell properties, and are centred unless
            // another justification is given.
            var runProps = GetDefaultTableRunProperties(fontSize, false);
            var tableProps = new List<OpenXmlElement>();
            return new TableBuilderProperties(runProps, tableProps, GetDefaultTableParagraphProperties(justification));
        }

        protected static TableBuilderProperties GetDateFieldProperties(TableBuilderProperties prop = null)
        {
            // Without a base set, a centred normal row is used. NoWrap keeps a date from breaking
            // across lines.
            if (prop == null) prop = GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_NORMAL);
            return prop.Add(TableBuilderProperties.PropertyTypes.TableCell, new NoWrap() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) });
        }

        protected static TableBuilderProperties GetCurrencyFieldProperties(TableBuilderProperties prop = null, short fontSize = FONTSIZE_TABLE_NORMAL)
        {
            // Default currency cells are right-aligned. NoWrap and a further right Justification
            // are added whether or not a base set was passed.
            if (prop == null) prop = GetDefaultRowProperties(JustificationValues.Right, fontSize: fontSize);
            return prop
                .Add(TableBuilderProperties.PropertyTypes.TableCell, new NoWrap() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) })
                .Add(TableBuilderProperties.PropertyTypes.Paragraph, new Justification() { Val = JustificationValues.Right });
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Validation;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace VELTADEX.Documents.TemplateBuilders
{
    /// <summary>
    /// Funções comuns para a construção de tabelas
    /// </summary>
    public class TableBuilderBase
    {
        #region Constantes
        /// <summary>
        /// Font sizes are in half-points: 24 is 12 pt, 20 is 10 pt, 28 is 14 pt and 16 is 8 pt. The
        /// TABLE sizes are the smaller set meant for cell text.
        /// </summary>
        protected const short FONTSIZE_NORMAL = 24;
        protected const short FONTSIZE_SMALL = 20;
        protected const short FONTSIZE_BIG = 28;
        protected const short FONTSIZE_TABLE_SMALL = 16;
        protected const short FONTSIZE_TABLE_NORMAL = 20;
        protected const short FONTSIZE_TABLE_BIG = 24;
        #endregion

        #region Table
        /// <summary>
        /// Monta uma nova tabela
        /// </summary>
        /// <param name="properties">Propriedades</param>
        /// <param name="columns">Colunas</param>
        /// <returns>Tabela</returns>
        protected W.Table GetTable(W.TableProperties properties, W.TableGrid columns)
        {
            W.Table table = new W.Table();
            // TableProperties must come before TableGrid, and both before any row, to keep the
            // element order the WordprocessingML schema requires.
            table.AppendChild(properties);
            if (columns != null)
                table.AppendChild(columns);
            return table;
        }

        /// <summary>
        /// Monta uma nova tabela
        /// </summary>
        /// <param name="fitDocumentWidth">Tabela ocupar toda longura da página</param>
        /// <param name="border">Possuir bordas</param>
        /// <param name="columns">Colunas</param>
        /// <returns>Tabela</returns>
        protected W.Table GetTable(bool fitDocumentWidth, bool border, W.TableGrid columns)
        {
            W.TableProperties props = new W.TableProperties(
                new W.TableJustification() { Val = W.TableRowAlignmentValues.Center },
                new W.TableLayout() { Type = columns == null ? W.TableLayoutValues.Autofit : W.TableLayoutValues.Fixed },
                new W.TableBorders(
                    new W.TopBorder()
                    {
                        Val = new EnumValue<W.BorderValues>(!border ? W.BorderValues.None : W.BorderValues.Single),
                    },
                    new W.LeftBorder()
                    {
                        Val = new EnumValue<W.BorderValues>(!border ? W.BorderValues.None : W.BorderValues.Single)
                    },
                    new W.BottomBorder()
                    {
                        Val = new EnumValue<W.BorderValues>(!border ? W.BorderValues.None : W.BorderValues.Single)
                    },
                    new W.RightBorder()
                    {
                        Val = new EnumValue<W.BorderValues>(!border ? W.BorderValues.None : W.BorderValues.Single)
                    },
                    new W.InsideHorizontalBorder()
                    {
                        Val = new EnumValue<W.BorderValues>(!border ? W.BorderValues.None : W.BorderValues.Single)
                    },
                    new W.InsideVerticalBorder()
                    {
                        Val = new EnumValue<W.BorderValues>(!border ? W.BorderValues.None : W.BorderValues.Single)
                    }
                )
            );
            // Without this, the table has no width element, and its width comes from the layout
            // and the grid.
            if (fitDocumentWidth)
            {
                // Pct width is in fiftieths of a percent, so 5000 means 100% of the text area
                // between the margins.
                props.Append(new W.TableWidth()
                {
                    Width = "5000",
                    Type = W.TableWidthUnitValues.Pct
                });
            }
            return GetTable(props, columns);
        }

        /// <summary>
        /// Cria uma nova row e realiza o append das colunas fornecidas
        /// </summary>
        /// <param name="columns">Lista com os textos e suas propriedades</param>
        /// <param name="rowProp">Propriedades da row</param>
        /// <returns>TableRow</returns>
        protected W.TableRow AppendRow(List<Tuple<string, TableBuilderProperties>> columns, W.TableRowProperties rowProp = null, bool spaceBetweenLines = false) 
        {
            W.TableRow row = new W.TableRow();
            // Row properties are added before any cell because the schema puts trPr first in a
            // row.
            if (rowProp != null)
                row.AppendChild(rowProp);
            foreach (var col in columns)
            {
                W.TableCell cell = new W.TableCell();
                W.Paragraph par = new W.Paragraph();
                W.Run run = new W.Run();
                if (col.Item2.HasElements(TableBuilderProperties.PropertyTypes.TableCell))
                {
                    // Cell properties are appended before the paragraph is added at the end of the
                    // loop, so tcPr stays the first child of the cell.
                    var cellProp = cell.AppendChild(new W.TableCellProperties());
                    foreach (var prop in col.Item2[TableBuilderProperties.PropertyTypes.TableCell])
                        cellProp.Append(prop);
                }
                if (col.Item2.HasElements(TableBuilderProperties.PropertyTypes.Paragraph))
                {
                    // Properties are only attached when their group has elements, so an empty
                    // group adds no empty pPr, tcPr or rPr element.
                    var parProp = par.AppendChild(new W.ParagraphProperties());
                    foreach (var prop in col.Item2[TableBuilderProperties.PropertyTypes.Paragraph])
                        parProp.AppendChild(prop);
                }
                if (col.Item2.HasElements(TableBuilderProperties.PropertyTypes.Run))
                {
                    var runProp = run.AppendChild(new W.RunProperties());
                    foreach (var prop in col.Item2[TableBuilderProperties.PropertyTypes.Run])
                        runProp.AppendChild(prop);
                }
                if (col != null)
                {
                    // Splits only on Environment.NewLine and keeps empty entries, so blank lines
                    // survive. For example, "A\r\n\r\nB" becomes three pieces: "A", an empty piece
                    // and "B". On .NET Framework, a lone "\n" is not split and stays inside the
                    // text.
                    var texts = col.Item1.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    for (int i = 0; i < texts.Length; i++)
                    {
                        // Each line gets a deep copy of the styled run, so every piece keeps the
                        // same run properties. The text and break are added to the copy, never to
                        // the template run.
                        var sunRun = run.CloneNode(true);
                        sunRun.AppendChild(new W.Text()
                        {
                            Space = SpaceProcessingModeValues.Preserve,
                            Text = ApplyTextStyles(texts[i], sunRun.Elements<W.RunProperties>().FirstOrDefault())
                        });
                        // A Break goes after every piece except the last, so n lines give n-1
                        // breaks and no trailing empty line in the cell.
                        if (i < texts.Length - 1)
                            sunRun.AppendChild(new W.Break());
                        par.Append(sunRun);
                    }
                }                   
                cell.Append(par);
                row.Append(cell);
            }
            return row;
        }

        /// <summary>
        /// Verifica o conteúdo do texto e aplica as configurações necessárias
        /// </summary>
        /// <param name="text">Texto que sofrerá a validação</param>
        /// <param name="rp">Objeto com as configurações do texto atual</param>
        /// <returns>O texto com as alterações aplicadas</returns>
        protected string ApplyTextStyles(string text, W.RunProperties rp)
        {
            // Whitespace-only text gives an empty string, so spaces are never written.
            if (string.IsNullOrWhiteSpace(text))
                return string.Empty;
            string rs = text;
            if (text.StartsWith("**") && text.EndsWith("**"))
            {
                W.Bold mark = rp?.Elements<W.Bold>().FirstOrDefault();
                if (mark == null)
                {
                    mark = new W.Bold();
                    mark.Val = W.OnOffValue.FromBoolean(true);
                }
                else
                    mark.Val = !mark.Val;
                // Removes the two leading and two trailing asterisks: "**Total**" becomes "Total".
                // Text that is marked only at one end is returned unchanged.
                rs = text.Length >= 4 ? text.Substring(0, text.Length - 2).Substring(2) : string.Empty;
            }
            return rs;
        }

        /// <summary>
        /// Cria um espaçador entre as tabelas atuais
        /// </summary>
        /// <param name="table">Tabela na qual será appendd o espaçador</param>
        /// <param name="columns">Quantidade de colunas desejadas</param>
        protected void ApplySpacer(W.Table table, int columns)
        {
            List<Tuple<string, TableBuilderProperties>> lst = new List<Tuple<string, TableBuilderProperties>>();
            // The text is empty, so ApplyTextStyles writes an empty Text element, and only the
            // font size sets the row height.
            lst.AddTuple(string.Empty,
                new TableBuilderProperties(
                    new List<OpenXmlElement>() 
                    { 
                        new W.FontSize() 
                        { 
                            // 16 half-points, or 8 pt, keeps the empty spacer row short.
                            Val = ((short)16).ToString() 
                        } 
                    },
                    new List<OpenXmlElement>() 
                    { 
                        new W.GridSpan() 
                        { 
                            // The single cell spans the given number of grid columns. It should
                            // match the table's column count so that the spacer row covers the
                            // full width.
                            Val = columns 
                        } 
                    },
                    GetDefaultTableParagraphProperties(W.JustificationValues.Left)
                )
            );
            table.Append(AppendRow(lst));
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Monta as propriedades do presenças
        /// </summary>
        protected static TableBuilderProperties GetPresencasRowProperties()
        {
            return GetDefaultRowProperties(W.JustificationValues.Center, FONTSIZE_TABLE_NORMAL)
                .Add(TableBuilderProperties.PropertyTypes.Paragraph, new W.Justification() { Val = W.JustificationValues.Center });
        }

        /// <summary>
        /// Monta e retorna o RunProperties da tabela
        /// </summary>
        /// <param name="fontSize">Tamanho da fonte</param>
        /// <param name="bold">Negrito</param>
        /// <returns></returns>
        protected static List<OpenXmlElement> GetDefaultTableRunProperties(short fontSize, bool bold) => new List<OpenXmlElement>() 
        {
            new W.Bold() { Val = W.OnOffValue.FromBoolean(bold) },
            new W.FontSize() { Val = fontSize.ToString() }
        };

        /// <summary>
        /// Monta e retorna o ParagraphProperties da tabela
        /// </summary>
        /// <param name="justification">Posição do texto com relação a TableCell</param>
        /// <returns></returns>
        protected static List<OpenXmlElement> GetDefaultTableParagraphProperties(W.JustificationValues justification) => new List<OpenXmlElement>() 
        {
            new W.Justification() { Val = justification },
            new W.ContextualSpacing() { Val = W.OnOffValue.FromBoolean(true)},
            new W.SpacingBetweenLines() { Line = "240", LineRule = W.LineSpacingRuleValues.Auto }
        };

        /// <summary>
        /// Monta e retorna o TableHeaderProperties padrão
        /// </summary>
        /// <param name="justification">Posição do texto com relação a TableCell</param>
        /// <param name="fontSize">Tamanho da fonte</param>
        /// <returns></returns>
        protected static TableBuilderProperties GetDefaultHeaderProperties(W.JustificationValues justification = W.JustificationValues.Center, short fontSize = FONTSIZE_TABLE_NORMAL) =>
            new TableBuilderProperties(
                GetDefaultTableRunProperties(fontSize, true),
                new List<OpenXmlElement>()
                {
                    new W.NoWrap() { Val = new EnumValue<W.OnOffOnlyValues>(W.OnOffOnlyValues.On) }
                },
                GetDefaultTableParagraphProperties(justification)
            );

        /// <summary>
        /// Monta e retorna o TableRowProperties padrão
        /// </summary>
        /// <param name="justification">Posição do texto com relação a TableCell</param>
        /// <param name="fontSize">Tamanho da fonte</param>
        /// <returns></returns>
        protected static TableBuilderProperties GetDefaultFooterProperties(W.JustificationValues justification = W.JustificationValues.Center, int? span = null, short fontSize = FONTSIZE_TABLE_NORMAL) =>
            new TableBuilderProperties(
                GetDefaultTableRunProperties(fontSize, true),
                new List<OpenXmlElement>() 
                {
                    new W.TableCellBorders(
                        new OpenXmlElement[] 
                        {
                            new W.TopBorder()
                            {
                                // Border Size is in eighths of a point, so 12 draws a 1.5 pt line
                                // above the footer cell. The other sides are cleared so that only
                                // that top rule shows.
                                Val = W.BorderValues.Single,
                                Size = 12
                            },
                            new W.LeftBorder()
                            {
                                Val = W.BorderValues.None
                            },
                            new W.BottomBorder()
                            {
                                Val = W.BorderValues.None
                            },
                            new W.RightBorder()
                            {
                                Val = W.BorderValues.None
                            }
                        }
                    ),
                    new W.GridSpan()
                    {
                        Val = span ?? 1
                    }
                },
                GetDefaultTableParagraphProperties(justification)
            );

        /// <summary>
        /// Monta e retorna o TableRowProperties padrão
        /// </summary>
        /// <param name="justification">Posição do texto com relação a TableCell</param>
        /// <param name="fontSize">Tamanho da fonte</param>
        /// <returns></returns>
        protected static TableBuilderProperties GetDefaultRowProperties(W.JustificationValues justification = W.JustificationValues.Center, short fontSize = FONTSIZE_TABLE_NORMAL) =>
            new TableBuilderProperties(
                GetDefaultTableRunProperties(fontSize, false),
                new List<OpenXmlElement>(),
                GetDefaultTableParagraphProperties(justification)
            );

        /// <summary>
        /// Monta propriedades de um campo de texto com suporte a recursos de data
        /// </summary>
        /// <param name="prop">Informa se deseja substituir as propriedades de negrito e tamanho de fonte definidas por padrão no método GetDefaultRowProperties</param>
        /// <returns>Retorna o parâmetro prop ou suas configurações acrescido das propriedades do campo de texto</returns>
        protected static TableBuilderProperties GetDateFieldProperties(TableBuilderProperties prop = null)
        {
            // Without a given set, a date cell starts from the plain centred body formatting with
            // the normal table font size.
            if (prop == null)
                prop = GetDefaultRowProperties();
            return prop.Add(TableBuilderProperties.PropertyTypes.TableCell, new W.NoWrap() { Val = new EnumValue<W.OnOffOnlyValues>(W.OnOffOnlyValues.On) });
        }

        /// <summary>
        /// Monta propriedades de um campo de texto com suporte a recursos de moeda
        /// </summary>
        /// <param name="prop">Informa se deseja substituir as propriedades de negrito e tamanho de fonte definidas por padrão no método GetDefaultRowProperties</param>
        /// <param name="fontSize">Tamanho da fonte</param>
        /// <returns>Retorna o parâmetro prop ou suas configurações acrescido das propriedades do campo de texto</returns>
        protected static TableBuilderProperties GetCurrencyFieldProperties(TableBuilderProperties prop = null, short fontSize = FONTSIZE_TABLE_NORMAL)
        {
            // Currency cells default to right justification so the digits line up at the right
            // edge of the column.
            if (prop == null)
                prop = GetDefaultRowProperties(W.JustificationValues.Right, fontSize);
            return prop
                .Add(TableBuilderProperties.PropertyTypes.TableCell, new W.NoWrap() { Val = new EnumValue<W.OnOffOnlyValues>(W.OnOffOnlyValues.On) })
                .Add(TableBuilderProperties.PropertyTypes.Paragraph, new W.Justification() { Val = W.JustificationValues.Right });
        }
        #endregion
    }
}

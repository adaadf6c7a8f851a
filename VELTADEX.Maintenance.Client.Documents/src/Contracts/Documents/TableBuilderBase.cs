/*
 * Adapts the documents library's table helpers to the contracts' TableBuilderProperties. Each
 * Get*Properties method takes the library's defaults at the normal table font size. It then passes
 * them through WithLayout, which adds optional paragraph spacing and cell vertical alignment and
 * wraps the result in the contracts type. AppendRow converts the contracts' row tuples back to the
 * library type before delegating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using log4net;
using Base = VELTADEX.Documents.TemplateBuilders.TableBuilders.TableBuilderBase;
using DocTableBuilderProperties = VELTADEX.Documents.TemplateBuilders.TableBuilders.TableBuilderProperties;
using PropertyTypes = VELTADEX.Documents.TemplateBuilders.TableBuilders.TableBuilderProperties.PropertyTypes;

namespace VELTADEX.Documents.Contracts.TemplateBuilders
{
    /// <summary>
    /// The documents' table helpers with paragraph spacing (in twentieths of a point, before and
    /// after the text) and vertical alignment of the cells.
    /// </summary>
    public class TableBuilderBase : Base
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(TableBuilderBase));

        protected TableRow AppendRow(List<Tuple<string, TableBuilderProperties>> columns, TableRowProperties rowProp = null)
        {
            // Each tuple is rebuilt because a list of Tuple<string, TableBuilderProperties> is not
            // a list of the library's tuple type. The properties object itself passes as is, since
            // it derives from the library type.
            return base.AppendRow(columns.Select(c => new Tuple<string, DocTableBuilderProperties>(c.Item1, c.Item2)).ToList(), rowProp);
        }

        /// <summary>
        /// An empty row across all the columns of the table's grid.
        /// </summary>
        protected void ApplySpacer(Table table)
        {
            // A table without a TableGrid gets a one-column spacer.
            ApplySpacer(table, table.GetFirstChild<TableGrid>()?.Elements<GridColumn>().Count() ?? 1);
        }

        protected static TableBuilderProperties GetDefaultHeaderProperties(JustificationValues justification, int spacing, bool bold, bool underline, bool italic)
        {
            // Bold is always set explicitly, on or off, while underline and italic are added only
            // when requested. Headers take no vertical alignment.
            var properties = Base.GetDefaultHeaderProperties(justification, FONTSIZE_TABLE_NORMAL)
                .Add(PropertyTypes.Run, new Bold() { Val = OnOffValue.FromBoolean(bold) });
            if (underline) properties.Add(PropertyTypes.Run, new Underline() { Val = UnderlineValues.Single });
            if (italic) properties.Add(PropertyTypes.Run, new Italic());
            return WithLayout(properties, spacing, null);
        }

        protected static TableBuilderProperties GetDefaultRowProperties(JustificationValues? justification = null, int? spacing = null, TableVerticalAlignmentValues? verticalAlign = null)
        {
            // A null justification means centred; null spacing or alignment adds nothing.
            return WithLayout(Base.GetDefaultRowProperties(justification ?? JustificationValues.Center, FONTSIZE_TABLE_NORMAL), spacing, verticalAlign);
        }

        protected static TableBuilderProperties GetDefaultFooterProperties(JustificationValues? justification = null, int? spacing = null)
        {
            return WithLayout(Base.GetDefaultFooterProperties(justification ?? JustificationValues.Center, null, FONTSIZE_TABLE_NORMAL), spacing, null);
        }

        protected static TableBuilderProperties GetCurrencyFieldProperties(TableBuilderProperties properties = null, int? spacing = null)
        {
            return WithLayout(Base.GetCurrencyFieldProperties(properties, FONTSIZE_TABLE_NORMAL), spacing, null);
        }

        private static TableBuilderProperties WithLayout(DocTableBuilderProperties properties, int? spacing, TableVerticalAlignmentValues? verticalAlign)
        {
            if (spacing != null)
                properties.Add(PropertyTypes.Paragraph, new SpacingBetweenLines() { Line = "240", LineRule = LineSpacingRuleValues.Auto, Before = spacing.ToString(), After = spacing.ToString() });
            if (verticalAlign != null)
                properties.Add(PropertyTypes.TableCell, new TableCellVerticalAlignment() { Val = verticalAlign.Value });
            return new TableBuilderProperties(properties);
        }
    }
}

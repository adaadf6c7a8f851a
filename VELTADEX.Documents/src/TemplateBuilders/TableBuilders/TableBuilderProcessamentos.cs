/*
 * Builds a three-column Word table of fraction, description and amount to pay from the current
 * notice entries for one commonhold and holder. GetTabelaProcessamentosAvisoAsync creates the
 * grid, adds a header row, then adds one row per entry from GetProcessamentosPagador, styling each
 * cell with GetRowProperties. A null filter yields a table with no rows. Any exception is logged,
 * and the rows added so far are kept.
 */
using VELTADEX.Controllers;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Controllers.ViewModels;
using Serilog;

namespace VELTADEX.Documents.TemplateBuilders.TableBuilders
{
    public class TableBuilderProcessamentos : TableBuilderBase, ITableBuilder
    {
        /// <summary>
        /// Source of the notice entries read by GetProcessamentosPagador.
        /// </summary>
        private readonly AvisoController _avisoController;
        public TableBuilderProcessamentos(AvisoController avisoController)
        {
            _avisoController = avisoController;
        }
        public async Task<Table> GetTabelaProcessamentosAvisoAsync(EntitySearchFilter filter)
        {
            // Three grid columns, matching the three cells added to every header and data row.
            var grid = new TableGrid();
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            var table = GetTable(true, false, grid);
            if (filter != null)
            {
                try
                {
                    // The ordering is deferred, so it runs during the foreach below, still inside
                    // this try.
                    var registros = GetProcessamentosPagador(filter);
                    var valoresHeader = new List<Tuple<string, TableBuilderProperties>>();
                    valoresHeader.AddTuple("Fração", GetDefaultHeaderProperties(JustificationValues.Left));
                    valoresHeader.AddTuple("Descrição", GetDefaultHeaderProperties(JustificationValues.Left));
                    valoresHeader.AddTuple("Valor a pagar", GetDefaultHeaderProperties(JustificationValues.Right));
                    var headerProperties = new TableRowProperties();
                    // With TableHeader set to On, Word repeats this row at the top of each page
                    // the table spans.
                    var tableHeader = new TableHeader
                    {
                        Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                    };
                    headerProperties.AppendChild(tableHeader);
                    table.AppendChild(AppendRow(valoresHeader, headerProperties, false));
                    foreach (var registro in registros)
                    {
                        var valores = new List<Tuple<string, TableBuilderProperties>>();
                        valores.AddTuple(registro.UnitId, GetRowProperties());
                        valores.AddTuple(registro.Description, GetRowProperties());
                        // "C2" formats with the current culture's currency symbol and two
                        // decimals, so 1234.5 becomes "$1,234.50" under en-US.
                        valores.AddTuple(registro.Value.ToString("C2"), GetCurrencyFieldProperties(GetRowProperties(), FONTSIZE_TABLE_NORMAL));
                        table.AppendChild(AppendRow(valores));
                    }
                }
                catch (System.Exception e)
                {
                    // The exception is swallowed, so callers still receive a table, possibly cut
                    // off after the last row appended.
                    log.Error(e);
                }
            }
            return table;
        }
        protected static readonly ILogger log = Serilog.Log.ForContext(typeof(TableBuilderProcessamentos));

        /// <summary>
        /// Removes all four cell borders and turns contextual spacing off, then merges
        /// cellProperties. Bold is added after the merge. Callers here pass no arguments, so data
        /// cells are never bold.
        /// </summary>
        private static TableBuilderProperties GetRowProperties(TableBuilderProperties cellProperties = null, bool bold = false)
        {
            var properties = GetDefaultRowProperties(JustificationValues.Left);
            return properties.Add(TableBuilderProperties.PropertyTypes.TableCellBorders,
                new TableCellBorders(
                    new TopBorder() { Val = BorderValues.Nil },
                    new LeftBorder() { Val = BorderValues.Nil },
                    new BottomBorder() { Val = BorderValues.Nil },
                    new RightBorder() { Val = BorderValues.Nil }))
                .Add(TableBuilderProperties.PropertyTypes.ContextualSpacing, new ContextualSpacing { Val = false }).Update(cellProperties).Add(TableBuilderProperties.PropertyTypes.Bold, new Bold { Val = OnOffValue.FromBoolean(bold) });
        }
        private IEnumerable<AvisoValue> GetProcessamentosPagador(EntitySearchFilter filter)
        {
            var avisos = _avisoController.GetAvisoAtual(filter.CommonholdId, filter.HolderId);
            // Sorts by UnitId first, and by Description within the same unit.
            var total = from x in avisos orderby x.UnitId, x.Description select x;
            return total;
        }
    }
}

/*
 * Builds a five-column Word table of one holder's special levy instalments. The table method asks
 * the budget service for the holder's instalments and has GetVerbasPagadorAsync collapse them into
 * one record per unit and levy. It then writes a repeating header row followed by one borderless
 * row per record. Any exception raised while fetching or writing is logged and swallowed, and the
 * table is returned with whatever rows were appended before the failure.
 */
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Serilog;

namespace VELTADEX.Documents.TemplateBuilders.TableBuilders
{
    /// <summary>
    /// Builds the owner letter's special levy table: one row per unit and levy, with its first and
    /// last instalment dates and the amount due from next month on.
    /// </summary>
    public class TableBuilderVerbas : TableBuilderBase, ITableBuilder
    {
        /// <summary>
        /// Supplies the raw instalment records. Each call to the table method queries it afresh.
        /// </summary>
        private readonly ExtraordinaryBudgetService _extraordinaryBudgetService;

        public TableBuilderVerbas(ExtraordinaryBudgetService extraordinaryBudgetService)
        {
            _extraordinaryBudgetService = extraordinaryBudgetService;
        }

        public async Task<Table> GetTabelaVerbasPagadorAsync(EntitySearchFilter filter)
        {
            var grid = new TableGrid();
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            var table = GetTable(true, false, grid);
            // A null filter yields an empty table with no header row.
            if (filter != null)
            {
                try
                {
                    // The collapsed records come back as a fully built list before the header is
                    // appended. If the service fails, the returned table has no header row either.
                    var verbas = await GetVerbasPagadorAsync(filter).ConfigureAwait(false);
                    var valoresHeader = new List<Tuple<string, TableBuilderProperties>>();
                    valoresHeader.AddTuple("Fração", GetDefaultHeaderProperties(JustificationValues.Left));
                    valoresHeader.AddTuple("Descrição", GetDefaultHeaderProperties(JustificationValues.Left));
                    valoresHeader.AddTuple("Inicio", GetDefaultHeaderProperties(JustificationValues.Left));
                    valoresHeader.AddTuple("Fim", GetDefaultHeaderProperties(JustificationValues.Left));
                    valoresHeader.AddTuple("Valor a pagar", GetDefaultHeaderProperties(JustificationValues.Right));
                    var headerProperties = new TableRowProperties();
                    // As a table header, this row is repeated by Word at the top of each page the
                    // table spans.
                    var tableHeader = new TableHeader
                    {
                        Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                    };
                    headerProperties.AppendChild(tableHeader);
                    table.AppendChild(AppendRow(valoresHeader, headerProperties, false));

                    // Rows follow the order in which each unit and levy pair first appears in the
                    // service's data. ToLookup keeps first-appearance order, and nothing here
                    // sorts the records.
                    foreach (var record in verbas)
                    {
                        var values = new List<Tuple<string, TableBuilderProperties>>();
                        values.AddTuple(record.UnitId, GetRowProperties());
                        values.AddTuple(record.Description, GetRowProperties());
                        // ToShortDateString uses the current culture's date pattern, so output
                        // depends on the server's culture.
                        values.AddTuple(record.StartDate.ToShortDateString(), GetRowProperties());
                        values.AddTuple(record.EndDate.ToShortDateString(), GetRowProperties());
                        // Only instalments from next month on are counted. A levy whose
                        // instalments all fall in the current month or earlier still gets a row,
                        // with a zero amount formatted as currency.
                        values.AddTuple(record.UnpaidValue.ToString("C2"), GetCurrencyFieldProperties(GetRowProperties(), FONTSIZE_TABLE_NORMAL));
                        table.AppendChild(AppendRow(values));
                    }
                }
                catch (System.Exception e)
                {
                    // Logging here replaces rethrowing, so the caller cannot tell a failed query
                    // from a holder with no levies.
                    log.Error(e);
                }
            }
            return table;
        }
        /// <summary>
        /// Every call in this class passes no arguments, so each cell is left-justified, borderless
        /// and not bold.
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
        /// <summary>
        /// Collapses the holder's instalments into one record per unit and levy.
        /// </summary>
        private async Task<IEnumerable<ExtraordinaryBudgetRecord>> GetVerbasPagadorAsync(EntitySearchFilter filter)
        {
            // The whole filter is passed through. The caller has already ruled out a null filter.
            var dados = await _extraordinaryBudgetService.GetHolderExtraordinaryBudgetAsync(filter).ConfigureAwait(false);
            // The first day of next month is the cut-off: instalments in the current month or
            // earlier count as already due. For example, on 15 March the cut-off is 1 April.
            var nextMonth = DateTime.Now.Date.ToMonthStart().AddMonths(1);
            var total = new List<ExtraordinaryBudgetRecord>();
            // Grouping on both unit and levy keeps the same levy shared by two units as two
            // separate rows.
            foreach (var result in dados.ToLookup(x => new { x.UnitId, x.ExtraordinaryBudgetId }))
            {
                // Each record carries the first instalment's description. The start and end dates
                // span all of the pair's instalments, paid or not. For example, with instalments
                // of 10 in January, February, March and April and a current date of 15 February,
                // the cut-off is 1 March. The start is January, the end is April, and the amount
                // due is 20.
                total.Add(new ExtraordinaryBudgetRecord
                {
                    UnitId = result.Key.UnitId,
                    Description = result.First().Description,
                    StartDate = result.Min(x => x.Date),
                    EndDate = result.Max(x => x.Date),
                    UnpaidValue = result.Where(x => x.Date >= nextMonth).Sum(x => x.Value)
                });
            }
            // The grouping has already been materialized into this list, so it is not re-run when
            // the caller enumerates it.
            return total;
        }

        protected static readonly ILogger log = Serilog.Log.ForContext(typeof(TableBuilderVerbas));

        /// <summary>
        /// Holds one collapsed unit and levy row, used only inside this builder.
        /// </summary>
        private class ExtraordinaryBudgetRecord
        {
            public string UnitId { get; set; }
            public string Description { get; set; }
            public decimal UnpaidValue { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
        }
    }
}

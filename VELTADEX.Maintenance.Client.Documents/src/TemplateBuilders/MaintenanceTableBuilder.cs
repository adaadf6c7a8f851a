/*
 * Builds two-column Open XML Word tables from an intervention's external invoice. GetTableAsync
 * picks the NorviLix or Belvono layout by a case-insensitive table name and returns an empty Table
 * for a null filter or any other name. Both layouts read interventionId, externalInterventionId
 * and showDetails from the filter, fetch the invoice through the intervention service, and write
 * one row per service and then one per material. The showDetails flag decides whether each row
 * shows its amount or an empty cell. Errors raised while fetching or building are logged as fatal
 * and rethrown to the caller.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using VELTADEX.Documents.Contracts;
using VELTADEX.Documents.Contracts.TemplateBuilders;
using VELTADEX.Entities.Search;
using VELTADEX.Maintenance.Client.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Maintenance.Client.Documents.TemplateBuilders
{
    public class MaintenanceTableBuilder : TableBuilderBase, ITableBuilder
    {
        /// <summary>
        /// A string-backed set of table names with exactly two instances. It does not override
        /// Equals(object) or GetHashCode, so as a dictionary key it matches by reference; this
        /// works because the private constructor allows only these static instances.
        /// </summary>
        public sealed class MaintenanceSupportedTables
        {
            public static readonly MaintenanceSupportedTables NorviLix = new MaintenanceSupportedTables(
                "NorviLix"
            );

            public static readonly MaintenanceSupportedTables Belvono = new MaintenanceSupportedTables(
                "Belvono"
            );

            /// <summary>
            /// Private, so outside code reads it only through the explicit string conversion.
            /// </summary>
            private string InternalValue { get; set; }

            private MaintenanceSupportedTables(string internalValue)
            {
                InternalValue = internalValue;
            }

            /// <summary>
            /// The match ignores case, so "norvilix" selects the NorviLix table.
            /// </summary>
            public bool Equals(string val)
            {
                // A null val gives false, so a null table name matches neither layout.
                return InternalValue.Equals(val, StringComparison.InvariantCultureIgnoreCase);
            }

            /// <summary>
            /// For example, (string)MaintenanceSupportedTables.Belvono returns "Belvono".
            /// </summary>
            public static explicit operator string(MaintenanceSupportedTables value)
            {
                return value.InternalValue;
            }
        }

        /// <summary>
        /// The new modifier hides the base class's log, so messages from this class go to a logger
        /// named for MaintenanceTableBuilder.
        /// </summary>
        protected static readonly new ILog log = LogManager.GetLogger(typeof(MaintenanceTableBuilder));
        private readonly IInterventionService interventionService;

        public MaintenanceTableBuilder(IInterventionService interventionService)
        {
            this.interventionService = interventionService;
        }

        /// <summary>
        /// The filter must be non-null and tableName must match a supported name ignoring case,
        /// e.g. "BELVONO". Otherwise the result is a new empty Table.
        /// </summary>
        public async Task<Table> GetTableAsync(SearchFilter filter, string tableName)
        {
            if (filter != null)
            {
                if (MaintenanceSupportedTables.NorviLix.Equals(tableName))
                {
                    return await GetTableNorviLix(filter);
                }
                else if (MaintenanceSupportedTables.Belvono.Equals(tableName))
                {
                    return await GetTableBelvono(filter);
                }
            }

            // return empty table
            return new Table();
        }

        /// <summary>
        /// NorviLix layout: a "Trabalhos concluídos" header with service rows, a "Materiais" header
        /// with material rows, then a total row.
        /// </summary>
        private async Task<Table> GetTableNorviLix(SearchFilter filter)
        {
            // Open XML grid widths are in twentieths of a point. The 7196 description column plus
            // the 1525 value column give 8721, about 6.06 inches.
            var gridColumns = new TableGrid();
            var colDescricao = new GridColumn { Width = "7196" };
            var colValor = new GridColumn { Width = "1525" };

            // Set Column widths
            gridColumns.Append(colDescricao);
            gridColumns.Append(colValor);

            // The table starts with the two-column grid, so every row below must supply exactly
            // two cells to line up with it.
            var table = GetTable(true, false, gridColumns);

            if (filter != null)
            {
                // Read outside the try, so a failure here reaches the caller without the fatal log
                // entry below.
                bool details = filter.GetFilter<bool>("showDetails");

                try
                {
                    int interventionId = filter.GetFilter<int>("interventionId");
                    int externalInterventionId = filter.GetFilter<int>("externalInterventionId");
                    // The same invoice feeds the services, materials and total. A null invoice
                    // throws at the next property access and goes through the catch below.
                    InterventionExternalReportEntityModel invoice =
                        await this.interventionService.GetExternalInvoiceAsync(interventionId, externalInterventionId);

                    // Each tuple is one cell: its text and its formatting, in column order.
                    List<Tuple<string, TableBuilderProperties>> row = new List<Tuple<string, TableBuilderProperties>>();

                    #region Services

                    // The section header keeps the two-column shape by pairing the title with an
                    // empty second cell.
                    row.AddTuple("Trabalhos concluídos",
                        GetDefaultHeaderProperties(
                            DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center, 20, true, true, false));

                    row.AddTuple(string.Empty,
                        GetDefaultHeaderProperties(
                            DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center, 20, true, false, false));

                    // TableHeader set to On marks the row as a header row, which Word repeats at
                    // the top of each page when the table spans pages.
                    var tableRowProperties = new TableRowProperties();
                    var tableHeader = new TableHeader();
                    tableHeader.Val = OnOffOnlyValues.On;
                    tableRowProperties.AppendChild(tableHeader);

                    table.Append(AppendRow(row, tableRowProperties));
                    ApplySpacer(table);

                    // Services and materials both add to this sum whatever showDetails says, so
                    // the total row always shows the full amount even when line amounts are
                    // hidden.
                    decimal total = 0;

                    // data row
                    if (invoice.Services != null)
                    {
                        foreach (var s in invoice.Services)
                        {
                            List<Tuple<string, TableBuilderProperties>> dataRow = new List<Tuple<string, TableBuilderProperties>>();

                            dataRow.AddTuple(s.Description,
                                GetDefaultRowProperties());

                            if (details)
                            {
                                // "C2" uses the current culture's currency format with two
                                // decimals; under en-US, 1234.5 becomes "$1,234.50".
                                dataRow.AddTuple(s.Value.ToString("C2"),
                                 GetCurrencyFieldProperties(spacing: 20));
                            }
                            else
                            {
                                // With details off, an empty centered cell still fills the value
                                // column so the row matches the grid.
                                dataRow.AddTuple(string.Empty,
                                    GetDefaultRowProperties(
                                        justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center,
                                        spacing: 20));
                            }

                            total += s.Value;

                            table.Append(AppendRow(dataRow));
                        }
                    }

                    #endregion

                    #region Materials

                    // A fresh list, so the Materials header does not carry over the cells of the
                    // services header.
                    row = new List<Tuple<string, TableBuilderProperties>>();

                    row.AddTuple("Materiais",
                        GetDefaultHeaderProperties(
                            DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center, 20, true, true, false));

                    row.AddTuple(string.Empty,
                        GetDefaultHeaderProperties(
                            DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center, 20, true, false, false));

                    // A new properties element is built rather than reusing the earlier one,
                    // because an Open XML element can belong to only one parent.
                    tableRowProperties = new TableRowProperties();
                    tableHeader = new TableHeader();
                    tableHeader.Val = OnOffOnlyValues.On;
                    tableRowProperties.AppendChild(tableHeader);

                    // Unlike the services header, this header gets a spacer on both sides to
                    // separate it from the last service row.
                    ApplySpacer(table);
                    table.Append(AppendRow(row, tableRowProperties));
                    ApplySpacer(table);

                    if (invoice.Materials != null)
                    {
                        foreach (var s in invoice.Materials)
                        {
                            List<Tuple<string, TableBuilderProperties>> dataRow = new List<Tuple<string, TableBuilderProperties>>();

                            dataRow.AddTuple(s.Description,
                                GetDefaultRowProperties());

                            if (details)
                            {
                                dataRow.AddTuple(s.Value.ToString("C2"),
                                 GetCurrencyFieldProperties(spacing: 20));
                            }
                            else
                            {
                                dataRow.AddTuple(string.Empty,
                                    GetDefaultRowProperties(
                                        justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center,
                                        spacing: 20));
                            }

                            total += s.Value;

                            table.Append(AppendRow(dataRow));
                        }
                    }

                    #endregion

                    // A spacer separates the last material row from the total.
                    ApplySpacer(table);

                    row = new List<Tuple<string, TableBuilderProperties>>();

                    row.AddTuple("Valor total",
                        GetDefaultFooterProperties(
                            spacing: 20));

                    // For example, services of 100 and 50.25 plus a material of 20 give a total of
                    // 170.25, shown as "$170.25" under en-US.
                    row.AddTuple(total.ToString("C2"),
                        GetCurrencyFieldProperties(
                            properties: GetDefaultFooterProperties(
                                justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center,
                                spacing: 20),
                            spacing: 20));

                    table.Append(AppendRow(row));
                }
                catch (Exception ex)
                {
                    // On failure, the error is logged and passed on to the caller.
                    if (log.IsFatalEnabled) { log.Fatal(ex); }
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }

            return table;
        }

        /// <summary>
        /// Belvono layout: service rows followed by material rows with no section headers and no
        /// total row.
        /// </summary>
        private async Task<Table> GetTableBelvono(SearchFilter filter)
        {
            var gridColumns = new TableGrid();
            var colDescricao = new GridColumn { Width = "7196" };
            var colValor = new GridColumn { Width = "1525" };

            // Set Column widths
            gridColumns.Append(colDescricao);
            gridColumns.Append(colValor);

            // Uses the same two-column grid as NorviLix, so both documents share column widths.
            var table = GetTable(true, false, gridColumns);

            if (filter != null)
            {
                // As in NorviLix, a failure reading this flag escapes without the fatal log entry.
                bool details = filter.GetFilter<bool>("showDetails");

                try
                {
                    int interventionId = filter.GetFilter<int>("interventionId");
                    int externalInterventionId = filter.GetFilter<int>("externalInterventionId");
                    InterventionExternalReportEntityModel invoice =
                        await this.interventionService.GetExternalInvoiceAsync(interventionId, externalInterventionId);

                    decimal total = 0;

                    // data row
                    if (invoice.Services != null)
                    {
                        foreach (var s in invoice.Services)
                        {
                            List<Tuple<string, TableBuilderProperties>> dataRow = new List<Tuple<string, TableBuilderProperties>>();

                            dataRow.AddTuple(s.Description,
                                GetDefaultRowProperties());

                            if (details)
                            {
                                // Amounts here are right-aligned and bottom-aligned, unlike the
                                // centered amounts in the NorviLix layout.
                                var properties = GetDefaultRowProperties(
                                    justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right,
                                    verticalAlign: DocumentFormat.OpenXml.Wordprocessing.TableVerticalAlignmentValues.Bottom);

                                dataRow.AddTuple(s.Value.ToString("C2"),
                                 GetCurrencyFieldProperties(
                                    properties: properties,
                                    spacing: 20));
                            }
                            else
                            {
                                // When details are off, the second cell stays empty but centered,
                                // without the 20 spacing used in NorviLix.
                                dataRow.AddTuple(string.Empty,
                                    GetDefaultRowProperties(
                                        justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center));
                            }

                            total += s.Value;

                            table.Append(AppendRow(dataRow));
                        }
                    }

                    // Material rows follow the service rows directly, with no header or spacer
                    // between them.
                    if (invoice.Materials != null)
                    {
                        foreach (var s in invoice.Materials)
                        {
                            List<Tuple<string, TableBuilderProperties>> dataRow = new List<Tuple<string, TableBuilderProperties>>();

                            dataRow.AddTuple(s.Description,
                                GetDefaultRowProperties());

                            if (details)
                            {
                                var properties = GetDefaultRowProperties(
                                    justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right,
                                    verticalAlign: DocumentFormat.OpenXml.Wordprocessing.TableVerticalAlignmentValues.Bottom);

                                dataRow.AddTuple(s.Value.ToString("C2"),
                                 GetCurrencyFieldProperties(
                                    properties: properties,
                                    spacing: 20));
                            }
                            else
                            {
                                dataRow.AddTuple(string.Empty,
                                    GetDefaultRowProperties(
                                        justification: DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center));
                            }

                            total += s.Value;

                            table.Append(AppendRow(dataRow));
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (log.IsFatalEnabled) { log.Fatal(ex); }
                    // Rethrows after logging, so GetTableAsync's caller sees the original
                    // exception.
                    throw;
                }
            }

            return table;
        }
    }
}

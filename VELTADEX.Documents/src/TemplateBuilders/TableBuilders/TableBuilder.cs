/*
 * Builds Open XML Wordprocessing tables for document templates. GetTabela matches a table name
 * against the SupportedTables instances and then either builds the table here from controller or
 * service data, or hands it to the injected debt, verbas or processing builders. Each local
 * builder creates a grid, gets a Table from GetTable, appends a repeating header row and then one
 * row per record through AppendRow, using the base property helpers for cell formatting. The
 * expense listings group rows by rubric and add spacer, title, subtotal and total rows. An
 * exception inside a local builder's try block is logged, and the rows appended before it are
 * returned, so a caller can receive a partial or header-only table instead of an exception.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Documentos;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.Search;
using static VELTADEX.Entities.Search.SearchParameters;
using VELTADEX.Patterns.Filters;
using VELTADEX.Services;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PaymentEntity = VELTADEX.Entities.FinancialMovements.PaymentEntity;

namespace VELTADEX.Documents.TemplateBuilders.TableBuilders
{
    /// <summary>
    /// Implements ITableBuilder by dispatching on a table name. The fields declared here are
    /// assigned once in the constructor and only read afterwards, so calls to GetTabela share no
    /// data through them.
    /// </summary>
    public class TableBuilder : TableBuilderBase, ITableBuilder
    {
        /// <summary>
        /// One logger for the type, tagged with TableBuilder as source context. Every catch block
        /// below writes its exception here instead of rethrowing.
        /// </summary>
        protected static readonly ILogger log = Log.ForContext(typeof(TableBuilder));

        #region Private Properties
        /// <summary>
        /// Supplies the records for the Correspondencias table, built by
        /// GetTabelaDocumentosCobranca.
        /// </summary>
        private readonly DocumentoController _documentoController;
        /// <summary>
        /// Supplies the Aviso list for GetTabelaAvisos.
        /// </summary>
        private readonly AvisoController _avisoController;
        /// <summary>
        /// Supplies the fractions for GetTabelaPresencas and the assembly participants for
        /// GetTabelaPresencasDetalhadas.
        /// </summary>
        private readonly FracaoController _fracaoController;
        /// <summary>
        /// Handles the DividasDetalhadas, DividasPagador and DividasFracao names. GetTabela returns
        /// the Table it builds as it is.
        /// </summary>
        protected readonly TableBuilderDividas _builderDividas;
        /// <summary>
        /// Handles VerbasPagador; GetTabela awaits its async builder.
        /// </summary>
        protected readonly TableBuilderVerbas _builderVerbas;
        protected readonly TableBuilderProcessamentos _builderProcessamentos;
        /// <summary>
        /// Provides the expense report for the Expenses table. It is the only data source in this
        /// class reached through an awaited service call.
        /// </summary>
        private readonly IFinancialMovementsCentralizedService _financialCentralService;

        #endregion Private Properties

        /// <summary>
        /// Every collaborator is stored as given and none is checked for null, so a missing one
        /// only shows when the table that uses it is requested.
        /// </summary>
        public TableBuilder(
            TableBuilderDividas tableBuilderDividas,
            TableBuilderVerbas tableBuilderVerbas,
            TableBuilderProcessamentos tableBuilderProcessamentos,
            DocumentoController documentoController,
            AvisoController avisoController,
            FracaoController fracaoController,
            IFinancialMovementsCentralizedService financialMovementsCentralizedService)
        {
            _builderDividas = tableBuilderDividas;
            _builderVerbas = tableBuilderVerbas;
            _builderProcessamentos = tableBuilderProcessamentos;
            _documentoController = documentoController;
            _avisoController = avisoController;
            _fracaoController = fracaoController;
            _financialCentralService = financialMovementsCentralizedService;
        }

        /// <summary>
        /// Compares tableName with each SupportedTables instance ordinally and case-sensitively, so
        /// "avisos" matches nothing. A null filter or an unrecognised name gives an empty Table
        /// rather than an exception. The names are distinct, so the order of the checks does not
        /// change which builder runs.
        /// </summary>
        public async Task<Table> GetTabela(EntitySearchFilter filter, string tableName)
        {
            // Guards every branch below, because the private builders for presences, documents and
            // expense sums read filter members without checking the filter themselves.
            if (filter == null) return new Table();

            if (SupportedTables.Avisos.Equals(tableName)) return GetTabelaAvisos(filter);

            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context. Every awaited builder in this method uses the same pattern.
            if (SupportedTables.ProcessamentosPagador.Equals(tableName)) 
                return await _builderProcessamentos.GetTabelaProcessamentosAvisoAsync(filter).ConfigureAwait(false);

            if (SupportedTables.Creditos.Equals(tableName)) return GetTabelaCreditos(filter);

            if (SupportedTables.Correspondencias.Equals(tableName)) return GetTabelaDocumentosCobranca(filter);

            // DespesasCondominio gives per-rubric sums, while DespesasDetalhadas gives the
            // itemised listing grouped by rubric.
            if (SupportedTables.DespesasCondominio.Equals(tableName)) return GetTabelaSumDespesasPorRubricaCondominio(filter);

            if (SupportedTables.DespesasDetalhadas.Equals(tableName)) return GetTabelaDespesasPorRubricaCondominio(filter);

            // The delegated builders run outside any try block here, so whatever they throw
            // reaches the caller without the logging the local builders apply.
            if (SupportedTables.DividasDetalhadas.Equals(tableName)) return await _builderDividas.GetTabelaDividasDetalhadas(filter).ConfigureAwait(false);

            if (SupportedTables.DividasPagador.Equals(tableName)) return _builderDividas.GetTabelaDividasPagador(filter);

            if (SupportedTables.VerbasPagador.Equals(tableName)) return await _builderVerbas.GetTabelaVerbasPagadorAsync(filter).ConfigureAwait(false);

            if (SupportedTables.DividasFracao.Equals(tableName)) return _builderDividas.GetTabelaDividasFracao(filter);

            // The DividasCondominio name is served by the per-supplier expense sum, not by the
            // debt builder.
            if (SupportedTables.DividasCondominio.Equals(tableName)) return GetTabelaSumDespesasPorFornecedorCondominio(filter);

            if (SupportedTables.Presencas.Equals(tableName)) return GetTabelaPresencas(filter);

            if (SupportedTables.PresencasDetalhadas.Equals(tableName)) return GetTabelaPresencasDetalhadas(filter);

            // The as cast yields null when the filter is not a FinantialMovementsSearchFilter.
            // GetExpensesTableAsync reads filter.ListingType before its try block, so that case
            // throws to the caller instead of being logged.
            if (SupportedTables.Expenses.Equals(tableName)) return await GetExpensesTableAsync(filter as FinantialMovementsSearchFilter).ConfigureAwait(false);

            // Any other name falls through to an empty table.
            return new Table();
        }

        /// <summary>
        /// Six-column list of notices, with one header row and then one row per Aviso in the order
        /// the controller returns them. The grid columns are created without widths.
        /// </summary>
        private Table GetTabelaAvisos(EntitySearchFilter filter)
        {
            Table table;
            List<Tuple<string, TableBuilderProperties>> headerValues;

            TableGrid grid = new TableGrid();
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());

            table = GetTable(true, true, grid);

            // GetTabela already guarantees this. With a null filter the table would hold only its
            // grid.
            if (filter != null)
            {
                try
                {
                    // Any exception from here on is logged, and the table is returned with the
                    // rows appended before it.
                    List<Aviso> avisos = _avisoController.GetAvisos(filter);

                    headerValues = new List<Tuple<string, TableBuilderProperties>>();
                    headerValues.AddTuple("Aviso", GetDefaultHeaderProperties());
                    headerValues.AddTuple("Data Emissão", GetDefaultHeaderProperties());
                    headerValues.AddTuple("Data Venc.", GetDefaultHeaderProperties());
                    headerValues.AddTuple("Fração", GetDefaultHeaderProperties());
                    headerValues.AddTuple("Descrição", GetDefaultHeaderProperties());
                    headerValues.AddTuple("Débito", GetDefaultHeaderProperties());

                    // Marking the row as a table header makes Word repeat it at the top of each
                    // page the table spans.
                    var headerProperties = new TableRowProperties();
                    var header = new TableHeader
                    {
                        Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                    };
                    headerProperties.AppendChild(header);

                    // The header goes in before any data rows, because Word only repeats header
                    // rows that start the table.
                    table.Append(AppendRow(headerValues, headerProperties, false));

                    foreach (var aviso in avisos)
                    {
                        List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                        rowValues.AddTuple(aviso.NumAviso.ToString(), GetDefaultRowProperties());
                        // Dates use the current culture's short date pattern. The expense tables
                        // use an explicit day/month/year pattern instead.
                        rowValues.AddTuple(aviso.DtEmissao.ToShortDateString(), GetDateFieldProperties());
                        rowValues.AddTuple(aviso.DtVencimento.ToShortDateString(), GetDateFieldProperties());
                        // Joins fraction code and fraction text with " - ", for example code 3 and
                        // fraction A give "3 - A".
                        rowValues.AddTuple(aviso.CodFracao.ToString() + " - " + aviso.Fracao.ToString(), GetDefaultRowProperties());
                        rowValues.AddTuple(aviso.Descricao, GetDefaultRowProperties());
                        // C2 formats with the current culture's currency symbol and two decimals.
                        rowValues.AddTuple(aviso.Debito.ToString("C2"), GetCurrencyFieldProperties());

                        table.Append(AppendRow(rowValues));
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }
            return table;
        }

        /// <summary>
        /// Five-column credit list. It stays empty, holding only its grid, unless there is at least
        /// one credit and the credit values add up to more than zero.
        /// </summary>
        private Table GetTabelaCreditos(EntitySearchFilter filter)
        {
            Table table;
            List<Tuple<string, TableBuilderProperties>> headerValues;

            TableGrid grid = new TableGrid();
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());

            table = GetTable(true, true, grid);

            if (filter != null)
            {
                try
                {
                    List<Credito> credito = CreditoService.GetCreditos(filter);
                    // The sum test decides even for a non-empty list: credits of 10 and -10 sum to
                    // 0, so no header and no rows are written.
                    if (credito.Count > 0 && credito.Sum(sel => sel.Valor) > 0)
                    {
                        headerValues = new List<Tuple<string, TableBuilderProperties>>();
                        headerValues.AddTuple("Crédito", GetDefaultHeaderProperties());
                        headerValues.AddTuple("Data", GetDefaultHeaderProperties());
                        headerValues.AddTuple("Fração", GetDefaultHeaderProperties());
                        headerValues.AddTuple("Descrição", GetDefaultHeaderProperties());
                        headerValues.AddTuple("Valor", GetDefaultHeaderProperties());

                        var headerProperties = new TableRowProperties();
                        var header = new TableHeader
                        {
                            Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                        };
                        headerProperties.AppendChild(header);

                        table.Append(AppendRow(headerValues, headerProperties, false));

                        foreach (var cred in credito)
                        {
                            List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                            rowValues.AddTuple(cred.NumCredito.ToString(), GetDefaultRowProperties());
                            rowValues.AddTuple(cred.Data.ToShortDateString(), GetDateFieldProperties());
                            rowValues.AddTuple(cred.CodFracao.ToString() + " - " + cred.NomeFracao.ToString(), GetDefaultRowProperties());
                            rowValues.AddTuple(cred.Descricao, GetDefaultRowProperties());
                            rowValues.AddTuple(cred.Valor.ToString("C2"), GetCurrencyFieldProperties());

                            table.Append(AppendRow(rowValues));
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }
            return table;
        }

        /// <summary>
        /// Builds one row per fraction of the condominium given by filter.CommonholdId, with an
        /// empty last column on every row. Only the filter's Order value and CommonholdId are used.
        /// </summary>
        private Table GetTabelaPresencas(EntitySearchFilter filter)
        {
            Table table;
            List<Tuple<string, TableBuilderProperties>> headerValues;

            TableGrid grid = new TableGrid();
            // Widths are in twentieths of a point (twips). The five columns total 8720, and the
            // blank last column takes 4217 of them.
            var colOrdem = new GridColumn { Width = "534" };
            var colFracao = new GridColumn { Width = "992" };
            var colVotos = new GridColumn { Width = "850" };
            var colGrupo = new GridColumn { Width = "2127" };
            var colProprietario = new GridColumn { Width = "4217" };
            grid.Append(colOrdem);
            grid.Append(colFracao);
            grid.Append(colVotos);
            grid.Append(colGrupo);
            grid.Append(colProprietario);

            var tableRowProperties = new TableRowProperties();
            // A row height of 519 twips, about 0.36 inch, is given to the header and to every data
            // row through clones. As no height rule is set, rows may grow past it to fit their
            // content.
            tableRowProperties.AppendChild(new TableRowHeight { Val = 519U });

            table = GetTable(true, true, grid);

            try
            {
                // Any failure here is caught below and leaves a table holding only its grid.
                var fracoes = _fracaoController.GetFracoesByCondominio(new CondominioKey { ID = filter.CommonholdId });
                // With Order set to Pagador the rows sort by owner name, and with Fracao by
                // fraction ID. Any other value keeps the order the controller returned.
                if (filter.GetFilter<OrdemRetorno?>("Order") == OrdemRetorno.Pagador)
                {
                    fracoes = fracoes.OrderBy(sel => sel.Proprietario.Nome).ToList();
                }
                else if (filter.GetFilter<OrdemRetorno?>("Order") == OrdemRetorno.Fracao)
                {
                    fracoes = fracoes.OrderBy(sel => sel.ID).ToList();
                }

                headerValues = new List<Tuple<string, TableBuilderProperties>>();
                headerValues.AddTuple("Fr", GetDefaultHeaderProperties());
                headerValues.AddTuple("Andar", GetDefaultHeaderProperties());
                headerValues.AddTuple("Votos", GetDefaultHeaderProperties());
                headerValues.AddTuple("Nome", GetDefaultHeaderProperties());
                headerValues.AddTuple("Condómino", GetDefaultHeaderProperties());

                // Each row needs its own TableRowProperties because an Open XML element can have
                // only one parent, and appending the same instance to a second row would throw.
                // The header gets a clone plus the TableHeader flag, which keeps the template row
                // free of that flag.
                var cloned = tableRowProperties.CloneNode(true) as TableRowProperties;
                var header = new TableHeader { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) };
                cloned.AppendChild(header);

                table.Append(AppendRow(headerValues, cloned, false));

                foreach (var fracao in fracoes)
                {
                    List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                    // Cells follow the header order Fr, Andar, Votos, Nome, Condómino: fraction
                    // ID, fraction name, vote count, owner name and an empty cell.
                    rowValues.AddTuple(fracao.ID, GetDefaultRowProperties());
                    rowValues.AddTuple(fracao.Nome, GetDefaultRowProperties());
                    rowValues.AddTuple(fracao.Votos.ToString(), GetDefaultRowProperties());
                    rowValues.AddTuple(fracao.Proprietario.Nome, GetDefaultRowProperties());
                    rowValues.AddTuple("", GetDefaultRowProperties());

                    // Each data row gets a fresh clone, for the same single-parent reason as the
                    // header.
                    table.Append(AppendRow(rowValues, (tableRowProperties.CloneNode(true) as TableRowProperties)));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return table;
        }

        /// <summary>
        /// Builds one row per assembly participant of the condominium. Each row holds fraction ID
        /// and name, Permilagem, votes, a multi-line representatives cell, a narrow borderless
        /// separator and an underlined empty cell under the Assinatura header. Unlike the other
        /// builders it supplies its own TableProperties.
        /// </summary>
        private Table GetTabelaPresencasDetalhadas(EntitySearchFilter filter)
        {
            Table table;
            List<Tuple<string, TableBuilderProperties>> headerValues;

            TableGrid grid = new TableGrid();
            // The seven column widths sum to 8891 twips.
            var colOrdem = new GridColumn { Width = "607" };
            var colFracao = new GridColumn { Width = "1051" };
            var colVotos = new GridColumn { Width = "863" };
            var colVt = new GridColumn { Width = "496" };
            var colGrupo = new GridColumn { Width = "3050" };
            var colSeparador = new GridColumn { Width = "420" };
            var colProprietario = new GridColumn { Width = "2404" };
            grid.Append(colOrdem);
            grid.Append(colFracao);
            grid.Append(colVotos);
            grid.Append(colVt);
            grid.Append(colGrupo);
            grid.Append(colSeparador);
            grid.Append(colProprietario);

            // Width 5000 in Pct units means 100% of the available width, because that unit is
            // fiftieths of a percent. The fixed layout stops columns from resizing to their
            // content. Only the bottom edge and the lines between rows are drawn, so rows are
            // separated horizontally and there are no vertical rules.
            TableProperties tableProperties = new TableProperties(
                new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct },
                new TableJustification { Val = TableRowAlignmentValues.Center },
                new TableLayout { Type = TableLayoutValues.Fixed },
                new TableBorders(
                new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.None) },
                new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.None) },
                new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Single) },
                new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.None) },
                new InsideHorizontalBorder { Val = new EnumValue<BorderValues>(BorderValues.Single) },
                new InsideVerticalBorder { Val = new EnumValue<BorderValues>(BorderValues.None) }
            ));

            var tableRowProperties = new TableRowProperties();
            tableRowProperties.AppendChild(new TableRowHeight { Val = 519U });

            // This GetTable overload takes the properties built above rather than the two flags
            // used by the other builders.
            table = GetTable(tableProperties, grid);

            try
            {
                // Uses the same ordering rules as GetTabelaPresencas, applied through each
                // participant's Fracao.
                var listaParticipantes = _fracaoController.GetListaParticipantesAssembleiaByCondominio(new CondominioKey { ID = filter.CommonholdId });
                if (filter.GetFilter<OrdemRetorno?>("Order") == OrdemRetorno.Pagador)
                {
                    listaParticipantes = listaParticipantes.OrderBy(sel => sel.Fracao.Proprietario.Nome).ToList();
                }
                else if (filter.GetFilter<OrdemRetorno?>("Order") == OrdemRetorno.Fracao)
                {
                    listaParticipantes = listaParticipantes.OrderBy(sel => sel.Fracao.ID).ToList();
                }

                headerValues = new List<Tuple<string, TableBuilderProperties>>();
                // The blank first header sits over the fraction ID and the blank sixth over the
                // separator, so header and data rows both have seven cells.
                headerValues.AddTuple("", GetDefaultHeaderProperties());
                headerValues.AddTuple("Fração", GetDefaultHeaderProperties());
                headerValues.AddTuple("Permil.", GetDefaultHeaderProperties());
                headerValues.AddTuple("Vt", GetDefaultHeaderProperties());
                headerValues.AddTuple("Condómino", GetDefaultHeaderProperties());
                headerValues.AddTuple("", GetDefaultHeaderProperties());
                headerValues.AddTuple("Assinatura", GetDefaultHeaderProperties());

                var cloned = tableRowProperties.CloneNode(true) as TableRowProperties;
                var header = new TableHeader { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) };
                cloned.AppendChild(header);

                table.Append(AppendRow(headerValues, cloned, false));

                foreach (var participante in listaParticipantes)
                {
                    var fracao = participante.Fracao;
                    List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                    rowValues.AddTuple(fracao.ID, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));
                    rowValues.AddTuple(fracao.Nome, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));
                    // N4 prints four decimals, so 12.5 becomes 12.5000 with the culture's decimal
                    // separator. A null Permilagem gives null as the cell text.
                    rowValues.AddTuple(fracao.Permilagem?.ToString("N4"), GetDefaultRowProperties(JustificationValues.Right, FONTSIZE_TABLE_SMALL));
                    rowValues.AddTuple(fracao.Votos.ToString(), GetDefaultRowProperties(JustificationValues.Right, FONTSIZE_TABLE_SMALL));
                    // Vertically centred within the row, which grows to fit the multi-line text
                    // from GetRepresentantes.
                    rowValues.AddTuple(GetRepresentantes(participante), GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL).Add(TableBuilderProperties.PropertyTypes.TableCellProperties, new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }));

                    // The separator cell sets its own top and bottom borders to none, which
                    // overrides the table's inside horizontal lines and leaves a gap between the
                    // name and the Assinatura cell. Border sizes are in eighths of a point, so 12
                    // is 1.5 pt.
                    rowValues.AddTuple("", GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL).Add(TableBuilderProperties.PropertyTypes.TableCellProperties,
                        new TableCellBorders(
                        new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.None), Size = 12U, Space = 0U },
                        new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.None), Size = 12U, Space = 0U }

                    )));
                    // Underlines the empty Assinatura cell with a single 2.25 pt line, size 18 in
                    // eighths of a point.
                    rowValues.AddTuple("", GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL).Add(TableBuilderProperties.PropertyTypes.TableCellProperties,
                        new TableCellBorders(
                        new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 18U, Space = 0U }
                    )));

                    table.Append(AppendRow(rowValues, tableRowProperties.CloneNode(true) as TableRowProperties, true));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return table;
        }

        /// <summary>
        /// Builds the representatives text in up to three lines. The owner name comes first,
        /// wrapped in double asterisks. The Conjuge follows on its own line when it is not blank,
        /// then the Procurador name prefixed by three dashes. For owner A, Conjuge B and Procurador
        /// C the result is "**A**", "B" and "---C", each ending in Environment.NewLine. With
        /// neither of the last two it is "**A**" plus a newline.
        /// </summary>
        private string GetRepresentantes(ParticipanteAssembleia presenca)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("**" + presenca.Fracao.Proprietario.Nome + "**");
            if (!string.IsNullOrWhiteSpace(presenca.Conjuge))
            {
                sb.AppendLine(presenca.Conjuge);
            }
            if (presenca.Procurador != null)
            {
                sb.Append("---");
                sb.AppendLine(presenca.Procurador.Nome);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Lists the documents found for the search as type, issue date and Registo, in the order
        /// the controller returns them.
        /// </summary>
        private Table GetTabelaDocumentosCobranca(EntitySearchFilter search)
        {
            Table table;
            List<Tuple<string, TableBuilderProperties>> headerValues;

            TableGrid grid = new TableGrid();
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());

            table = GetTable(true, true, grid);

            try
            {
                var documentos = _documentoController.GetDocumentos(search);

                headerValues = new List<Tuple<string, TableBuilderProperties>>();
                headerValues.AddTuple("Tipo", GetDefaultHeaderProperties());
                headerValues.AddTuple("Data", GetDefaultHeaderProperties());
                headerValues.AddTuple("Registo", GetDefaultHeaderProperties());

                var headerProperties = new TableRowProperties();
                var header = new TableHeader
                {
                    Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                };
                headerProperties.AppendChild(header);

                table.Append(AppendRow(headerValues, headerProperties, false));

                foreach (var doc in documentos)
                {
                    List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                    // The type is the text between the first '[' and the first ']' of SubTipo. For
                    // "X [ABC] Y", startPos is 3 and the length is 6 - 3 = 3, giving "ABC".
                    // Without a '[' the cell reads SEM TIPO DEFINIDO. If there is a '[' but no ']'
                    // after it, Substring throws, the catch logs it, and the table stops at the
                    // rows already added.
                    var startPos = doc.SubTipo.IndexOf('[') + 1;
                    var type = doc.SubTipo.Contains('[') ? 
                        doc.SubTipo.Substring(startPos, doc.SubTipo.IndexOf(']') - startPos) 
                        : "SEM TIPO DEFINIDO";
                    // A blank or missing Registo is shown as SEM REGISTO, so this cell is never
                    // empty.
                    var obs = (!String.IsNullOrWhiteSpace(doc.Registo)) ? doc.Registo : "SEM REGISTO";
                    
                    rowValues.AddTuple(type, GetDefaultRowProperties());
                    rowValues.AddTuple(doc.DataEmissao.ToShortDateString(), GetDateFieldProperties());
                    rowValues.AddTuple(obs, GetDefaultRowProperties());

                    table.Append(AppendRow(rowValues));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return table;
        }

        /// <summary>
        /// Per-supplier sums of the condominium's expenses up to filter.MaxDate. It passes null
        /// where the per-rubric version passes MinDate. GetTable is called without a grid argument
        /// because GetTabelaDespesas appends the two-column grid itself.
        /// </summary>
        private Table GetTabelaSumDespesasPorFornecedorCondominio(EntitySearchFilter filter)
        {
            Table table;

            table = GetTable(true, false);

            try
            {
                List<DespesaView> despesas = DespesaService.GetSumDespesasPorFornecedorByCondominio(new CondominioKey { ID = filter.CommonholdId }, null, filter.MaxDate);
                GetTabelaDespesas(table, "Fornecedor", despesas);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return table;
        }

        /// <summary>
        /// Same two-column layout as the supplier version, grouped by rubric and bounded by both
        /// MinDate and MaxDate.
        /// </summary>
        private Table GetTabelaSumDespesasPorRubricaCondominio(EntitySearchFilter search)
        {
            Table table;

            table = GetTable(true, false);

            try
            {
                List<DespesaView> despesas = DespesaService.GetGroupedDespesasByCondominio(new CondominioKey { ID = search.CommonholdId }, search.MinDate, search.MaxDate);
                GetTabelaDespesas(table, "Rubrica", despesas);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return table;
        }

        /// <summary>
        /// Itemised expenses of the condominium between MinDate and MaxDate, grouped by Rubrica.
        /// Each group gets a spacer row, a bold title row spanning all columns, one row per expense
        /// and a Subtotal row. A final Total row adds up the subtotals.
        /// </summary>
        private Table GetTabelaDespesasPorRubricaCondominio(EntitySearchFilter search)
        {

            TableGrid grid = new TableGrid();
            // The column widths total 10682 twips, the same total as the Expenses table's grid.
            var colIndex = new GridColumn { Width = "787" };
            var colData = new GridColumn { Width = "999" };
            var colDataPag = new GridColumn { Width = "999" };
            var colDescricao = new GridColumn { Width = "3419" };
            var colFornecedor = new GridColumn { Width = "1984" };
            var colDocRef = new GridColumn { Width = "1552" };
            var colValor = new GridColumn { Width = "942" };
            grid.Append(colIndex);
            grid.Append(colData);
            grid.Append(colDataPag);
            grid.Append(colDescricao);
            grid.Append(colFornecedor);
            grid.Append(colDocRef);
            grid.Append(colValor);
            
            var table = GetTable(true, false, grid);

            try
            {
                var despesas = DespesaService.GetDespesasByCondominio(
                    new CondominioKey { ID = search.CommonholdId }, search.MinDate, search.MaxDate);

                // Sorts by Rubrica, then DataPagamento, then NDespesa. Null payment dates come
                // first under the default nullable comparer. ToLookup below keeps this order, so
                // groups appear in Rubrica order and rows inside a group keep this sequence.
                IEnumerable<Despesa> despesasOrdered = despesas
                    .OrderBy(sel => sel.Rubrica)
                    .ThenBy(sel => sel.DataPagamento)
                    .ThenBy(sel => sel.NDespesa);

                List<Tuple<string, TableBuilderProperties>> headerValues = new List<Tuple<string, TableBuilderProperties>>();
                headerValues.AddTuple("Despesa", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Data", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Data Pag.", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Descrição", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Fornecedor", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Nº Doc.", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Valor", GetDefaultHeaderProperties(JustificationValues.Right, FONTSIZE_TABLE_SMALL));

                var headerProperties = new TableRowProperties();
                var header = new TableHeader
                {
                    Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                };
                headerProperties.AppendChild(header);

                table.Append(AppendRow(headerValues, headerProperties, false));

                decimal totalDespesas = 0;
                // Seven here, taken from the header so that the title span and the footer spans
                // follow the number of header cells.
                int columnCount = headerValues.Count;

                var rubricasDespesasGroups = despesasOrdered.ToLookup(sel => sel.Rubrica);

                foreach (IGrouping<string, Despesa> rubricaDespesas in rubricasDespesasGroups)
                {
                    ApplySpacer(table, columnCount);

                    List<Tuple<string, TableBuilderProperties>> tableValues = new List<Tuple<string, TableBuilderProperties>>();

                    // The title cell spans every column through GridSpan = columnCount, so it sits
                    // across the whole row in bold.
                    tableValues.AddTuple(rubricaDespesas.Key, new TableBuilderProperties(
                        new List<OpenXmlElement>()
                        {
                            new Bold { Val = OnOffValue.FromBoolean(true) },
                            new FontSize { Val = (FONTSIZE_TABLE_SMALL.ToString()) }
                        },
                        new List<OpenXmlElement>()
                        {
                            new GridSpan { Val = columnCount }
                        },
                        GetDefaultTableParagraphProperties(JustificationValues.Left)
                    ));

                    table.Append(AppendRow(tableValues));

                    // Reset for each group. Each row adds its Valor here, and the group's subtotal
                    // is then added to totalDespesas, so the Total equals the sum of every listed
                    // Valor.
                    decimal subTotalDespesas = 0;
                    foreach (Despesa despesa in rubricaDespesas)
                    {
                        List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                        rowValues.AddTuple(despesa.NDespesa.ToString(), GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                        // The custom pattern always puts the day first, though '/' is still
                        // replaced by the culture's date separator.
                        rowValues.AddTuple(despesa.Data.ToString("dd/MM/yyyy"), GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                        rowValues.AddTuple(despesa.DataPagamento.HasValue ? despesa.DataPagamento.Value.ToString("dd/MM/yyyy") : string.Empty, 
                            GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                        rowValues.AddTuple(despesa.Nome, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));
                        rowValues.AddTuple(despesa.Fornecedor.Wrap(25), GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));
                        // A null Referencia becomes an empty cell.
                        rowValues.AddTuple(despesa.Referencia ?? string.Empty, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));
                        rowValues.AddTuple(despesa.Valor.ToString("C2"), GetCurrencyFieldProperties(null, FONTSIZE_TABLE_SMALL));

                        subTotalDespesas += despesa.Valor;

                        table.Append(AppendRow(rowValues));
                    }

                    var footerValues = new List<Tuple<string, TableBuilderProperties>>();
                    // columnCount / 2 is 3 for seven columns, so 3 + 1 + 3 cells fill the row.
                    footerValues.AddTuple("Subtotal", GetDefaultFooterProperties(JustificationValues.Left, (columnCount / 2), FONTSIZE_TABLE_SMALL));
                    footerValues.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, null, FONTSIZE_TABLE_SMALL));
                    footerValues.AddTuple(subTotalDespesas.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, (columnCount / 2), FONTSIZE_TABLE_SMALL));

                    table.Append(AppendRow(footerValues));
                    totalDespesas += subTotalDespesas;
                }

                // Uses the same 3 + 1 + 3 span layout as the subtotals. With no expenses this is
                // the only row after the header and it shows zero.
                var totalValues = new List<Tuple<string, TableBuilderProperties>>();
                totalValues.AddTuple("Total", GetDefaultFooterProperties(JustificationValues.Left, (columnCount / 2), FONTSIZE_TABLE_SMALL));
                totalValues.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, null, FONTSIZE_TABLE_SMALL));
                totalValues.AddTuple(totalDespesas.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, (columnCount / 2), FONTSIZE_TABLE_SMALL));

                table.Append(AppendRow(totalValues));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return table;
        }

        /// <summary>
        /// Fills a table that already exists and returns nothing, so callers keep their own
        /// reference. It appends a two-column grid, a repeating header with the given title and
        /// Valor, one row per DespesaView with its Nome and Total, and a Total footer.
        /// </summary>
        private void GetTabelaDespesas(Table table, string titulo, List<DespesaView> despesas)
        {
            TableGrid grid = new TableGrid();
            grid.Append(new GridColumn());
            grid.Append(new GridColumn());

            // Both callers call GetTable without a grid argument, so the grid is added here, ahead
            // of every row.
            table.AppendChild(grid);

            List<Tuple<string, TableBuilderProperties>> headerValues = new List<Tuple<string, TableBuilderProperties>>();
            headerValues.AddTuple(titulo, GetDefaultHeaderProperties(JustificationValues.Left));
            headerValues.AddTuple("Valor", GetDefaultHeaderProperties(JustificationValues.Right));

            var headerProperties = new TableRowProperties();
            var header = new TableHeader
            {
                Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
            };
            headerProperties.AppendChild(header);

            table.Append(AppendRow(headerValues, headerProperties, false));

            // The running sum is kept as a double. With an empty list the footer shows zero
            // formatted as currency.
            double totalDespesas = 0;
            foreach (var despesa in despesas)
            {
                List<Tuple<string, TableBuilderProperties>> rowValues = new List<Tuple<string, TableBuilderProperties>>();

                rowValues.AddTuple(despesa.Nome, GetDefaultRowProperties(JustificationValues.Left));
                rowValues.AddTuple(despesa.Total.ToString("C2"), GetCurrencyFieldProperties());

                totalDespesas += despesa.Total;

                table.Append(AppendRow(rowValues));
            }

            var footerValues = new List<Tuple<string, TableBuilderProperties>>();
            footerValues.AddTuple("Total", GetDefaultFooterProperties(JustificationValues.Left));
            footerValues.AddTuple(totalDespesas.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right));

            table.Append(AppendRow(footerValues));
        }

        /// <summary>
        /// Builds the expense report from GetExpensesToPrintAsync in the same grouped layout as
        /// GetTabelaDespesasPorRubricaCondominio. Two things differ: the Data Pag. column depends
        /// on the filter's ListingType, and an expense with several payments gets one extra row per
        /// payment.
        /// </summary>
        private async Task<Table> GetExpensesTableAsync(FinantialMovementsSearchFilter filter)
        {
            Table table;

            TableGrid tableGrid = new TableGrid();
            GridColumn gridColumn1 = new GridColumn() { Width = "787" };
            GridColumn gridColumn2 = new GridColumn() { Width = "999" };
            GridColumn gridColumn3 = new GridColumn() { Width = "999" };
            GridColumn gridColumn4 = new GridColumn() { Width = "3341" };
            GridColumn gridColumn5 = new GridColumn() { Width = "1984" };
            GridColumn gridColumn6 = new GridColumn() { Width = "1552" };
            GridColumn gridColumn7 = new GridColumn() { Width = "1020" };

            // For ByExpenseDueDate the payment-date column shrinks to 1 twip. Its 998 freed twips
            // go 499 to the date column (999 to 1498) and 499 to the description (3341 to 3840),
            // so the grid still totals 10682 and every row keeps seven cells.
            if (filter.ListingType.Equals(ExpenseListingTypeEnum.ByExpenseDueDate))
            {
                gridColumn3.Width = "1";
                gridColumn2.Width = "1498";
                gridColumn4.Width = "3840";
            }

            tableGrid.Append(gridColumn1);
            tableGrid.Append(gridColumn2);
            tableGrid.Append(gridColumn3);
            tableGrid.Append(gridColumn4);
            tableGrid.Append(gridColumn5);
            tableGrid.Append(gridColumn6);
            tableGrid.Append(gridColumn7);

            table = GetTable(true, false, tableGrid);

            try
            {
                // Awaited inside the try, so a failing service call is logged and the caller gets
                // a table holding only its grid.
                var expensesReport = 
                    await _financialCentralService.GetExpensesToPrintAsync(filter).ConfigureAwait(false);

                List<Tuple<string, TableBuilderProperties>> headerValues = new List<Tuple<string, TableBuilderProperties>>();
                headerValues.AddTuple("Despesa", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Data", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                // The third header is blank unless the listing type is
                // PaidByMeAndReimbursedByFree. This matches the rows, which fill that column only
                // in that mode or on per-payment rows.
                headerValues.AddTuple(filter.ListingType.Equals(ExpenseListingTypeEnum.PaidByMeAndReimbursedByFree) ? 
                    "Data Pag." : string.Empty, 
                    GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Descrição", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Fornecedor", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Nº Doc.", GetDefaultHeaderProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                headerValues.AddTuple("Valor", GetDefaultHeaderProperties(JustificationValues.Right, FONTSIZE_TABLE_SMALL));

                var headerProperties = new TableRowProperties();
                var header = new TableHeader
                {
                    Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On)
                };
                headerProperties.AppendChild(header);

                table.Append(AppendRow(headerValues, headerProperties, false));

                decimal totalExpenses = 0;
                int columnCount = headerValues.Count;

                // Sorted by RubricName before ToLookup, so groups come out in rubric order.
                // OrderBy is stable, so rows within a rubric keep the order the report returned.
                var expensesGroupedByRubric = 
                    expensesReport.Expenses.OrderBy(x => x.RubricName)
                    .ToLookup(sel => sel.RubricName);

                foreach (IGrouping<string, ExpenseListEntryEntity> expenseGroupedByRubric in expensesGroupedByRubric)
                {
                    ApplySpacer(table, columnCount);

                    List<Tuple<string, TableBuilderProperties>> tableValues = 
                        new List<Tuple<string, TableBuilderProperties>>();

                    tableValues.AddTuple(expenseGroupedByRubric.Key, new TableBuilderProperties(
                        new List<OpenXmlElement>()
                        {
                            new Bold { Val = OnOffValue.FromBoolean(true) },
                            new FontSize { Val = (FONTSIZE_TABLE_SMALL.ToString()) }
                        },
                        new List<OpenXmlElement>()
                        {
                            new GridSpan { Val = columnCount }
                        },
                        GetDefaultTableParagraphProperties(JustificationValues.Left)
                    ));

                    table.Append(AppendRow(tableValues));

                    decimal subTotalExpenses = 0;

                    foreach (ExpenseListEntryEntity sortedExpense in expenseGroupedByRubric)
                    {
                        List<Tuple<string, TableBuilderProperties>> rowValues = 
                            new List<Tuple<string, TableBuilderProperties>>();

                        rowValues.AddTuple(sortedExpense.ExpenseNumber, 
                            GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));

                        rowValues.AddTuple(sortedExpense.ExpenseDate.ToString("dd/MM/yyyy"), 
                            GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));

                        // The payment date goes in the expense's own row only in
                        // PaidByMeAndReimbursedByFree mode and only when there is exactly one
                        // payment. If that payment has no date, the null check leaves the cell
                        // empty.
                        if (filter.ListingType.Equals(ExpenseListingTypeEnum.PaidByMeAndReimbursedByFree) && 
                            sortedExpense.Payments.Any() && sortedExpense.Payments.Count() == 1)
                        {
                            var paymentDate = sortedExpense.Payments.Select(x => x.PaymentDate?.ToString("dd/MM/yyyy"))
                                .FirstOrDefault();

                            rowValues.AddTuple(
                                paymentDate == null ? string.Empty : paymentDate,
                                GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                        }
                        else
                        {
                            rowValues.AddTuple(string.Empty, 
                                GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALL));
                        }

                        rowValues.AddTuple(sortedExpense.Description ?? string.Empty, 
                            GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));

                        rowValues.AddTuple(sortedExpense.SupplierName.Wrap(25), 
                            GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));

                        rowValues.AddTuple(sortedExpense.DocumentNumber ?? string.Empty, 
                            GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALL));

                        // A null Value shows as an empty cell and counts as 0 in the subtotal.
                        rowValues.AddTuple(sortedExpense.Value?.ToString("C2") ?? string.Empty, 
                            GetCurrencyFieldProperties(null, FONTSIZE_TABLE_SMALL));

                        subTotalExpenses += sortedExpense.Value ?? 0;

                        table.Append(AppendRow(rowValues));

                        // When there are two or more payments, each gets its own smaller-font row
                        // under the expense, in every listing mode, showing only its date and its
                        // value with a leading minus sign. These rows leave subTotalExpenses
                        // unchanged, so the subtotal still sums the expense values alone.
                        if (sortedExpense.Payments.Any() && sortedExpense.Payments.Count() > 1)
                        {
                            foreach (PaymentEntity payment in sortedExpense.Payments)
                            {
                                List<Tuple<string, TableBuilderProperties>> paymentValues = 
                                    new List<Tuple<string, TableBuilderProperties>>();

                                paymentValues.AddTuple(string.Empty, GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALLER));
                                paymentValues.AddTuple(string.Empty, GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALLER));

                                paymentValues.AddTuple(payment.PaymentDate?.ToString("dd/MM/yyyy") ?? string.Empty, 
                                    GetDefaultRowProperties(JustificationValues.Center, FONTSIZE_TABLE_SMALLER));

                                paymentValues.AddTuple(string.Empty, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALLER));
                                paymentValues.AddTuple(string.Empty, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALLER));
                                paymentValues.AddTuple(string.Empty, GetDefaultRowProperties(JustificationValues.Left, FONTSIZE_TABLE_SMALLER));

                                // A null payment Value leaves the amount cell empty rather than
                                // showing a bare minus sign.
                                paymentValues.AddTuple(payment.Value != null
                                    ? "-" + payment.Value?.ToString("C2") : string.Empty,
                                    GetCurrencyFieldProperties(null, FONTSIZE_TABLE_SMALLER));

                                table.Append(AppendRow(paymentValues));
                            }
                        }
                    }
                    List<Tuple<string, TableBuilderProperties>> footerValues = 
                        new List<Tuple<string, TableBuilderProperties>>();

                    // Written for every group, even one whose values were all null, in which case
                    // it shows zero.
                    footerValues.AddTuple("Subtotal", GetDefaultFooterProperties(JustificationValues.Left, (columnCount / 2), FONTSIZE_TABLE_SMALL));
                    footerValues.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, null, FONTSIZE_TABLE_SMALL));
                    footerValues.AddTuple(subTotalExpenses.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, (columnCount / 2), FONTSIZE_TABLE_SMALL));

                    table.Append(AppendRow(footerValues));

                    totalExpenses += subTotalExpenses;
                }

                List<Tuple<string, TableBuilderProperties>> totalValues = new List<Tuple<string, TableBuilderProperties>>();
                totalValues.AddTuple("Total", GetDefaultFooterProperties(JustificationValues.Left, (columnCount / 2), FONTSIZE_TABLE_SMALL));
                totalValues.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, null, FONTSIZE_TABLE_SMALL));
                totalValues.AddTuple(totalExpenses.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, (columnCount / 2), FONTSIZE_TABLE_SMALL));

                table.Append(AppendRow(totalValues));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return table;
        }

        /// <summary>
        /// String-backed set of the names GetTabela accepts. The private constructor means only the
        /// static instances below exist, so adding a table takes a new instance here and a new
        /// branch in GetTabela.
        /// </summary>
        public sealed class SupportedTables
        {
            private string InternalValue { get; set; }

            private SupportedTables(string internalValue)
            {
                InternalValue = internalValue;
            }

            /// <summary>
            /// An overload taking a string, not an override of object.Equals. It compares the
            /// stored name with val ordinally and case-sensitively, and returns false for a null
            /// val.
            /// </summary>
            public bool Equals(string val)
            {
                return InternalValue.Equals(val);
            }

            /// <summary>
            /// Each instance's string is the exact text a caller must pass as tableName, for
            /// example "DespesasDetalhadas".
            /// </summary>
            public static readonly SupportedTables Avisos = new SupportedTables("Avisos");
            public static readonly SupportedTables Creditos = new SupportedTables("Creditos");
            public static readonly SupportedTables Presencas = new SupportedTables("Presencas");
            public static readonly SupportedTables PresencasDetalhadas = new SupportedTables("PresencasDetalhadas");
            public static readonly SupportedTables Correspondencias = new SupportedTables("Correspondencias");
            public static readonly SupportedTables DespesasDetalhadas = new SupportedTables("DespesasDetalhadas");
            public static readonly SupportedTables DespesasCondominio = new SupportedTables("DespesasCondominio");
            public static readonly SupportedTables DividasDetalhadas = new SupportedTables("DividasDetalhadas");
            public static readonly SupportedTables DividasCondominio = new SupportedTables("DividasCondominio");
            public static readonly SupportedTables DividasPagador = new SupportedTables("DividasPagador");
            public static readonly SupportedTables DividasFracao = new SupportedTables("DividasFracao");
            public static readonly SupportedTables Expenses = new SupportedTables("Expenses");
            public static readonly SupportedTables VerbasPagador = new SupportedTables("VerbasPagador");
            public static readonly SupportedTables ProcessamentosPagador = new SupportedTables("ProcessamentosPagador");
        }
    }
}

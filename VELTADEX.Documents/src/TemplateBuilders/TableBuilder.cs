/*
 * Builds Open XML Wordprocessing tables for document templates, choosing the layout and data by a
 * table name. GetTabela matches the name against the fixed SupportedTables values and hands the
 * filter either to one private builder here or to the injected TableBuilderDividas for three of
 * the debt tables; a null filter or an unknown name yields an empty Table. Each private builder
 * sets up a column grid, gets a styled table from GetTable, loads data through the injected
 * controllers or static services, and appends a header row flagged to repeat. It then adds one row
 * per item, plus subtotal and total rows for expenses. Exceptions inside the private builders are
 * logged and swallowed, so callers receive whatever rows were appended before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Documentos;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Search.SearchParameters;
using VELTADEX.Services;
using VELTADEX.UTL;
using Serilog;
using TableProperties = DocumentFormat.OpenXml.Wordprocessing.TableProperties;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;

namespace VELTADEX.Documents.TemplateBuilders
{
    /// <summary>
    /// Avisos, documents and debt tables come through constructor dependencies, while credits,
    /// fractions and expenses are read through static calls on CreditoService, FracaoController and
    /// DespesaService.
    /// </summary>
    public class TableBuilder : TableBuilderBase
    {
        /// <summary>
        /// Read only by GetTabelaDocumentosCobranca, to list the documents matched by the filter.
        /// </summary>
        private readonly DocumentoController _documentoController;
        /// <summary>
        /// Read only by GetTabelaAvisos.
        /// </summary>
        private readonly AvisoController _avisoController ;

        /// <summary>
        /// Serves the DividasDetalhadas, DividasPagador and DividasFracao names; DividasCondominio
        /// does not go through it.
        /// </summary>
        protected readonly TableBuilderDividas _builderDividas;

        /// <summary>
        /// Closed set of table names: the constructor is private, so the static fields below are
        /// the only instances, and an incoming name is tested against them with Equals(string).
        /// </summary>
        public sealed class SupportedTables
        {
            /// <summary>
            /// Set once by the private constructor; the private setter keeps code outside this
            /// class from changing a shared instance's name.
            /// </summary>
            private string InternalValue { get; set; }

            private SupportedTables(string internalValue)
            {
                InternalValue = internalValue;
            }

            /// <summary>
            /// An overload, not an override of object.Equals. It compares with string.Equals, which
            /// is ordinal and case-sensitive, so "Avisos" matches Avisos but "avisos" or "Avisos "
            /// does not, and a null argument returns false.
            /// </summary>
            public bool Equals(string val)
            {
                return InternalValue.Equals(val);
            }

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
        }

        /// <summary>
        /// One static Serilog logger tagged with the TableBuilder type, shared by all instances
        /// and, being protected, by derived classes.
        /// </summary>
        protected static readonly ILogger log = Log.ForContext(typeof(TableBuilder));

        /// <summary>
        /// No argument is checked here. A null controller only shows up when a table that needs it
        /// is built; for the avisos and documents tables that failure is logged inside their catch.
        /// </summary>
        public TableBuilder(TableBuilderDividas tableBuilderDividas, DocumentoController documentoController, AvisoController avisoController)
        {
            _builderDividas = tableBuilderDividas;
            _documentoController = documentoController;
            _avisoController = avisoController;
        }

        /// <summary>
        /// Tests the name against each SupportedTables value in turn and returns the first match;
        /// the names are distinct, so the order of the tests does not change the result. Only
        /// DividasDetalhadas is awaited, so for every other name the returned task has already
        /// finished. Exceptions from the _builderDividas calls are not caught here and reach the
        /// caller, unlike those of the private builders.
        /// </summary>
        public async Task<Table> GetTabela(SearchFilter filter, string tableName)
        {
            if (filter != null && SupportedTables.Avisos.Equals(tableName))
            {
                return GetTabelaAvisos(filter);
            }
          
            if (filter != null && SupportedTables.Creditos.Equals(tableName))
            {
                return GetTabelaCreditos(filter);
            }

            if (filter != null && SupportedTables.Correspondencias.Equals(tableName))
            {
                return GetTabelaDocumentosCobranca(filter);
            }

            if (filter != null && SupportedTables.DespesasCondominio.Equals(tableName))
            {
                return GetTabelaSumDespesasPorRubricaCondominio(filter);
            }

            if (filter != null && SupportedTables.DespesasDetalhadas.Equals(tableName))
            {
                return GetTabelaDespesasPorRubricaCondominio(filter);
            }

            // Every remaining name shares this one null check; a null filter skips the whole block
            // and falls through to the empty table.
            if (filter != null)
            {
                if (SupportedTables.DividasDetalhadas.Equals(tableName))
                {
                    return await _builderDividas.GetTabelaDividasDetalhadas(filter);
                }

                if (SupportedTables.DividasPagador.Equals(tableName))
                {
                    return _builderDividas.GetTabelaDividasPagador(filter);
                }

                if (SupportedTables.DividasFracao.Equals(tableName))
                {
                    return _builderDividas.GetTabelaDividasFracao(filter);
                }

                // DividasCondominio is answered with the per-supplier expense sums built in this
                // class, not by _builderDividas.
                if (SupportedTables.DividasCondominio.Equals(tableName))
                {
                    return GetTabelaSumDespesasPorFornecedorCondominio(filter);
                }

                if (SupportedTables.Presencas.Equals(tableName))
                {
                    return GetTabelaPresencas(filter);
                }

                if (SupportedTables.PresencasDetalhadas.Equals(tableName))
                {
                    return GetTabelaPresencasDetalhadas(filter);
                }

            }

            // Reached for a null filter or an unmatched name. Callers get a bare Table with no
            // properties, grid or rows instead of null.
            return new Table();
        }

        /// <summary>
        /// Six-column table of avisos with no fixed column widths. The header row is added even
        /// when GetAvisos returns nothing, so an empty result still prints headers. If GetAvisos
        /// throws, the table is returned without rows.
        /// </summary>
        private Table GetTabelaAvisos(SearchFilter filter)
        {
            var tableGrid = new TableGrid();
            var colAviso = new GridColumn();
            var colDataEmissao = new GridColumn();
            var colDataVencimento = new GridColumn();
            var colFracao = new GridColumn();
            var colDescricao = new GridColumn();
            var colValor = new GridColumn();
            tableGrid.Append(colAviso);
            tableGrid.Append(colDataEmissao);
            tableGrid.Append(colDataVencimento);
            tableGrid.Append(colFracao);
            tableGrid.Append(colDescricao);
            tableGrid.Append(colValor);
            var table = GetTable(true, true, tableGrid);

            // GetTabela has already rejected a null filter before calling here.
            if (filter != null)
            {
                try
                {
                    var avisos = _avisoController.GetAvisos(filter);

                    var headers = new List<Tuple<string, TableBuilderProperties>>();
                    // The six labels must stay in the same order as the grid columns above and the
                    // six cells added per aviso below; adding a column means changing all three
                    // places.
                    headers.AddTuple("Aviso", GetDefaultHeaderProperties());
                    headers.AddTuple("Data Emissão", GetDefaultHeaderProperties());
                    headers.AddTuple("Data Venc.", GetDefaultHeaderProperties());
                    headers.AddTuple("Fração", GetDefaultHeaderProperties());
                    headers.AddTuple("Descrição", GetDefaultHeaderProperties());
                    headers.AddTuple("Débito", GetDefaultHeaderProperties());

                    // TableHeader set to On marks this row as a header row, which Word repeats at
                    // the top of each page the table spans.
                    var tableHeaderRow = new TableRowProperties();
                    var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
                    tableHeaderRow.AppendChild(tableHeader);
                    table.Append(AppendRow(headers, tableHeaderRow));

                    foreach (var aviso in avisos)
                    {
                        var avisoRow = new List<Tuple<string, TableBuilderProperties>>();
                        // Dates use ToShortDateString and amounts use the "C2" format, both
                        // following the current thread culture, so 1234.5 prints as "1.234,50 €"
                        // under pt-PT and as "$1,234.50" under en-US.
                        avisoRow.AddTuple(aviso.NumAviso.ToString(), GetDefaultRowProperties());
                        avisoRow.AddTuple(aviso.DtEmissao.ToShortDateString(), GetDateFieldProperties());
                        avisoRow.AddTuple(aviso.DtVencimento.ToShortDateString(), GetDateFieldProperties());
                        // Joins code and name with " - ", so code 5 and name X give "5 - X"; a
                        // null part becomes an empty string in the concatenation.
                        avisoRow.AddTuple(aviso.CodFracao + " - " + aviso.Fracao, GetDefaultRowProperties());
                        avisoRow.AddTuple(aviso.Descricao, GetDefaultRowProperties());
                        avisoRow.AddTuple(aviso.Debito.ToString("C2"), GetCurrencyFieldProperties());
                        table.Append(AppendRow(avisoRow));
                    }
                }
                catch (Exception e)
                {
                    // Logs and swallows the error so document generation continues; rows appended
                    // before the failure stay in the returned table.
                    log.Error(e);
                }
            }

            return table;
        }

        /// <summary>
        /// Five-column table of credits from CreditoService. Unlike avisos, the header and rows are
        /// written only when there is at least one credit and their Valor values add up to more
        /// than zero; otherwise the table is returned without rows.
        /// </summary>
        private Table GetTabelaCreditos(SearchFilter filter)
        {
            var tableGrid = new TableGrid();
            var colCredito = new GridColumn();
            var colData = new GridColumn();
            var colFracao = new GridColumn();
            var colDescricao = new GridColumn();
            var colValor = new GridColumn();
            tableGrid.Append(colCredito);
            tableGrid.Append(colData);
            tableGrid.Append(colFracao);
            tableGrid.Append(colDescricao);
            tableGrid.Append(colValor);
            var table = GetTable(true, true, tableGrid);

            if (filter != null)
            {
                try
                {
                    var creditos = CreditoService.GetCreditos(filter);
                    if (creditos.Count > 0)
                    {
                        // The gate is on the total, not on each credit. Values 10 and -10 sum to 0
                        // and suppress the whole table, while 10 and -4 sum to 6 and print both
                        // rows, including the negative one.
                        var sumCreditosAY = creditos.Sum(sel => sel.Valor);
                        if (sumCreditosAY > 0)
                        {
                            var headers = new List<Tuple<string, TableBuilderProperties>>();
                            headers.AddTuple("Crédito", GetDefaultHeaderProperties());
                            headers.AddTuple("Data", GetDefaultHeaderProperties());
                            headers.AddTuple("Fração", GetDefaultHeaderProperties());
                            headers.AddTuple("Descrição", GetDefaultHeaderProperties());
                            headers.AddTuple("Valor", GetDefaultHeaderProperties());

                            var tableHeaderRow = new TableRowProperties();
                            var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
                            tableHeaderRow.AppendChild(tableHeader);
                            table.Append(AppendRow(headers, tableHeaderRow));

                            foreach (var credito in creditos)
                            {
                                var creditoRow = new List<Tuple<string, TableBuilderProperties>>();
                                creditoRow.AddTuple(credito.NumCredito.ToString(), GetDefaultRowProperties());
                                creditoRow.AddTuple(credito.Data.ToShortDateString(), GetDateFieldProperties());
                                creditoRow.AddTuple(credito.CodFracao + " - " + credito.NomeFracao, GetDefaultRowProperties());
                                creditoRow.AddTuple(credito.Descricao, GetDefaultRowProperties());
                                creditoRow.AddTuple(credito.Valor.ToString("C2"), GetCurrencyFieldProperties());
                                table.Append(AppendRow(creditoRow));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    log.Error(e);
                }
            }

            return table;
        }

        private Table GetTabelaPresencas(SearchFilter filter)
        {
            var tableGrid = new TableGrid();
            // Widths are in twentieths of a point and add up to 8720, about 6.06 inches; the five
            // columns line up with the five header labels and the five row cells below.
            var colOrdem = new GridColumn() { Width = "534" };
            var colFracao = new GridColumn() { Width = "992" };
            var colVotos = new GridColumn() { Width = "850" };
            var colGrupo = new GridColumn() { Width = "2127" };
            var colProprietario = new GridColumn() { Width = "4217" };
            tableGrid.Append(colOrdem);
            tableGrid.Append(colFracao);
            tableGrid.Append(colVotos);
            tableGrid.Append(colGrupo);
            tableGrid.Append(colProprietario);
            var tableRowProperties = new TableRowProperties();
            // Row height template of 519 twentieths of a point, about 26 points. It is cloned for
            // every row because an Open XML element can belong to only one parent, and appending
            // this same instance twice would throw.
            tableRowProperties.AppendChild(new TableRowHeight() { Val = (UInt32Value)519U });

            var table = GetTable(true, true, tableGrid);

            // There is no null check on filter here; GetTabela guarantees one, and a null would
            // only raise an exception inside this try.
            try
            {
                var condominio = new CondominioKey { ID = filter.CommonholdId };
                var fracoes = FracaoController.GetFracoesByCondominio(condominio);

                List<Tuple<string, TableBuilderProperties>> headers;
                // The list is re-sorted only when the Order filter is Proprietario or Fracao; any
                // other result, including null, keeps the order GetFracoesByCondominio returned.
                var order = filter.GetFilter<OrdemRetorno?>("Order");

                // OrderBy is stable, so fractions with the same owner name keep their previous
                // relative order. A fraction without a Proprietario throws here, before the header
                // is appended, which leaves the table without rows.
                if (order == OrdemRetorno.Proprietario)
                    fracoes = fracoes.OrderBy(sel => sel.Proprietario.Nome).ToList();
                else if (order == OrdemRetorno.Fracao)
                    fracoes = fracoes.OrderBy(sel => sel.ID).ToList();

                // The labels do not line up one to one with the field names: "Andar" sits over
                // fracao.Nome, "Nome" over the owner's name, and "Condómino" over a cell left
                // blank in each row.
                headers = new List<Tuple<string, TableBuilderProperties>>();
                headers.AddTuple("Fr", GetDefaultHeaderProperties());
                headers.AddTuple("Andar", GetDefaultHeaderProperties());
                headers.AddTuple("Votos", GetDefaultHeaderProperties());
                headers.AddTuple("Nome", GetDefaultHeaderProperties());
                headers.AddTuple("Condómino", GetDefaultHeaderProperties());
                // The header gets its own clone so that adding TableHeader does not mark the data
                // rows, which clone the untouched template.
                var headerRows = tableRowProperties.Clone() as TableRowProperties;
                var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
                headerRows.AppendChild(tableHeader);
                table.Append(AppendRow(headers, headerRows));

                foreach (var fracao in fracoes)
                {
                    var fracaoRow = new List<Tuple<string, TableBuilderProperties>>();
                    fracaoRow.AddTuple(fracao.ID, GetDefaultRowProperties());
                    fracaoRow.AddTuple(fracao.Nome, GetDefaultRowProperties());
                    fracaoRow.AddTuple(fracao.Votos.ToString(), GetDefaultRowProperties());
                    fracaoRow.AddTuple(fracao.Proprietario.Nome, GetDefaultRowProperties());
                    fracaoRow.AddTuple("", GetDefaultRowProperties());
                    table.Append(AppendRow(fracaoRow, tableRowProperties.Clone() as TableRowProperties));
                }

            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return table;
        }

        /// <summary>
        /// Builds an attendance list with one row per participant returned for the condominium. A
        /// blank sixth column separates the representatives from the last column, whose cell
        /// carries its own bottom line. Sorting follows the same Order filter rule as
        /// GetTabelaPresencas.
        /// </summary>
        private Table GetTabelaPresencasDetalhadas(SearchFilter filter)
        {
            var tableGrid = new TableGrid();
            // Widths in twentieths of a point add up to 8891. With the fixed layout below, Word
            // keeps these widths instead of resizing columns to fit their content.
            var colOrdem = new GridColumn() { Width = "607" };
            var colFracao = new GridColumn() { Width = "1051" };
            var colVotos = new GridColumn() { Width = "863" };
            var colVt = new GridColumn() { Width = "496" };
            var colGrupo = new GridColumn() { Width = "3050" };
            var colSeparador = new GridColumn() { Width = "420" };
            var colProprietario = new GridColumn() { Width = "2404" };
            tableGrid.Append(colOrdem);
            tableGrid.Append(colFracao);
            tableGrid.Append(colVotos);
            tableGrid.Append(colVt);
            tableGrid.Append(colGrupo);
            tableGrid.Append(colSeparador);
            tableGrid.Append(colProprietario);
            // A width of 5000 in Pct units (fiftieths of a percent) means 100% of the available
            // width. Only the bottom edge and the lines between rows are drawn; the top, left,
            // right and inner vertical borders are None.
            var tableProperties = new TableProperties(
            new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct },
            new TableJustification { Val = TableRowAlignmentValues.Center },
            new TableLayout { Type = TableLayoutValues.Fixed },
            new TableBorders(
                new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.None) },
                new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.None) },
                new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Single) },
                new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.None) },
                new InsideHorizontalBorder { Val = new EnumValue<BorderValues>(BorderValues.Single) },
                new InsideVerticalBorder { Val = new EnumValue<BorderValues>(BorderValues.None) }));
            var tableRowProperties = new TableRowProperties();
            tableRowProperties.AppendChild(new TableRowHeight() { Val = (UInt32Value)519U });

            var table = GetTable(tableProperties, tableGrid);

            try
            {
                var condominio = new CondominioKey { ID = filter.CommonholdId };
                var participantes = FracaoController.GetListaParticipantesAssembleiaByCondominio(condominio);

                List<Tuple<string, TableBuilderProperties>> headers;
                var order = filter.GetFilter<OrdemRetorno?>("Order");

                // Same ordering rule as GetTabelaPresencas, applied through each participant's
                // Fracao. A participant with no Fracao or owner makes the sort throw and leaves
                // the table without rows.
                if (order == OrdemRetorno.Proprietario)
                    participantes = participantes.OrderBy(sel => sel.Fracao.Proprietario.Nome).ToList();
                else if (order == OrdemRetorno.Fracao)
                    participantes = participantes.OrderBy(sel => sel.Fracao.ID).ToList();

                headers = new List<Tuple<string, TableBuilderProperties>>();
                // Seven labels for seven columns; the first and sixth are blank, and "Vt" is the
                // votes column next to "Permil.".
                headers.AddTuple("", GetDefaultHeaderProperties());
                headers.AddTuple("Fração", GetDefaultHeaderProperties());
                headers.AddTuple("Permil.", GetDefaultHeaderProperties());
                headers.AddTuple("Vt", GetDefaultHeaderProperties());
                headers.AddTuple("Condómino", GetDefaultHeaderProperties());
                headers.AddTuple("", GetDefaultHeaderProperties());
                headers.AddTuple("Assinatura", GetDefaultHeaderProperties());
                var headerRows = tableRowProperties.Clone() as TableRowProperties;
                var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
                headerRows.AppendChild(tableHeader);
                table.Append(AppendRow(headers, headerRows));

                foreach (var presenca in participantes)
                {
                    var presencaRow = new List<Tuple<string, TableBuilderProperties>>();

                    presencaRow.AddTuple(presenca.Fracao.ID,
                        GetDefaultRowProperties(JustificationValues.Left, 16));

                    presencaRow.AddTuple(presenca.Fracao.Nome,
                        GetDefaultRowProperties(JustificationValues.Left, 16));

                    // "N4" keeps four decimals with culture grouping, so a permilagem of 12.5
                    // prints as "12.5000" under en-US.
                    presencaRow.AddTuple(presenca.Fracao.Permilagem.ToString("N4"),
                        GetDefaultRowProperties(JustificationValues.Right, 16));

                    presencaRow.AddTuple(presenca.Fracao.Votos.ToString(),
                        GetDefaultRowProperties(JustificationValues.Right, 16));

                    // Holds the multi-line text from GetRepresentantes, vertically centred so that
                    // it lines up with the middle of the shorter neighbouring cells.
                    presencaRow.AddTuple(GetRepresentantes(presenca),
                    GetDefaultRowProperties(JustificationValues.Left, 16)
                        .Add(TableBuilderProperties.PropertyTypes.TableCellProperties, new TableCellVerticalAlignment()
                        { Val = TableVerticalAlignmentValues.Center }));

                    // Blank separator cell whose top and bottom borders are set to None. This
                    // overrides the table's inside horizontal lines so that no line crosses this
                    // column; Size has no visible effect while Val is None.
                    presencaRow.AddTuple("",
                       GetDefaultRowProperties(JustificationValues.Left, 16)
                           .Add(TableBuilderProperties.PropertyTypes.TableCellProperties, new TableCellBorders(
                               new TopBorder
                               {
                                   Val = new EnumValue<BorderValues>(BorderValues.None),
                                   Size = 12,
                                   Space = 0
                               },
                               new BottomBorder
                               {
                                   Val = new EnumValue<BorderValues>(BorderValues.None),
                                   Size = 12,
                                   Space = 0
                               }))
                       );

                    // The cell under "Assinatura" gets its own single bottom border of Size 18,
                    // counted in eighths of a point, so 18 / 8 = 2.25 points.
                    presencaRow.AddTuple("",
                        GetDefaultRowProperties(JustificationValues.Center, 16)
                            .Add(TableBuilderProperties.PropertyTypes.TableCellProperties, new TableCellBorders(
                                new BottomBorder
                                {
                                    Val = new EnumValue<BorderValues>(BorderValues.Single),
                                    Size = 18,
                                    Space = 0
                                }))
                        );

                    table.Append(AppendRow(presencaRow, tableRowProperties.Clone() as TableRowProperties, rowSpacer: true));
                }

            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return table;
        }

        /// <summary>
        /// Builds the representatives text: the owner's name wrapped in "**" on the first line, the
        /// spouse's name on the next line when it is not blank, then "---" directly followed by the
        /// proxy's name when there is one. AppendLine adds Environment.NewLine after each part, so
        /// owner A with proxy P and no spouse gives "**A**", a line break, "---P" and a final line
        /// break. A null Fracao or Proprietario throws, which ends the row loop in the caller.
        /// </summary>
        private string GetRepresentantes(ParticipanteAssembleia presenca)
        {
            var strRep = new StringBuilder();
            strRep.AppendLine("**" + presenca.Fracao.Proprietario.Nome + "**");

            if (!string.IsNullOrWhiteSpace(presenca.Conjuge))
            {
                strRep.AppendLine(presenca.Conjuge);
            }

            if (presenca.Procurador != null)
            {
                strRep.Append("---");
                strRep.AppendLine(presenca.Procurador.Nome);
            }

            return strRep.ToString();
        }

        /// <summary>
        /// Three-column list of the documents GetDocumentos returns for the filter. Each row shows
        /// a type taken from the bracketed part of SubTipo, the issue date and the registration
        /// text, with fixed placeholders when the type or registration is missing.
        /// </summary>
        private Table GetTabelaDocumentosCobranca(SearchFilter search)
        {
            var tableGrid = new TableGrid();
            var colTipo = new GridColumn();
            var colData = new GridColumn();
            var colRegisto = new GridColumn();
            tableGrid.Append(colTipo);
            tableGrid.Append(colData);
            tableGrid.Append(colRegisto);

            Table table = GetTable(true, true, tableGrid);

            try
            {
                var lstDocuments = _documentoController.GetDocumentos(search);

                //HEADER
                var headers = new List<Tuple<string, TableBuilderProperties>>();
                headers.AddTuple("Tipo", GetDefaultHeaderProperties());
                headers.AddTuple("Data", GetDefaultHeaderProperties());
                headers.AddTuple("Registo", GetDefaultHeaderProperties());

                var tableHeaderRow = new TableRowProperties();
                var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
                tableHeaderRow.AppendChild(tableHeader);
                table.Append(AppendRow(headers, tableHeaderRow));

                //DATAROW
                foreach (DocumentoView documento in lstDocuments)
                {
                    var row = new List<Tuple<string, TableBuilderProperties>>();
                    // When SubTipo has no '[', IndexOf returns -1 and this value is 0, but it is
                    // then unused because the next line picks the placeholder.
                    int tipoStartPosition = documento.SubTipo.IndexOf('[') + 1;
                    // Takes the text between the first '[' and the first ']'. For "Carta [AV1] x",
                    // '[' is at 6, so the start is 7, and ']' is at 10, so Substring(7, 3) gives
                    // "AV1". If ']' is missing or comes before '[', the length is negative,
                    // Substring throws, and the catch below ends the table at the previous
                    // document.
                    string tipo = documento.SubTipo.Contains('[') ? documento.SubTipo.Substring(tipoStartPosition, documento.SubTipo.IndexOf(']') - tipoStartPosition) : "SEM TIPO DEFINIDO";
                    // A null, empty or whitespace-only Registo prints as "SEM REGISTO".
                    string registo = !string.IsNullOrWhiteSpace(documento.Registo) ? documento.Registo : "SEM REGISTO";                    

                    row.AddTuple(tipo, GetDefaultRowProperties());
                    row.AddTuple(documento.DataEmissao.ToShortDateString(), GetDateFieldProperties());
                    row.AddTuple(registo, GetDefaultRowProperties());
                    table.Append(AppendRow(row));
                }

            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return table;
        }

        /// <summary>
        /// Two-column table of expense totals per supplier for the condominium, bounded only by
        /// filter.MaxDate, with null passed as the other date argument. GetTable gets no grid
        /// because GetTabelaDespesas appends its own.
        /// </summary>
        private Table GetTabelaSumDespesasPorFornecedorCondominio(SearchFilter filter)
        {
            var table = GetTable(true, false, null);

            try
            {
                var condominio = new CondominioKey { ID = filter.CommonholdId };
                var despesas = DespesaService.GetSumDespesasPorFornecedorByCondominio(condominio, null, filter.MaxDate);
                GetTabelaDespesas(table, "Fornecedor", despesas);
            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return table;
        }

        /// <summary>
        /// Same two-column layout as the supplier totals, but grouped by rubrica and bounded by
        /// both MinDate and MaxDate.
        /// </summary>
        private Table GetTabelaSumDespesasPorRubricaCondominio(SearchFilter search)
        {
            var table = GetTable(true, false, null);

            try
            {
                var condominio = new CondominioKey { ID = search.CommonholdId };
                var despesas = DespesaService.GetGroupedDespesasByCondominio(condominio, search.MinDate, search.MaxDate);
                GetTabelaDespesas(table, "Rubrica", despesas);
            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return table;
        }

        /// <summary>
        /// Detailed expenses grouped by rubrica. Each group gets a spacer, a full-width title row,
        /// one row per expense and a subtotal row, and a grand total for all groups follows at the
        /// end. Subtotals and the total are accumulated in decimal.
        /// </summary>
        private Table GetTabelaDespesasPorRubricaCondominio(SearchFilter search)
        {
            //TABLE
            var tableGrid = new TableGrid();
            // Seven widths in twentieths of a point add up to 10682, about 7.42 inches, matching
            // the seven header labels and the seven row cells.
            var colIndex = new GridColumn() { Width = "787" };
            var colData = new GridColumn() { Width = "999" };
            var colDataPag = new GridColumn() { Width = "999" };
            var colDescricao = new GridColumn() { Width = "3419" };
            var colFornecedor = new GridColumn() { Width = "1984" };
            var colDocRef = new GridColumn() { Width = "1552" };
            var colValor = new GridColumn() { Width = "942" };
            tableGrid.Append(colIndex);
            tableGrid.Append(colData);
            tableGrid.Append(colDataPag);
            tableGrid.Append(colDescricao);
            tableGrid.Append(colFornecedor);
            tableGrid.Append(colDocRef);
            tableGrid.Append(colValor);

            Table table = GetTable(true, false, tableGrid);

            try
            {
                var condominio = new CondominioKey { ID = search.CommonholdId };

                // Sorts by rubrica, then by payment date with null dates first, then by expense
                // number. The ordering is deferred and only runs at ToLookup below, still inside
                // this try.
                var despesas = DespesaService.GetDespesasByCondominio(condominio, search.MinDate, search.MaxDate)
                             .OrderBy(sel => sel.Rubrica)
                             .ThenBy(sel => sel.DataPagamento)
                             .ThenBy(sel => sel.NDespesa);

                //HEADER
                var headers = new List<Tuple<string, TableBuilderProperties>>();
                headers.AddTuple("Despesa", GetDefaultHeaderProperties(size: 16));
                headers.AddTuple("Data", GetDefaultHeaderProperties(size: 16));
                headers.AddTuple("Data Pag.", GetDefaultHeaderProperties(size: 16));
                headers.AddTuple("Descrição", GetDefaultHeaderProperties(size: 16));
                headers.AddTuple("Fornecedor", GetDefaultHeaderProperties(size: 16));
                headers.AddTuple("Nº Doc.", GetDefaultHeaderProperties(size: 16));
                // Only the amount header is right-aligned, so it sits over the currency cells.
                headers.AddTuple("Valor", GetDefaultHeaderProperties(justification: JustificationValues.Right, size: 16));

                var tableHeaderRow = new TableRowProperties();
                var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
                tableHeaderRow.AppendChild(tableHeader);
                table.Append(AppendRow(headers, tableHeaderRow));

                //BODY
                var sumHeaderLenght = headers.Count;

                decimal sumTotal = default(decimal);

                // ToLookup keeps keys in order of first appearance and items in source order.
                // Groups therefore follow the rubrica sort, and rows within a group keep the
                // payment-date and number order.
                foreach (var grp in despesas.ToLookup(sel => sel.Rubrica))
                {
                    // Runs before every group, the first one included, so a spacer also separates
                    // the header row from the first title.
                    ApplySpacer(table, sumHeaderLenght);

                    var rubricajoin = new List<Tuple<string, TableBuilderProperties>>();
                    // Title row with a single cell: bold, FontSize 16 (counted in half-points, so
                    // 8 points) and a GridSpan equal to the column count, so the rubrica name
                    // spans all seven columns.
                    rubricajoin.AddTuple(grp.Key, 
                        new TableBuilderProperties(
                            new List<OpenXmlElement>
                            {
                                new Bold
                                {
                                    Val = OnOffValue.FromBoolean(true)
                                },
                                new FontSize
                                {
                                    Val = ((short)16).ToString()
                                }
                            }, 
                            new List<OpenXmlElement>()
                            {
                                new GridSpan
                                {
                                    Val = sumHeaderLenght
                                }
                            },
                            GetDefaultTableParagraphProperties(JustificationValues.Left)
                        )
                    );

                    table.Append(AppendRow(rubricajoin));

                    var sumRubrica = default(decimal);
                    foreach (var despesa in grp)
                    {
                        var row = new List<Tuple<string, TableBuilderProperties>>();
                        row.AddTuple(despesa.NDespesa.ToString(), GetDefaultRowProperties(size: 16));
                        // Custom pattern with a fixed day-month-year order and a four-digit year.
                        // In a .NET format string "/" is replaced by the culture's date separator,
                        // so it prints "/" only where the culture uses it.
                        row.AddTuple(despesa.Data.ToString("dd/MM/yyyy"), GetDefaultRowProperties(size: 16));
                        // Unpaid expenses leave the payment date cell empty.
                        row.AddTuple(despesa.DataPagamento.HasValue ? despesa.DataPagamento.Value.ToString("dd/MM/yyyy") : string.Empty, GetDefaultRowProperties(size: 16));
                        row.AddTuple(despesa.Nome, GetDefaultRowProperties(JustificationValues.Left, size: 16));
                        row.AddTuple(despesa.Fornecedor.Wrap(25), GetDefaultRowProperties(JustificationValues.Left, size: 16));
                        // A null reference becomes an empty cell rather than a null string.
                        row.AddTuple(despesa.Referencia ?? string.Empty, GetDefaultRowProperties(JustificationValues.Left, size: 16));
                        row.AddTuple(despesa.Valor.ToString("C2"), GetCurrencyFieldProperties(size: 16));
                        sumRubrica += despesa.Valor;
                        table.Append(AppendRow(row));

                    }

                    // Three cells. The label and the amount are each passed sumHeaderLenght / 2,
                    // which is 7 / 2 = 3 by integer division, and a middle cell sits between them,
                    // so 3 + 1 + 3 = 7 matches the seven columns.
                    var subtotal = new List<Tuple<string, TableBuilderProperties>>
                    {
                        new Tuple<string, TableBuilderProperties>("Subtotal", GetDefaultFooterProperties(JustificationValues.Left, sumHeaderLenght / 2, size: 16)),
                        new Tuple<string, TableBuilderProperties>(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, size: 16)),
                        new Tuple<string, TableBuilderProperties>(sumRubrica.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, sumHeaderLenght / 2, size: 16))
                    };

                    table.Append(AppendRow(subtotal));

                    // The grand total adds up the subtotals. With no expenses there are no groups
                    // or spacers, and the total row shows zero in currency format.
                    sumTotal += sumRubrica;
                }

                // Same three-cell shape as each subtotal, placed once after all groups.
                var total = new List<Tuple<string, TableBuilderProperties>>
                    {
                        new Tuple<string, TableBuilderProperties>("Total", GetDefaultFooterProperties(JustificationValues.Left, sumHeaderLenght / 2, size: 16)),
                        new Tuple<string, TableBuilderProperties>(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, size: 16)),
                        new Tuple<string, TableBuilderProperties>(sumTotal.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, sumHeaderLenght / 2, size: 16))
                    };

                table.Append(AppendRow(total));
            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return table;
        }

        /// <summary>
        /// Fills a table created without a grid. It appends a two-column grid, a header with the
        /// given title and "Valor", one row per expense view with its Nome and Total, and a "Total"
        /// footer. An empty list still yields the header and a zero total; a null list throws into
        /// the caller's catch.
        /// </summary>
        private void GetTabelaDespesas(Table table, string titulo, List<DespesaView> despesas)
        {
         var tableGrid = new TableGrid();
        var colNome = new GridColumn();
        var colValor = new GridColumn();
            tableGrid.Append(colNome);
            tableGrid.Append(colValor);

            // Appended before any row, so the grid comes ahead of the rows, as the Wordprocessing
            // schema orders table children.
            table.AppendChild(tableGrid);

            //HEADER
            var headers = new List<Tuple<string, TableBuilderProperties>>();
            headers.AddTuple(titulo, GetDefaultHeaderProperties(JustificationValues.Left));
            headers.AddTuple("Valor", GetDefaultHeaderProperties(JustificationValues.Right));

            var tableHeaderRow = new TableRowProperties();
            var tableHeader = new TableHeader { Val = OnOffOnlyValues.On };
            tableHeaderRow.AppendChild(tableHeader);
            table.Append(AppendRow(headers, tableHeaderRow));

            //BODY
            double sumDespesas = 0;

            // The running sum is a double, unlike the decimal totals of the detailed table, so
            // binary rounding can creep in. "C2" rounds it for display: 0.1 + 0.2 gives
            // 0.30000000000000004, which still prints as 0.30.
            foreach (var despesaViewObj in despesas)
            {
                var row = new List<Tuple<string, TableBuilderProperties>>();
                row.AddTuple(despesaViewObj.Nome, GetDefaultRowProperties(JustificationValues.Left));
                row.AddTuple(despesaViewObj.Total.ToString("C2"), GetCurrencyFieldProperties());
                sumDespesas += despesaViewObj.Total;
                table.Append(AppendRow(row));
            }

            var footer = new List<Tuple<string, TableBuilderProperties>>
            {
                new Tuple<string, TableBuilderProperties>("Total", GetDefaultFooterProperties(JustificationValues.Left)),
                new Tuple<string, TableBuilderProperties>(sumDespesas.ToString("C2"),
                    GetDefaultFooterProperties(JustificationValues.Right))
            };

            table.Append(AppendRow(footer));
        }
    }
}

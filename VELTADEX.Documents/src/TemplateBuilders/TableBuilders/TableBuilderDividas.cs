/*
 * Builds Word tables of what each payer owes in a commonhold, in three layouts: a detailed table
 * with one nested document table per fraction and payer, a per-payer summary, and a per-fraction
 * summary grouped by zone. Each public builder takes an EntitySearchFilter, loads DividaDetalhe
 * records through DividaController and matches charge states from the injected ChargeService by
 * payer name. Payers whose lines sum to zero or less are left out of every layout. The detailed
 * layout hands each group to GetTabelaDividasDetalhe, which renders the nested table and also
 * returns the subtotal used in headers and in the overdue check.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Contencioso;
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Controllers;
using MyExtensions = VELTADEX.UTL.SharedExtensions;


namespace VELTADEX.Documents.TemplateBuilders.TableBuilders
{
    /// <summary>
    /// Inherits table, row, spacer and default-property helpers from TableBuilderBase; the methods
    /// here only decide grouping, ordering and cell content.
    /// </summary>
    public class TableBuilderDividas : TableBuilderBase, ITableBuilder
    {
        /// <summary>
        /// Used only by the two summary builders, whose catch blocks log the exception instead of
        /// rethrowing it.
        /// </summary>
        protected static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(TableBuilderDividas));

        /// <summary>
        /// Supplies the per-commonhold charge states shown as observations and the status
        /// description used for the overdue suffix.
        /// </summary>
        private readonly ChargeService _serviceCobranca;

        public TableBuilderDividas(ChargeService chargeService)
        {
            _serviceCobranca = chargeService;
        }

        /// <summary>
        /// Multiplier on a payer's monthly fees in the overdue check. With fees of 50, a subtotal
        /// of 150 or more counts as three months behind.
        /// </summary>
        private static readonly decimal ATRASO_MAXIMO = 3;

        /// <summary>
        /// Returns a one-column outer table whose rows hold headers and nested detail tables. With
        /// a null filter nothing is looked up and an empty table is returned.
        /// </summary>
        public async Task<Table> GetTabelaDividasDetalhadas(EntitySearchFilter filter)
        {
            var gridData = new TableGrid();
            var gridCol01 = new GridColumn();
            gridData.Append(gridCol01);
            var tabela = GetTable(true, false, gridData);

            if (filter != null)
            {
                // Every input is loaded up front, so both layouts work on in-memory data.
                var dividas = DividaController.GetDividasDetalhadasCondominio(filter);
                var estadosCobranca = _serviceCobranca.GetEstados(new CondominioKey { ID = filter.CommonholdId });
                // The only awaited call. Its description is used as the overdue suffix when the
                // payer has no explicit charge state.
                var estadoContencioso = await _serviceCobranca.GetChargeStatus(1);
                // If the status lookup returns null, this fixed text stands in so that the suffix
                // is never empty.
                string descricaoContencioso = estadoContencioso == null ? "+ de 3 meses de atraso" : estadoContencioso.Descricao;
                var mensalidades = MensalidadeController.GetMensalidades(filter.CommonholdId);
                // Only an explicit Pagador order picks the payer layout. A missing or other order
                // value falls back to the fraction layout.
                if (filter.GetFilter<Entities.Search.SearchParameters.OrdemRetorno?>("Order") == Entities.Search.SearchParameters.OrdemRetorno.Pagador)
                    buildRowsByPagador(filter, tabela, dividas, estadosCobranca, descricaoContencioso, mensalidades);
                else
                    buildRowsByFracao(filter, tabela, dividas, estadosCobranca, descricaoContencioso, mensalidades);
            }

            return tabela;
        }

        /// <summary>
        /// Emits one block per (fraction, payer name) pair: a bold header, an optional payer row,
        /// the nested detail table and an empty spacer row.
        /// </summary>
        private void buildRowsByFracao(EntitySearchFilter filter, Table table, IEnumerable<DividaDetalhe> dividasFracao, IEnumerable<CobrancaEstadoView> estadosCobranca, string descricaoContencioso, ICollection<MensalidadeView> mensalidades)
        {
            // Payers whose lines sum to zero or less across all fractions are dropped completely.
            // For example, +100 on one fraction and −100 on another hides that payer everywhere.
            List<int> listaPagadoresEsconder = dividasFracao
                .GroupBy(sel => sel.Pagador.CodPagador)
                .Where(sel => sel.Sum(x => x.Valor) <= 0)
                .Select(sel => sel.Key).ToList();

            // This sort fixes the output order. ToLookup keeps keys in first-appearance order and
            // elements in source order, so blocks come out by fraction ID, then payer name, with
            // lines by emission date.
            dividasFracao = dividasFracao
                .Where(sel => !listaPagadoresEsconder.Contains(sel.Pagador.CodPagador))
                .OrderBy(sel => sel.Fracao.ID)
                .ThenBy(sel => sel.Pagador.Nome)
                .ThenBy(sel => sel.DataEmissao);

            // The Tuple key compares by value, so lines of the same fraction and payer name fall
            // into one group even though each Tuple is created separately.
            foreach (var key in dividasFracao.ToLookup(sel => new Tuple<string, string>(sel.Fracao.ID, sel.Pagador.Nome)))
            {
                // The nested table is built before the subtotal is checked. It is simply discarded
                // when the group is not rendered.
                var totalDivida = GetTabelaDividasDetalhe(key);

                // The state is matched by payer name, and the first match wins.
                var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == key.Key.Item2);
                string complemento = string.Empty;
                string totalCalculado = string.Empty;
                // Without ResolveDispute, the header keeps its separator but shows neither the
                // total nor the state suffix.
                if (filter.GetFilter<bool>("ResolveDispute"))
                {
                    // An explicit charge state takes precedence over the computed overdue check.
                    if (estado?.Estado != null)
                    {
                        // The state's own description is preferred. A blank description falls back
                        // to the state name.
                        complemento = " - " + (string.IsNullOrWhiteSpace(estado.CobrancaEstadoDescricao) ? estado.Estado.Nome : estado.CobrancaEstadoDescricao);
                    }
                    else if ((mensalidades.Where(sel => sel.Pagador.Nome == key.Key.Item2).ToList()).Sum(sel => sel.ValorMensal) * ATRASO_MAXIMO <= totalDivida.Item2) // 3 meses de atraso
                    {
                        complemento = " - " + descricaoContencioso;
                    }

                    // The "C2" format follows the current culture's currency symbol and decimal
                    // separator.
                    totalCalculado = totalDivida.Item2.ToString("C2");
                }

                var subHeader = new List<Tuple<string, TableBuilderProperties>>();
                subHeader.AddTuple(string.Format("Fracção {0} | {1}{2}", key.Key.Item1.Trim(), totalCalculado, complemento), GetDividasDetalheRowProperties(null, true));
                // Only groups with a positive subtotal are written. A payer kept overall can still
                // have a fraction with a credit, and that fraction is skipped here.
                if (totalDivida.Item2 > 0)
                {
                    table.AppendChild(AppendRow(subHeader));
                
                    // HideSubHeader removes only the payer-name row; the fraction header is always
                    // written.
                    if (!filter.GetFilter<bool>("HideSubHeader"))
                    {
                        var pagadorHeader = new List<Tuple<string, TableBuilderProperties>>();
                        pagadorHeader.AddTuple(string.Format("{0}", key.Key.Item2.Trim()), GetDividasDetalheRowProperties());
                        table.AppendChild(AppendRow(pagadorHeader));
                    }

                    // Borderless row that holds the nested detail table. WordprocessingML expects
                    // a cell's content to end in a paragraph, which is why an empty Paragraph
                    // follows the nested table.
                    table.AppendChild(
                        new TableRow(
                            new TableCell(
                                new TableCellProperties(new TableCellBorders(new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                    new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                    new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                    new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) })),
                            totalDivida.Item1,
                            new Paragraph()
                            )));
                    // Empty borderless row that separates one group from the next.
                    table.AppendChild(
                        new TableRow(
                            new TableCell(
                                new TableCellProperties(new TableCellBorders(new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                    new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                    new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                    new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) })),
                            new Paragraph()
                            )));

                }
            }
        }

        /// <summary>
        /// Emits one bold header per payer name, then for each of that payer's fractions a header
        /// row, the nested table and a spacer row.
        /// </summary>
        private void buildRowsByPagador(EntitySearchFilter filter, Table table, ICollection<DividaDetalhe> dividasPagador, ICollection<CobrancaEstadoView> estadosCobranca, string descricaoContencioso, ICollection<MensalidadeView> mensalidades)
        {
            // The sorted result is materialized so that the lookups below see payer, fraction and
            // date order.
            dividasPagador = dividasPagador
                .OrderBy(sel => sel.Pagador.Nome)
                .ThenBy(sel => sel.Fracao.ID)
                .ThenBy(sel => sel.DataEmissao).ToList();
            // Grouping is by payer name, so payers with different codes but the same name share
            // one block.
            foreach (var pag in dividasPagador.ToLookup(sel => sel.Pagador.Nome))
            {
                // The payer total spans every fraction. Unlike the fraction layout, fractions with
                // a zero or negative subtotal are still listed once the payer total is positive.
                var totalPorPagador = pag.Sum(sel => sel.Valor);
                if (totalPorPagador > 0)
                {
                    string totalCalculado = string.Empty;
                    var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == pag.Key);
                    string complemento = string.Empty;
                    if (filter.GetFilter<bool>("ResolveDispute"))
                    {
                        if (estado?.Estado != null)
                        {
                            complemento = " - " + (string.IsNullOrWhiteSpace(estado.CobrancaEstadoDescricao) ? estado.Estado.Nome : estado.CobrancaEstadoDescricao);
                        }
                        else if (mensalidades.Where(sel => sel.Pagador.Nome == pag.Key).Sum(sel => sel.ValorMensal * ATRASO_MAXIMO) <= totalPorPagador) // 3 meses de atraso
                        {
                            complemento = " - " + descricaoContencioso;
                        }

                        totalCalculado = totalPorPagador.ToString("C2");
                    }

                    var header = new List<Tuple<string, TableBuilderProperties>>();
                    // Payer header in the form "Name | total - state", with the total and state
                    // parts empty when ResolveDispute is off.
                    header.AddTuple(string.Format("{0} | {1}{2}", pag.Key.Trim(), totalCalculado, complemento), GetDividasDetalheRowProperties(null, true));
                    table.AppendChild(AppendRow(header));

                    // The nested lookup keeps the sorted order, so fractions appear by ID and
                    // lines by emission date.
                    foreach (var fracao in pag.ToLookup(sel => sel.Fracao.ID))
                    {
                        var totalDivida = GetTabelaDividasDetalhe(fracao);

                        var subHeader = new List<Tuple<string, TableBuilderProperties>>();
                        // The fraction header row is not bold, since
                        // GetDividasDetalheRowProperties defaults bold to false.
                        subHeader.AddTuple(string.Format("Fracção {0}", fracao.Key.Trim()), GetDividasDetalheRowProperties());
                        table.AppendChild(AppendRow(subHeader));


                        // Same borderless wrapper as in the fraction layout: the nested table
                        // followed by the paragraph that must close the cell.
                        table.AppendChild(
                    new TableRow(
                        new TableCell(
                            new TableCellProperties(new TableCellBorders(new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) })),
                        totalDivida.Item1,
                        new Paragraph()
                        )));
                        // Spacer row after each fraction block.
                        table.AppendChild(
                            new TableRow(
                                new TableCell(
                                    new TableCellProperties(new TableCellBorders(new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                        new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                        new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                                        new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) })),
                                new Paragraph()
                                )));
                    }
                }
            }
        }

        /// <summary>
        /// Renders one group's lines as a five-column table and returns it together with the sum of
        /// their values. Empty input yields a header-only table and a subtotal of 0.
        /// </summary>
        public Tuple<Table, decimal> GetTabelaDividasDetalhe(IEnumerable<DividaDetalhe> divida)
        {
            var grid = new TableGrid();
            // Grid widths are in twentieths of a point and total 8494.
            var grid1 = new GridColumn { Width = "1131" };
            var grid2 = new GridColumn { Width = "1274" };
            var grid3 = new GridColumn { Width = "1417" };
            var grid4 = new GridColumn { Width = "3403" };
            var grid5 = new GridColumn { Width = "1269" };
            grid.Append(grid1);
            grid.Append(grid2);
            grid.Append(grid3);
            grid.Append(grid4);
            grid.Append(grid5);

            Table dividaTable = GetTable(false, false, grid);

            var tableHeader = new List<Tuple<string, TableBuilderProperties>>();
            // Pct widths are in fiftieths of a percent. 666+750+834+2003+747 = 5000, so the five
            // header cells fill 100% of the table.
            tableHeader.AddTuple("Doc.", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "666", Type = TableWidthUnitValues.Pct }));
            tableHeader.AddTuple("Emissão", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "750", Type = TableWidthUnitValues.Pct }));
            tableHeader.AddTuple("Venc.", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "834", Type = TableWidthUnitValues.Pct }));
            tableHeader.AddTuple("Descrição", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "2003", Type = TableWidthUnitValues.Pct }));
            tableHeader.AddTuple("Valor", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "747", Type = TableWidthUnitValues.Pct }));

            var props = new TableRowProperties();
            // TableHeader on marks the row to repeat at the top of each page when the nested table
            // breaks across pages.
            var header = new TableHeader() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) };
            props.AppendChild(header);

            dividaTable.Append(AppendRow(tableHeader, props));

            // The subtotal includes negative lines, so credits reduce the group total that callers
            // test against zero.
            decimal subtotal = 0;
            foreach (var linha in divida)
            {
                var row = new List<Tuple<string, TableBuilderProperties>>();
                // The document cell joins the document code with the description of the line's
                // Tipo.
                row.AddTuple(linha.CodigoDocumento.ToString() + " " + linha.Tipo.GetDescription(), GetDividasDetalheRowProperties());
                row.AddTuple(linha.DataEmissao.ToShortDateString(), GetDividasDetalheRowProperties(GetDateFieldProperties()));
                // The due date is shown only for Movimento lines. Those lines must carry a
                // DataVencimento, because .Value throws on null.
                row.AddTuple(linha.Tipo == DividaDetalhe.TipoValor.Movimento ? linha.DataVencimento.Value.ToShortDateString() : string.Empty, GetDividasDetalheRowProperties(GetDateFieldProperties()));
                row.AddTuple(linha.Descricao, GetDividasDetalheRowProperties());
                // Amounts are right-aligned through the currency field properties wrapped around
                // the standard row properties.
                row.AddTuple(linha.Valor.ToString("C2"), GetCurrencyFieldProperties(GetDividasDetalheRowProperties()));
                subtotal += linha.Valor;

                dividaTable.Append(AppendRow(row));
            }

            // Callers read Item1 as the table to embed and Item2 as the subtotal for the header
            // and overdue checks.
            return new Tuple<Table, decimal>(dividaTable, subtotal);
        }

        /// <summary>
        /// Summary table with one row per payer that has a positive balance, plus a total row.
        /// </summary>
        public Table GetTabelaDividasPagador(EntitySearchFilter filter)
        {
            var grid = new TableGrid();
            var grid1 = new GridColumn { Width = "5920" };
            var grid2 = new GridColumn { Width = "3119" };
            var grid3 = new GridColumn { Width = "1643" };
            grid.Append(grid1);
            grid.Append(grid2);
            grid.Append(grid3);

            Table dividaTable = GetTable(true, false, grid);

            if (filter != null)
            {
                // Any exception is logged and swallowed. The table is still returned with whatever
                // rows were appended before the failure.
                try
                {
                    // The query is deferred, so it is evaluated by the foreach below, inside the
                    // try.
                    var dividas = GetDividasPagador(filter);

                    var estadosCobranca = _serviceCobranca.GetEstados(new CondominioKey { ID = filter.CommonholdId });

                    var tableHeader = new List<Tuple<string, TableBuilderProperties>>();
                    tableHeader.AddTuple("Condómino", GetDefaultHeaderProperties(JustificationValues.Left));
                    tableHeader.AddTuple("Observações", GetDefaultHeaderProperties(JustificationValues.Left));
                    tableHeader.AddTuple("Em débito", GetDefaultHeaderProperties(JustificationValues.Right));

                    var props = new TableRowProperties();
                    var header = new TableHeader() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) };
                    props.AppendChild(header);

                    dividaTable.AppendChild(AppendRow(tableHeader, props));

                    decimal total = 0;
                    foreach (var divida in dividas)
                    {
                        // Only the state name is shown here; the state description used in the
                        // detailed layout is not used.
                        var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == divida.Pagador.Nome);
                        string observacao = string.Empty;
                        if (estado?.Estado != null)
                        {
                            observacao = estado.Estado.Nome;
                        }

                        var row = new List<Tuple<string, TableBuilderProperties>>();
                        row.AddTuple(divida.Pagador.Nome, GetDividasDetalheRowProperties());
                        row.AddTuple(observacao, GetDividasDetalheRowProperties());
                        row.AddTuple(divida.Valor.ToString("C2"), GetCurrencyFieldProperties(GetDividasDetalheRowProperties()));
                        dividaTable.AppendChild(AppendRow(row));

                        // The grand total adds only the positive per-payer totals, since the
                        // others were filtered out.
                        total += divida.Valor;
                    }

                    ///Footer
                    var footer = new List<Tuple<string, TableBuilderProperties>>();
                    // The footer uses the footer style, with the total right-aligned under the "Em
                    // débito" column.
                    footer.AddTuple("Total", GetDefaultFooterProperties(JustificationValues.Left));
                    footer.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center));
                    footer.AddTuple(total.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right));

                    dividaTable.AppendChild(AppendRow(footer));
                }
                catch (System.Exception ex)
                {
                    log.Error(ex);
                }
            }
            return dividaTable;

        }

        /// <summary>
        /// Groups by payer code, unlike the detailed by-payer layout, which groups by name. Lines
        /// of 120 and −20 give 100 and are kept; 50 and −50 give 0 and are dropped.
        /// </summary>
        public static IEnumerable<DividaTotal> GetDividasPagador(EntitySearchFilter filter)
        {
            var dividas = DividaController.GetDividasDetalhadasCondominio(filter);

            // Condominio and Pagador are taken from the first record of each group. The sequence
            // is returned unevaluated and ordered by payer name.
            var divida = dividas.ToLookup(sel => sel.Pagador.CodPagador)
                .Select(sel => new List<DividaDetalhe>(sel))
                .Select(sel => new DividaTotal
                {
                    Condominio = sel.First().Condominio,
                    Pagador = sel.First().Pagador,
                    Valor = sel.Sum(x => x.Valor),
                }).Where(sel => sel.Valor > 0)
                .OrderBy(sel => sel.Pagador.Nome);
            return divida;
        }

        /// <summary>
        /// Summary table grouped by zone, with one row per fraction and payer pair, a subtotal per
        /// zone and a grand total.
        /// </summary>
        public Table GetTabelaDividasFracao(EntitySearchFilter filter)
        {
            var grid = new TableGrid();
            var grid1 = new GridColumn { Width = "675" };
            var grid2 = new GridColumn { Width = "1786" };
            var grid3 = new GridColumn { Width = "4820" };
            var grid4 = new GridColumn { Width = "2268" };
            var grid5 = new GridColumn { Width = "1218" };
            grid.Append(grid1);
            grid.Append(grid2);
            grid.Append(grid3);
            grid.Append(grid4);
            grid.Append(grid5);

            Table dividaTable = GetTable(true, false, grid);
            if (filter != null)
            {
                try
                {
                    // Returns a materialized list already sorted by zone name, fraction ID and
                    // payer name.
                    var dividas = GetDividasFracao(filter);

                    var estadosCobranca = _serviceCobranca.GetEstados(new CondominioKey { ID = filter.CommonholdId });

                    var tableHeader = new List<Tuple<string, TableBuilderProperties>>();
                    tableHeader.AddTuple("", GetDefaultHeaderProperties(JustificationValues.Left));
                    tableHeader.AddTuple("Fração", GetDefaultHeaderProperties(JustificationValues.Left));
                    tableHeader.AddTuple("Condómino", GetDefaultHeaderProperties(JustificationValues.Left));
                    tableHeader.AddTuple("Observações", GetDefaultHeaderProperties(JustificationValues.Left));
                    tableHeader.AddTuple("Em débito", GetDefaultHeaderProperties(JustificationValues.Right));

                    var props = new TableRowProperties();
                    var header = new TableHeader() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) };
                    props.AppendChild(header);

                    dividaTable.AppendChild(AppendRow(tableHeader, props));

                    decimal total = 0;
                    // Five header cells, so nrColunas is 5. It drives the zone header span and the
                    // footer spans.
                    var nrColunas = tableHeader.Count;
                    // Zones appear in first-appearance order, which is alphabetical because
                    // GetDividasFracao sorts by zone name first.
                    foreach (var zona in dividas.ToLookup(sel => sel.Zona.Nome))
                    {
                        // A spacer row is placed before each zone header.
                        ApplySpacer(dividaTable, nrColunas);
                        var headerZona = new List<Tuple<string, TableBuilderProperties>>(); ;
                        // The zone header spans all five columns through GridSpan and uses bold
                        // small text.
                        headerZona.AddTuple("Zona - " + zona.Key, new TableBuilderProperties(new List<OpenXmlElement> {
                            new Bold { Val = true },
                            new FontSize { Val = FONTSIZE_TABLE_SMALL.ToString() }
                        }, new List<OpenXmlElement> { new GridSpan { Val = nrColunas } }, GetDefaultTableParagraphProperties(JustificationValues.Left)));

                        dividaTable.Append(AppendRow(headerZona));

                        decimal sub = 0;

                        foreach (var divida in zona)
                        {
                            var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == divida.Pagador.Nome);
                            string observacao = string.Empty;
                            if (estado?.Estado != null)
                            {
                                observacao = estado.Estado.Nome;
                            }

                            var row = new List<Tuple<string, TableBuilderProperties>>();
                            row.AddTuple(divida.Fracao.ID, GetDividasDetalheRowProperties());
                            row.AddTuple(divida.Fracao.Nome, GetDividasDetalheRowProperties());
                            row.AddTuple(divida.Pagador.Nome, GetDividasDetalheRowProperties());
                            row.AddTuple(observacao, GetDividasDetalheRowProperties());
                            row.AddTuple(divida.Valor.ToString("C2"), GetCurrencyFieldProperties(GetDividasDetalheRowProperties()));
                            dividaTable.AppendChild(AppendRow(row));

                            total += divida.Valor;

                            sub += divida.Valor;
                        }

                        ///Footer
                        var footer = new List<Tuple<string, TableBuilderProperties>>();
                        // Footer cells span 2 + 1 + 5/2 = 2 columns. Integer division keeps the
                        // total at 5, so the amount sits under the last two columns.
                        footer.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, 2, FONTSIZE_TABLE_SMALL));
                        footer.AddTuple("Subtotal", GetDefaultFooterProperties(JustificationValues.Right, fontSize: FONTSIZE_TABLE_SMALL));
                        footer.AddTuple(sub.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, nrColunas / 2, FONTSIZE_TABLE_SMALL));

                        dividaTable.Append(AppendRow(footer));
                    }

                    // A final spacer separates the last zone subtotal from the grand total.
                    ApplySpacer(dividaTable, nrColunas);

                    var footerTotal = new List<Tuple<string, TableBuilderProperties>>();
                    // The grand total uses the same 2/1/2 span layout, but its label and amount
                    // keep the default footer font size.
                    footerTotal.AddTuple(string.Empty, GetDefaultFooterProperties(JustificationValues.Center, 2, FONTSIZE_TABLE_SMALL));
                    footerTotal.AddTuple("Total", GetDefaultFooterProperties(JustificationValues.Right));
                    footerTotal.AddTuple(total.ToString("C2"), GetDefaultFooterProperties(JustificationValues.Right, nrColunas / 2));

                    dividaTable.AppendChild(AppendRow(footerTotal));
                }
                catch (System.Exception ex)
                {
                    log.Error(ex);
                }
            }
            return dividaTable;

        }

        /// <summary>
        /// Returns one DividaTotal for each fraction and payer code with a positive sum, after
        /// first removing payers whose overall balance is zero or less.
        /// </summary>
        public static ICollection<DividaTotal> GetDividasFracao(EntitySearchFilter filter)
        {
            var dividas = DividaController.GetDividasDetalhadasCondominio(filter);

            // Payer A owing 200 on fraction 1 with a −50 credit on fraction 2 nets 150, so A is
            // kept here.
            var listaPagadoresEsconder = dividas
                .GroupBy(sel => sel.Pagador.CodPagador)
                .Where(sel => sel.Sum(x => x.Valor) <= 0)
                .Select(sel => sel.Key).ToList();

            dividas = dividas.Where(sel => !listaPagadoresEsconder.Contains(sel.Pagador.CodPagador)).ToList();

            // GroupBy keeps the order in which keys first appear, so the zone, fraction and payer
            // sort survives grouping. The anonymous key compares by value.
            var divida = dividas
                .OrderBy(sel => sel.Zona.Nome)
                .ThenBy(sel => sel.Fracao.ID)
                .ThenBy(sel => sel.Pagador.Nome)
                .GroupBy(sel => new { Fracao = sel.Fracao.ID,
                                      CodPagador = sel.Pagador.CodPagador})
                .Select(sel => new List<DividaDetalhe>(sel))
                .Select(sel => new DividaTotal
                {
                    Condominio = sel[0].Condominio,
                    Pagador = sel[0].Pagador,
                    Fracao = sel[0].Fracao,
                    Zona = sel[0].Zona,
                    Valor = sel.Sum(x => x.Valor),
                }).Where(sel => sel.Valor > 0)
                .ToList();
            return divida;
        }

        /// <summary>
        /// Default header style plus nil borders on all four sides and the given cell width.
        /// </summary>
        private static TableBuilderProperties GetDividasDetalheHeaderProperties(TableCellWidth width = null)
        {
            return GetDefaultHeaderProperties()
                .Add(TableBuilderProperties.PropertyTypes.TableCell, new TableCellBorders(new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                    new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                    new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                    new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) }))
                .Add(TableBuilderProperties.PropertyTypes.TableCell, width);
        }

        /// <summary>
        /// Default row style with nil borders and contextual spacing off. Caller cell properties
        /// such as date formatting are merged in, and the bold run property is added last.
        /// </summary>
        private static TableBuilderProperties GetDividasDetalheRowProperties(TableBuilderProperties cellProperties = null, bool bold = false)
        {
            return GetDefaultRowProperties()
                .Add(TableBuilderProperties.PropertyTypes.TableCell, new TableCellBorders(new TopBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                            new LeftBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                            new BottomBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) },
                            new RightBorder { Val = new EnumValue<BorderValues>(BorderValues.Nil) }))
                .Add(TableBuilderProperties.PropertyTypes.TableCell, new ContextualSpacing { Val = false })
                .Update(cellProperties)
                .Add(TableBuilderProperties.PropertyTypes.Run, new Bold { Val = OnOffValue.FromBoolean(bold) });

        }
    }
}

/*
 * Builds Word (Open XML) tables of a condominium's outstanding debts in three layouts. The first
 * is a detailed listing, by fraction or by payer, with a nested table of documents for each block.
 * The second is a per-payer summary, and the third is a per-fraction summary grouped by zone with
 * subtotals. Each public builder takes a SearchFilter, loads debt lines from DividaController and
 * charge states from the injected ChargeService, and appends rows through the TableBuilderBase
 * helpers. GetTabelaDividasDetalhe is the shared step that renders one group of lines and returns
 * their sum, which callers use for headings and to decide whether a block is shown. Payers whose
 * lines net to zero or less are left out of every layout, and a null filter returns the table with
 * no rows added here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using Serilog;

using VELTADEX.Helper;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;

using VELTADEX.UTL;
using VELTADEX.Controllers;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Contencioso;

namespace VELTADEX.Documents.TemplateBuilders
{
    /// <summary>
    /// Row and cell styling comes from TableBuilderBase; the only instance state is the charge
    /// service, so one instance can build several tables in turn.
    /// </summary>
    public class TableBuilderDividas : TableBuilderBase
    {
        /// <summary>
        /// Shared by all instances; the two summary builders send caught exceptions here instead of
        /// rethrowing them.
        /// </summary>
        protected static readonly ILogger log = Log.ForContext<TableBuilderDividas>();
        /// <summary>
        /// Multiplier applied to a payer's monthly fee total: when a debt reaches that many times
        /// the fees and no charge state exists, the detailed listing labels it with the dispute
        /// description. For example, fees of 40 give a threshold of 120. It is static and not
        /// readonly, so a change affects every instance.
        /// </summary>
        private static decimal ATRASO_MAXIMO = 3;

        /// <summary>
        /// Supplies the per-condominium charge states and the dispute status description; it is set
        /// once in the constructor.
        /// </summary>
        private readonly ChargeService _serviceCobranca;

        public TableBuilderDividas(ChargeService chargeService)
        {
            _serviceCobranca = chargeService;
        }

        #region Notices

        /// <summary>
        /// Builds the outer one-column table of the detailed listing, where each block is a heading
        /// row, a name row and a row holding a nested table. Only the status lookup is awaited; the
        /// other data calls are synchronous.
        /// </summary>
        public async Task<Table> GetTabelaDividasDetalhadas(SearchFilter filter)
        {
            // A single grid column makes each row one full-width cell, holding either text or a
            // nested table.
            var grid = new TableGrid();
            grid.Append(new GridColumn());
            var table = GetTable(true, false, grid);

            if (filter != null)
            {
                // All detailed lines for the filter are loaded once and handed to whichever row
                // builder runs.
                var dividas = DividaController.GetDividasDetalhadasCondominio(filter);
                // States are fetched for the whole condominium and matched to payers by name
                // inside the row builders.
                var estadosCobranca = _serviceCobranca.GetEstados(new VELTADEX.DTO.CondominioKey() { ID = filter.CommonholdId });
                // Any result that is not a CobrancaEstadoKey, null included, falls back to the
                // literal text.
                var descricaoContencioso = (await _serviceCobranca.GetChargeStatus(1)) is VELTADEX.DTO.CobrancaEstadoKey cobrancaKey ? cobrancaKey.Descricao : "+ de 3 meses de atraso";

                // Monthly fees are used only for the overdue threshold when ResolveDispute is set.
                var mensalidades = MensalidadeController.GetMensalidades(filter.CommonholdId);

                // Only an explicit Pagador order picks the per-payer layout; a missing or any
                // other value gives the per-fraction layout.
                if (filter.GetFilter<SearchParameters.OrdemRetorno?>("Order") == SearchParameters.OrdemRetorno.Pagador)
                    buildRowsByPagador(filter, table, dividas, estadosCobranca, descricaoContencioso, mensalidades);
                else
                    buildRowsByFracao(filter, table, dividas, estadosCobranca, descricaoContencioso, mensalidades);
            }

            return table;
        }

        /// <summary>
        /// Per-fraction layout: one block per pair of fraction ID and payer name, ordered by
        /// fraction then payer, with lines inside a block ordered by emission date.
        /// </summary>
        private void buildRowsByFracao(SearchFilter filter, Table table, IEnumerable<DividaDetalhe> dividasFracao, IEnumerable<CobrancaEstadoView> estadosCobranca, string descricaoContencioso, ICollection<MensalidadeView> mensalidades)
        {
            // A payer whose lines across all fractions sum to zero or less, with credits
            // offsetting debts, is hidden entirely. This step groups by payer code, while the
            // blocks below are keyed by name.
            var listaPagadoresEsconder = dividasFracao.GroupBy(sel => sel.Pagador.CodPagador).Where(sel => sel.Sum(x => x.Valor) <= 0).Select(sel => sel.Key).ToList();

            // ToLookup yields groups in order of first appearance, so this sort fixes the order of
            // the blocks.
            dividasFracao = dividasFracao.Where(sel => !listaPagadoresEsconder.Contains(sel.Pagador.CodPagador)).OrderBy(sel => sel.Fracao.ID).ThenBy(sel => sel.Pagador.Nome).ThenBy(sel => sel.DataEmissao);
            var lkpDivida = dividasFracao.ToLookup(sel => new Tuple<string, string>(sel.Fracao.ID, sel.Pagador.Nome));

            foreach (var key in lkpDivida)
            {
                // Item2 is the block's sum; it drives the amount shown, the threshold check and
                // whether the block is emitted at all.
                var resp = GetTabelaDividasDetalhe(key);
                // Charge state is matched by payer name, not by code, so two payers sharing a name
                // get the first state found. FirstOrDefault returns null when no state exists for
                // the name, and the state is then treated as absent.
                var pag = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == key.Key.Item2);

                // Both stay empty unless ResolveDispute is set, and the heading then reads
                // "Fracção X | " with no amount or state.
                string estadoDesc = string.Empty;
                string valorDesc = string.Empty;

                // ResolveDispute decides whether the heading carries an amount and a state.
                if (filter.GetFilter<bool>("ResolveDispute"))
                {
                    // An existing state wins, preferring its own description and falling back to
                    // the state name when that is blank. Otherwise the dispute text is shown when
                    // this block's total reaches ATRASO_MAXIMO times the payer's summed monthly
                    // fees. For example, fees of 50 and 30 give 240, so 240 qualifies and 239.99
                    // does not. A payer with no fees has a threshold of 0, so every emitted block
                    // gets the label.
                    if (pag?.Estado != null)
                        estadoDesc = $" - {(string.IsNullOrWhiteSpace(pag.CobrancaEstadoDescricao) ? pag.Estado.Nome : pag.CobrancaEstadoDescricao)}";
                    else if (mensalidades.Where(sel => sel.Pagador.Nome == key.Key.Item2).ToList().Sum(sel => sel.ValorMensal) * ATRASO_MAXIMO <= resp.Item2)
                        estadoDesc = $" - {descricaoContencioso}";

                    // "C2" formats with the current culture's currency symbol and two decimals.
                    valorDesc = resp.Item2.ToString("C2");
                }

                var values = new List<Tuple<string, TableBuilderProperties>>();
                // The heading is built before the check below, but it is only appended when the
                // block is emitted.
                values.AddTuple($"Fracção {key.Key.Item1.Trim()} | {valorDesc}{estadoDesc}", GetDividasDetalheRowProperties(bold: true));

                // A block netting to zero or less is dropped even though its payer passed the
                // filter above on the strength of other fractions.
                if (resp.Item2 > 0)
                {
                    var tmpValues = new List<Tuple<string, TableBuilderProperties>>();
                    tmpValues.AddTuple($"{key.Key.Item2.Trim()}", GetDividasDetalheRowProperties());
                    // Rows go in this order: heading, payer name, nested table, blank spacer.
                    table.AppendChild(AppendRow(values, keepOnOnePage: false));
                    table.AppendChild(AppendRow(tmpValues, keepOnOnePage: false));

                    // The nested table sits in a borderless cell followed by an empty Paragraph,
                    // because Open XML requires a table cell to end with a paragraph.
                    table.AppendChild(new TableRow(new TableCell(new TableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.None },
                                                                                                               new LeftBorder { Val = BorderValues.None },
                                                                                                               new BottomBorder { Val = BorderValues.None },
                                                                                                               new RightBorder { Val = BorderValues.None })), resp.Item1, new Paragraph())));

                    // A borderless empty row separates one block from the next.
                    table.AppendChild(new TableRow(new TableCell(new TableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.None },
                                                                                                              new LeftBorder { Val = BorderValues.None },
                                                                                                              new BottomBorder { Val = BorderValues.None },
                                                                                                              new RightBorder { Val = BorderValues.None })), new Paragraph())));
                }
            }
        }

        /// <summary>
        /// Per-payer layout: a bold payer heading carrying the total over all fractions, then for
        /// each fraction a label, the nested table and a spacer.
        /// </summary>
        private void buildRowsByPagador(SearchFilter filter, Table table, ICollection<DividaDetalhe> dividasPagador, ICollection<CobrancaEstadoView> estadosCobranca, string descricaoContencioso, ICollection<MensalidadeView> mensalidades)
        {
            // Reassigning the sorted list makes the lookups below see payers by name, fractions by
            // ID and lines by emission date.
            dividasPagador = dividasPagador.OrderBy(sel => sel.Pagador.Nome).ThenBy(sel => sel.Fracao.ID).ThenBy(sel => sel.DataEmissao).ToList();

            // Grouping is by name, not code, so distinct payers sharing a name merge into one
            // heading and their amounts add up.
            foreach (var pag in dividasPagador.ToLookup(sel => sel.Pagador.Nome))
            {
                // This total over all fractions decides whether the payer is listed and is what
                // the threshold is compared with.
                var valor = pag.Sum(sel => sel.Valor);

                // Unlike the per-fraction layout, once a payer is listed every fraction is shown,
                // even one whose own sum is zero or negative.
                if (valor > 0)
                {
                    string estadoDesc = string.Empty;
                    // Takes the first state whose payer name matches, or null when none does.
                    var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == pag.Key);
                    string valorDesc = string.Empty;

                    if (filter.GetFilter<bool>("ResolveDispute"))
                    {
                        // Same rule as the per-fraction layout, but the threshold is tested
                        // against the payer's total. Multiplying each fee before summing gives the
                        // same figure, e.g. 150 + 90 = 240 for fees of 50 and 30.
                        if (estado?.Estado != null)
                            estadoDesc = $" - {(string.IsNullOrWhiteSpace(estado.CobrancaEstadoDescricao) ? estado.Estado.Nome : estado.CobrancaEstadoDescricao)}";
                        else if (mensalidades.Where(sel => sel.Pagador.Nome == pag.Key).Sum(sel => sel.ValorMensal * ATRASO_MAXIMO) <= valor)
                            estadoDesc = $" - {descricaoContencioso}";

                        valorDesc = valor.ToString("C2");
                    }

                    var header2Values = new List<Tuple<string, TableBuilderProperties>>();
                    // The heading holds the name plus the amount and state when ResolveDispute is
                    // set.
                    header2Values.AddTuple($"{pag.Key.Trim()} | {valorDesc}{estadoDesc}", GetDividasDetalheRowProperties(bold: true));
                    table.AppendChild(AppendRow(header2Values, keepOnOnePage: false));

                    // The inner lookup keeps the fraction order set by the sort above.
                    foreach (var frac in pag.ToLookup(sel => sel.Fracao.ID))
                    {
                        // Only the nested table is used here; the per-fraction sum in Item2 is
                        // ignored.
                        var resp = GetTabelaDividasDetalhe(frac);

                        var values = new List<Tuple<string, TableBuilderProperties>>();
                        // The fraction label carries no amount in this layout.
                        values.AddTuple($"Fracção {frac.Key.Trim()}", GetDividasDetalheRowProperties());
                        table.AppendChild(AppendRow(values, keepOnOnePage: false));

                        // Same borderless cell holding the nested table and the closing paragraph
                        // as in the per-fraction layout.
                        table.AppendChild(new TableRow(new TableCell(new TableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.None },
                                                                                                                    new LeftBorder { Val = BorderValues.None },
                                                                                                                    new BottomBorder { Val = BorderValues.None },
                                                                                                                    new RightBorder { Val = BorderValues.None })), resp.Item1, new Paragraph())));

                        // Spacer row after each fraction block.
                        table.AppendChild(new TableRow(new TableCell(new TableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.None },
                                                                                                                   new LeftBorder { Val = BorderValues.None },
                                                                                                                   new BottomBorder { Val = BorderValues.None },
                                                                                                                   new RightBorder { Val = BorderValues.None })), new Paragraph())));
                    }
                }
            }
        }

        /// <summary>
        /// Renders one group of lines as a five-column table of document, emission date, due date,
        /// description and value, and returns it with the sum of the values. The sequence is
        /// enumerated once; an empty one yields a header-only table and a sum of 0.
        /// </summary>
        public Tuple<Table, decimal> GetTabelaDividasDetalhe(IEnumerable<DividaDetalhe> divida)
        {
            var grid = new TableGrid();

            // Grid widths are in twentieths of a point; the five columns add up to 8494.
            var gcTipo = new GridColumn() { Width = "1131" };
            var gcEmissao = new GridColumn() { Width = "1274" };
            var gcVencimento = new GridColumn() { Width = "1417" };
            var gcDescricao = new GridColumn() { Width = "3403" };
            var gcValor = new GridColumn() { Width = "1269" };

            grid.Append(gcTipo);
            grid.Append(gcEmissao);
            grid.Append(gcVencimento);
            grid.Append(gcDescricao);
            grid.Append(gcValor);

            var table = GetTable(false, false, grid);

            // Header cell widths use the Pct type, counted in fiftieths of a percent: 666 + 750 +
            // 834 + 2003 + 747 = 5000, which is 100% of the table width.
            var values = new List<Tuple<string, TableBuilderProperties>>()
            {
                new Tuple<string, TableBuilderProperties>("Doc.", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "666", Type = TableWidthUnitValues.Pct })),
                new Tuple<string, TableBuilderProperties>("Emissão", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "750", Type = TableWidthUnitValues.Pct })),
                new Tuple<string, TableBuilderProperties>("Venc.", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "834", Type = TableWidthUnitValues.Pct })),
                new Tuple<string, TableBuilderProperties>("Descrição", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "2003", Type = TableWidthUnitValues.Pct })),
                new Tuple<string, TableBuilderProperties>("Valor", GetDividasDetalheHeaderProperties(new TableCellWidth() { Width = "747", Type = TableWidthUnitValues.Pct })),
            };

            // TableHeader makes Word repeat this row at the top of each page the nested table
            // spans.
            var tr = new TableRowProperties();
            tr.AppendChild(new TableHeader() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) });
            table.Append(AppendRow(values, tr, keepOnOnePage: false));

            // The sum includes negative lines, so credits reduce the returned total.
            decimal valor = 0;
            foreach (var linha in divida)
            {
                values = new List<Tuple<string, TableBuilderProperties>>();

                // The first cell joins the document code and the description of the line's type.
                values.AddTuple(linha.CodigoDocumento.ToString() + " " + linha.Tipo.GetDescription(), GetDividasDetalheRowProperties());
                values.AddTuple(linha.DataEmissao.ToShortDateString(), GetDividasDetalheRowProperties(GetDateFieldProperties()));
                // Only lines whose Tipo is 0 show a due date; DataVencimento is read only in that
                // case and is expected to be set then.
                values.AddTuple(linha.Tipo == 0 ? linha.DataVencimento.Value.ToShortDateString() : string.Empty, GetDividasDetalheRowProperties(GetDateFieldProperties()));
                values.AddTuple(linha.Descricao, GetDividasDetalheRowProperties());
                // The currency properties wrap the shared row properties.
                values.AddTuple(linha.Valor.ToString("C2"), GetCurrencyFieldProperties(GetDividasDetalheRowProperties()));
                valor += linha.Valor;
                table.Append(AppendRow(values, keepOnOnePage: false));
            }

            return new Tuple<Table, decimal>(table, valor);
        }



        /// <summary>
        /// Per-payer summary with name, charge state name and amount, followed by a total row. Any
        /// exception is logged and the table is returned holding whatever rows were already
        /// appended.
        /// </summary>
        public Table GetTabelaDividasPagador(SearchFilter filter)
        {
            var grid = new TableGrid();

            // The three grid widths are in twentieths of a point, for a total of 10682.
            var gcCondomino = new GridColumn() { Width = "5920" };
            var gcObservacoes = new GridColumn() { Width = "3119" };
            var gcEmDebito = new GridColumn() { Width = "1643" };

            grid.Append(gcCondomino);
            grid.Append(gcObservacoes);
            grid.Append(gcEmDebito);

            var table = GetTable(true, false, grid);

            if (filter != null)
            {
                try
                {
                    // Select, Where and OrderBy are deferred, so the payer totals are built as the
                    // loop below walks them.
                    var resp = GetDividasPagador(filter);
                    // The states cover the whole condominium and are matched per payer by name
                    // below.
                    var estadosCobranca = _serviceCobranca.GetEstados(new VELTADEX.DTO.CondominioKey() { ID = filter.CommonholdId });

                    var values = new List<Tuple<string, TableBuilderProperties>>();
                    values.AddTuple("Condómino", GetDefaultHeaderProperties());
                    values.AddTuple("Observações", GetDefaultHeaderProperties());
                    // The amount header is right-aligned to line up with the currency cells.
                    values.AddTuple("Em débito", GetDefaultHeaderProperties(textAlignment: JustificationValues.Right));
                    var tr = new TableRowProperties();
                    tr.AppendChild(new TableHeader() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) });
                    // The header row repeats on each page through the TableHeader flag.
                    table.AppendChild(AppendRow(values, tr, keepOnOnePage: false));

                    var valor = new decimal(0);
                    foreach (var divida in resp)
                    {
                        // As above, the state is looked up by payer name, and a missing entry
                        // leaves estado null, and no state is shown.
                        var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == divida.Pagador.Nome);
                        // Only the state name appears here; the custom description and the overdue
                        // threshold are not used in this table.
                        string descEstado = string.Empty;
                        if (estado?.Estado != null)
                            descEstado = estado.Estado.Nome;

                        var replenishValues = new List<Tuple<string, TableBuilderProperties>>();
                        replenishValues.AddTuple(divida.Pagador.Nome, GetDividasDetalheRowProperties());
                        replenishValues.AddTuple(descEstado, GetDividasDetalheRowProperties());
                        replenishValues.AddTuple(divida.Valor.ToString("C2"), GetCurrencyFieldProperties(GetDividasDetalheRowProperties()));

                        table.AppendChild(AppendRow(replenishValues, keepOnOnePage: false));

                        // The running total sums the listed payers only, all of whose amounts are
                        // positive.
                        valor += divida.Valor;
                    }

                    // The footer row holds the label, an empty middle cell and the total.
                    var footerValues = new List<Tuple<string, TableBuilderProperties>>();
                    footerValues.AddTuple("Total", GetDefaultFooterProperties(textAlignment: JustificationValues.Left));
                    footerValues.AddTuple(string.Empty, GetDefaultFooterProperties(textAlignment: JustificationValues.Center));
                    footerValues.AddTuple(valor.ToString("C2"), GetDefaultFooterProperties(textAlignment: JustificationValues.Right));
                    table.AppendChild(AppendRow(footerValues, keepOnOnePage: false));
                }
                catch (Exception ex) { log.Error(ex); }
            }

            return table;
        }

        /// <summary>
        /// Sums lines per payer code, keeps positive totals and orders them by name, taking
        /// Condominio and Pagador from each group's first line. The controller call and ToLookup
        /// run at once, but the later steps are deferred and rebuild the DividaTotal objects on
        /// every enumeration.
        /// </summary>
        public static IEnumerable<DividaTotal> GetDividasPagador(SearchFilter filter)
        {
            return DividaController.GetDividasDetalhadasCondominio(filter).ToLookup(sel => sel.Pagador.CodPagador).Select(sel =>
            {
                // Materialising the group lets First and Sum work over one list; a lookup group
                // always has at least one element, so First cannot fail.
                var lstResp = sel.ToList();
                var aux = new DividaTotal()
                {
                    Condominio = lstResp.First().Condominio,
                    Pagador = lstResp.First().Pagador,
                    Valor = lstResp.Sum(x => x.Valor)
                };
                return aux;
            }).Where(sel => sel.Valor > 0).OrderBy(sel => sel.Pagador.Nome);
        }

        /// <summary>
        /// Per-fraction summary grouped by zone: a spacer, a zone heading spanning all columns, one
        /// row per pair of fraction and payer, then a subtotal. A grand total follows the last
        /// zone, and exceptions are handled as in the per-payer summary.
        /// </summary>
        public Table GetTabelaDividasFracao(SearchFilter filter)
        {
            var grid = new TableGrid();

            // The five grid widths are in twentieths of a point.
            var gcNum = new GridColumn() { Width = "675" };
            var gcFracao = new GridColumn() { Width = "1786" };
            var gcCondomino = new GridColumn() { Width = "4820" };
            var gcObservacoes = new GridColumn() { Width = "2268" };
            var gcEmDebito = new GridColumn() { Width = "1218" };

            grid.Append(gcNum);
            grid.Append(gcFracao);
            grid.Append(gcCondomino);
            grid.Append(gcObservacoes);
            grid.Append(gcEmDebito);

            var table = GetTable(true, false, grid);

            if (filter != null)
            {
                try
                {
                    // The list arrives sorted by zone name, so the lookup below yields zones
                    // alphabetically.
                    var resp = GetDividasFracao(filter);
                    var estadosCobranca = _serviceCobranca.GetEstados(new VELTADEX.DTO.CondominioKey() { ID = filter.CommonholdId });

                    var values = new List<Tuple<string, TableBuilderProperties>>();
                    // The first header cell is left blank; its column shows the fraction ID.
                    values.AddTuple(string.Empty, GetDefaultHeaderProperties());
                    values.AddTuple("Fração", GetDefaultHeaderProperties());
                    values.AddTuple("Condómino", GetDefaultHeaderProperties());
                    values.AddTuple("Observações", GetDefaultHeaderProperties());
                    values.AddTuple("Em débito", GetDefaultHeaderProperties(textAlignment: JustificationValues.Right));
                    var tr = new TableRowProperties();
                    tr.AppendChild(new TableHeader() { Val = new EnumValue<OnOffOnlyValues>(OnOffOnlyValues.On) });
                    table.AppendChild(AppendRow(values, tr, keepOnOnePage: false));

                    var valor = new decimal(0);
                    // tamLinha is 5, the header cell count, and is used for the spans so the zone
                    // heading and the total rows cover the full width.
                    var tamLinha = values.Count;

                    foreach (var divZona in resp.ToLookup(sel => sel.Zona.Nome))
                    {
                        // ApplySpacer from the base class receives the column count for the spacer
                        // row.
                        ApplySpacer(table, tamLinha);

                        var zonaValues = new List<Tuple<string, TableBuilderProperties>>();
                        // Zone heading: bold, FontSize 16 in half-points (8 pt), with a GridSpan
                        // of 5 so one cell crosses every column.
                        zonaValues.AddTuple($"Zona - {divZona.Key}", new TableBuilderProperties(new List<OpenXmlElement>() { new Bold() { Val = OnOffValue.FromBoolean(true) }, new FontSize() { Val = 16.ToString() } },
                                                                                                new List<OpenXmlElement>() { new GridSpan() { Val = tamLinha } },
                                                                                                GetDefaultTableParagraphProperties(textAlignment: JustificationValues.Left)));
                        table.Append(AppendRow(zonaValues, keepOnOnePage: false));

                        // The subtotal resets for each zone, while valor carries the grand total
                        // across zones.
                        var subtotal = (decimal)0;
                        foreach (var divisao in divZona)
                        {
                            // The state is matched by payer name; the first match is taken, and
                            // none leaves the cell empty.
                            var estado = estadosCobranca.FirstOrDefault(sel => sel.Pagador.Nome == divisao.Pagador.Nome);
                            var descEstado = string.Empty;
                            if (estado?.Estado != null)
                                descEstado = estado.Estado.Nome;

                            var divValues = new List<Tuple<string, TableBuilderProperties>>();
                            divValues.AddTuple(divisao.Fracao.ID, GetDividasDetalheRowProperties());
                            divValues.AddTuple(divisao.Fracao.Nome, GetDividasDetalheRowProperties());
                            divValues.AddTuple(divisao.Pagador.Nome, GetDividasDetalheRowProperties());
                            divValues.AddTuple(descEstado, GetDividasDetalheRowProperties());
                            divValues.AddTuple(divisao.Valor.ToString("C2"), GetCurrencyFieldProperties(GetDividasDetalheRowProperties()));

                            table.AppendChild(AppendRow(divValues, keepOnOnePage: false));

                            valor += divisao.Valor;
                            subtotal += divisao.Valor;
                        }

                        //Subtotais
                        var subtotValues = new List<Tuple<string, TableBuilderProperties>>();
                        // Spans add to the full width: 2 for the empty cell, 1 for the label and
                        // tamLinha / 2 = 2 (integer division of 5) for the amount, which covers
                        // the last two columns.
                        subtotValues.AddTuple(string.Empty, GetDefaultFooterProperties(textAlignment: JustificationValues.Center, gridSpan: 2, fontSize: 16));
                        subtotValues.AddTuple("Subtotal", GetDefaultFooterProperties(textAlignment: JustificationValues.Right, fontSize: 16));
                        subtotValues.AddTuple(subtotal.ToString("C2"), GetDefaultFooterProperties(textAlignment: JustificationValues.Right, gridSpan: tamLinha / 2, fontSize: 16));
                        table.Append(AppendRow(subtotValues, keepOnOnePage: false));
                    }

                    // A spacer separates the last zone's subtotal from the grand total.
                    ApplySpacer(table, tamLinha);
                    var footerValues = new List<Tuple<string, TableBuilderProperties>>();
                    footerValues.AddTuple(string.Empty, GetDefaultFooterProperties(textAlignment: JustificationValues.Center, gridSpan: 2, fontSize: 16));
                    // Unlike the subtotal, the "Total" cells use the default footer font size.
                    footerValues.AddTuple("Total", GetDefaultFooterProperties(textAlignment: JustificationValues.Right));
                    footerValues.AddTuple(valor.ToString("C2"), GetDefaultFooterProperties(gridSpan: tamLinha / 2, textAlignment: JustificationValues.Right));

                    table.AppendChild(AppendRow(footerValues, keepOnOnePage: false));
                }
                catch (Exception ex) { log.Error(ex); }
            }

            return table;
        }

        /// <summary>
        /// Hides payers whose lines net to zero or less, then sums the lines per pair of fraction
        /// ID and payer code, keeping only positive totals. The result is materialised, so the
        /// controller runs once per call.
        /// </summary>
        public static ICollection<DividaTotal> GetDividasFracao(SearchFilter filter)
        {
            var allDestinationDividas = DividaController.GetDividasDetalhadasCondominio(filter);
            // This step groups by payer code, as in the per-fraction detailed layout.
            var listaPagadoresEsconder = allDestinationDividas.GroupBy(sel => sel.Pagador.CodPagador).Where(sel => sel.Sum(x => x.Valor) <= 0).Select(sel => sel.Key).ToList();

            allDestinationDividas = allDestinationDividas.Where(sel => !listaPagadoresEsconder.Contains(sel.Pagador.CodPagador)).ToList();

            // GroupBy keeps the order of first appearance, so the result stays sorted by zone,
            // fraction and payer name. Zona and Fracao are taken from each group's first line. A
            // pair with a non-positive sum is dropped even when its payer owes money elsewhere.
            return allDestinationDividas.OrderBy(sel => sel.Zona.Nome).ThenBy(sel => sel.Fracao.ID).ThenBy(sel => sel.Pagador.Nome).GroupBy(sel => new { sel.Fracao.ID, sel.Pagador.CodPagador }).Select(sel =>
            {
                var aux = sel.ToList();
                return new DividaTotal()
                {
                    Condominio = aux[0].Condominio,
                    Pagador = aux[0].Pagador,
                    Fracao = aux[0].Fracao,
                    Zona = aux[0].Zona,
                    Valor = aux.Sum(x => x.Valor)
                };
            }).Where(sel => sel.Valor > 0).ToList();
        }

        #endregion

        #region Properties getters

        /// <summary>
        /// Header cells for the nested tables: centred, with every border removed and the optional
        /// width added as a cell property.
        /// </summary>
        private static TableBuilderProperties GetDividasDetalheHeaderProperties(TableCellWidth width = null)
        {
            return GetDefaultHeaderProperties(textAlignment: JustificationValues.Center).Add(TableBuilderProperties.PropertyTypes.TableCell, new TableCellBorders(new TopBorder() { Val = BorderValues.None },
                                                                                                  new LeftBorder() { Val = BorderValues.None },
                                                                                                  new BottomBorder() { Val = BorderValues.None },
                                                                                                  new RightBorder() { Val = BorderValues.None })).Add(TableBuilderProperties.PropertyTypes.TableCell, width);
        }

        /// <summary>
        /// Row cells for the detailed tables: no borders and contextual spacing off. Extra
        /// properties such as the date or currency settings are then merged through Update. Bold is
        /// added last, set explicitly true or false on every cell.
        /// </summary>
        private static TableBuilderProperties GetDividasDetalheRowProperties(TableBuilderProperties cellProperties = null, bool bold = false)
        {
            return GetDefaultRowProperties().Add(TableBuilderProperties.PropertyTypes.TableCell, new TableCellBorders(new TopBorder() { Val = BorderValues.None },
                                                                                                                      new LeftBorder() { Val = BorderValues.None },
                                                                                                                      new BottomBorder() { Val = BorderValues.None },
                                                                                                                      new RightBorder() { Val = BorderValues.None }))
                                            .Add(TableBuilderProperties.PropertyTypes.TableCell, new ContextualSpacing() { Val = false })
                                            .Update(cellProperties)
                                            .Add(TableBuilderProperties.PropertyTypes.Run, new Bold() { Val = OnOffValue.FromBoolean(bold) });
        }

        #endregion
    }
}

/*
 * Load resolves the commonhold key, builds the payer key from the settlement, and reads the
 * payer's monthly fee once. For each detail, in Order, it sums the receipts and credits of that
 * payment's calendar month through MonthFilter, making two queries per instalment. The resulting
 * rows are bound to the grid, whose generated columns are then hidden, captioned, reordered and
 * formatted. Any failure is logged and shown, leaving the grid as far as it got.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Settlements;
using VELTADEX.Interfaces;
using VELTADEX.Services;
using VELTADEX.Services.Charges;
using VELTADEX.ViewModels;

namespace VELTADEX.Views.Settlements
{
    /// <summary>
    /// One line per instalment of an agreement: what was due that month (instalment plus the
    /// monthly fee) against the payer's receipts and credits of the same month.
    /// </summary>
    public partial class frmSettlementHistory : Form
    {
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(frmSettlementHistory));
        private readonly ICondominioService _serviceCondominio;
        private readonly Settlement _settlement;

        public frmSettlementHistory(ICondominioService condominioService, Settlement settlement)
        {
            InitializeComponent();
            _serviceCondominio = condominioService;
            _settlement = settlement;
        }

        private async void frmSettlementHistory_Load(object sender, EventArgs e)
        {
            try
            {
                var condominio = await _serviceCondominio.GetCondominioKey(_settlement.CommonholdId);
                var pagador = new PagadorKey { ID = _settlement.HolderId, Nome = _settlement.Holder?.Name };
                Text = $"Histórico do acordo - {condominio} - {pagador.Nome}";
                // A payer with no fee gets 0, so Expected is the instalment alone.
                var mensalidade = MensalidadeController.GetMensalidadePagador(_settlement.CommonholdId, _settlement.HolderId)?.ValorMensal ?? 0;

                dgvHistory.DataSource = (_settlement.Details ?? Enumerable.Empty<SettlementDetail>()).OrderBy(d => d.Order).Select(d =>
                {
                    // A payment on the 17th of a month maps to the 1st of that month; the day is
                    // dropped.
                    var start = new DateTime(d.PaymentDate.Year, d.PaymentDate.Month, 1);
                    var receipts = ReciboController.GetTotalHolderReceipts(MonthFilter(start)).Sum(r => r.Valor);
                    var credits = CreditoService.GetCreditos(MonthFilter(start)).Sum(c => c.Valor);
                    // Instalment 100 and fee 30 give Expected 130. Receipts 90 plus credits 20
                    // give Inputs 110, so Difference is -20: negative means underpaid.
                    return new SettlementReport
                    {
                        Id = d.Id,
                        Pagador = pagador,
                        Condominio = condominio,
                        Order = d.Order,
                        Date = d.PaymentDate,
                        Settled = d.Ammount,
                        MonthlyAvg = mensalidade,
                        Expected = d.Ammount + mensalidade,
                        Receipts = receipts,
                        Credits = credits,
                        Inputs = receipts + credits,
                        Difference = receipts + credits - (d.Ammount + mensalidade)
                    };
                }).ToList();

                // Columns are generated from SettlementReport's property names, so these names
                // must match them.
                foreach (var column in new[] { "Id", "Pagador", "Condominio" })
                    dgvHistory.Columns[column].Visible = false;
                var index = 0;
                foreach (var (name, header) in new[] { ("Order", "Prestação"), ("Date", "Data"), ("Settled", "Acordo"), ("MonthlyAvg", "Mensalidade"), ("Expected", "Devido"),
                    ("Receipts", "Recibos"), ("Credits", "Créditos"), ("Inputs", "Pago"), ("Difference", "Diferença") })
                {
                    var column = dgvHistory.Columns[name];
                    column.HeaderText = header;
                    // DisplayIndex sets the on-screen order from this list, whatever the property
                    // order is.
                    column.DisplayIndex = index++;
                    // Only decimal columns get two decimals. Prestação and Data keep their default
                    // format.
                    if (column.ValueType == typeof(decimal))
                        column.DefaultCellStyle.Format = "N2";
                }
            }
            catch (Exception ex)
            {
                // Caught here because the handler is async void; an escaping exception would be
                // rethrown on the UI thread.
                log.Error(ex, "frmSettlementHistory onLoad");
                MessageBox.Show(ex.Message, "Erro ao consultar o histórico do acordo");
            }
        }

        /// <summary>
        /// MaxDate is the last day of the start's month: a February start gives 1 March minus one
        /// day, which is 28 or 29.
        /// </summary>
        private SearchFilter MonthFilter(DateTime start) => new SearchFilter
        {
            CommonholdId = _settlement.CommonholdId,
            HolderId = _settlement.HolderId,
            MinDate = start,
            MaxDate = start.AddMonths(1).AddDays(-1)
        };
    }
}

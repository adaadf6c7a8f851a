/*
 * Loads one receipt from the central financial service and fills the header labels, a read-only
 * grid of its lines and their total. The form shows placeholder text until a caller awaits
 * LoadReceiptAsync with a receipt id. Any failure while loading or binding is shown in a message
 * box instead of being thrown to the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controllers.Interfaces.FinancialMovements;

namespace VELTADEX.Views.FinancialMovements.Receipts
{
    /// <summary>
    /// Shows one receipt: its payer, date and payment method, and the lines it settles.
    /// </summary>
    public partial class frmReceiptLines : Form
    {
        private readonly IFinancialMovementsCentralizedService _financialCentralService;

        public frmReceiptLines(IFinancialMovementsCentralizedService financialCentralService)
        {
            InitializeComponent();
            Icon = Properties.Resources.Expenses_Commonhold;
            _financialCentralService = financialCentralService;
        }

        public async Task LoadReceiptAsync(int receiptId)
        {
            try
            {
                // ConfigureAwait(true) resumes on the UI thread, which the label and grid updates
                // below require.
                var receipt = await _financialCentralService.GetReceiptVMAsync(receiptId).ConfigureAwait(true);
                // A null line collection becomes an empty list, giving an empty grid and a total
                // of 0.00.
                var lines = (receipt.ReceiptLines ?? Enumerable.Empty<Entities.FinancialMovements.Receipts.ReceiptLine>()).ToList();
                Text = $"Recibo {receipt.NReceipt}";
                lblRecibo.Text = $"Recibo nº {receipt.NReceipt} de {receipt.IssueDate:d} - {receipt.Commonhold}";
                lblPagador.Text = $"Pagador: {receipt.CommonholdHolderName}";
                lblPagamento.Text = $"Pagamento: {receipt.PaymentMethod ?? receipt.PaymentMethodShortName}";
                // Sum over nullable values skips nulls and yields 0 for no lines; for example,
                // 10.00, null and 5.50 give "Total: 15.50" in the current culture's N2 format.
                lblTotal.Text = $"Total: {lines.Sum(l => l.Value).GetValueOrDefault():N2}";
                dataGridLines.DataSource = lines;
                // These names must match ReceiptLine properties. An unknown name makes the indexer
                // return null, and the resulting exception lands in the catch after the grid is
                // already bound.
                dataGridLines.Columns["FractionId"].Visible = false;
                dataGridLines.Columns["DocumentId"].Visible = false;
                dataGridLines.Columns["Type"].HeaderText = "Tipo";
                dataGridLines.Columns["Fraction"].HeaderText = "Fração";
                dataGridLines.Columns["Processing"].HeaderText = "Processamento";
                dataGridLines.Columns["EmissionDate"].HeaderText = "Emissão";
                dataGridLines.Columns["ExpirationDate"].HeaderText = "Vencimento";
                dataGridLines.Columns["Value"].HeaderText = "Valor";
                dataGridLines.Columns["Value"].DefaultCellStyle.Format = "N2";
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao consultar o recibo {receiptId}\n{ex.Message}", "Erro de aplicação");
            }
        }
    }
}

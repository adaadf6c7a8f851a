using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Views.FinancialMovements.Receipts;
using Serilog;

namespace VELTADEX.Views.FinancialMovements
{
    /// <summary>
    /// Lists a commonhold's financial movements of a month (or of its year) and marks each one as
    /// checked or not; a receipt opens its lines.
    /// </summary>
    public partial class frmCheckfFinancialMovements : Form
    {
        private static readonly ILogger _logger = Log.ForContext<frmCheckfFinancialMovements>();
        private readonly IFinancialMovementsCentralizedService _financialCentralService;
        private readonly ICondominioService _condominioService;
        private readonly IFormOpener _formOpener;

        public frmCheckfFinancialMovements(IFinancialMovementsCentralizedService financialCentralService, ICondominioService condominioService, IFormOpener formOpener)
        {
            InitializeComponent();
            Icon = Properties.Resources.Expenses_Commonhold;
            _financialCentralService = financialCentralService;
            _condominioService = condominioService;
            _formOpener = formOpener;
        }

        private async void frmCheckfFinancialMovements_Load(object sender, EventArgs e)
        {
            await ctlCommonholdAutoComplete.LoadDataAsync(_condominioService).ConfigureAwait(true);
        }

        private async void btnPesquisar_Click(object sender, EventArgs e)
        {
            if (ctlCommonholdAutoComplete.SelectedItem == null)
            {
                MessageBox.Show("Tem de selecionar um condomínio", "Dados incompletos");
                return;
            }
            try
            {
                List<CommonholdFinancialMovement> movements = await _financialCentralService
                    .GetCommonHoldFinancialMovementsAsync(ctlCommonholdAutoComplete.SelectedItem.ID, datePickerMonth.Value, checkMonth.Checked).ConfigureAwait(true);
                dataGridMovements.DataSource = movements;
                foreach (var column in new[] { "ExpenseId", "RevenueId", "ReceiptId", "CreditId", "Id" })
                    dataGridMovements.Columns[column].Visible = false;
                dataGridMovements.Columns["MovementType"].HeaderText = "Tipo";
                dataGridMovements.Columns["Date"].HeaderText = "Data";
                dataGridMovements.Columns["Description"].HeaderText = "Descrição";
                dataGridMovements.Columns["DocumentNumber"].HeaderText = "Documento";
                dataGridMovements.Columns["PaymentMethod"].HeaderText = "Pagamento";
                dataGridMovements.Columns["Value"].HeaderText = "Valor";
                dataGridMovements.Columns["Value"].DefaultCellStyle.Format = "N2";
                dataGridMovements.Columns["MovementChecked"].HeaderText = "Conferido";
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Ocorreu um erro ao consultar os movimentos");
                MessageBox.Show($"Ocorreu um erro ao consultar os movimentos\n{ex.Message}", "Erro de aplicação");
            }
        }

        /// <summary>
        /// The grid is read-only, so a click on the check box only changes the movement once the
        /// service stored it.
        /// </summary>
        private async void dataGridMovements_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dataGridMovements.Columns[e.ColumnIndex].Name != "MovementChecked")
                return;
            var movement = (CommonholdFinancialMovement)dataGridMovements.Rows[e.RowIndex].DataBoundItem;
            try
            {
                if (await _financialCentralService.SetCheckedUncheckFinancialMovementAsync(movement.Id, movement.MovementType, !movement.MovementChecked).ConfigureAwait(true))
                {
                    movement.MovementChecked = !movement.MovementChecked;
                    dataGridMovements.InvalidateRow(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Não foi possível conferir o movimento\n{ex.Message}", "Erro de aplicação");
            }
        }

        private void dataGridMovements_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            var movement = (CommonholdFinancialMovement)dataGridMovements.Rows[e.RowIndex].DataBoundItem;
            if (movement.MovementType == FinancialMovementTypeEnum.Receipt)
                _formOpener.ShowDialog<frmReceiptLines>(this, form => form.LoadReceiptAsync(movement.ReceiptId.Value));
        }
    }
}

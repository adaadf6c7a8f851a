/*
 * Form for creating or editing one revenue, with its payments shown in update mode. The caller
 * constructs it and then calls exactly one of the two Initialize methods. Both run LoadListsAsync,
 * which resolves the services every later handler uses and fills the commonhold, supplier and
 * rubric pickers; update mode then copies the revenue into the fields and the payment grid. Saving
 * checks the input, writes it onto a revenue entity and sends it to the central financial service.
 * Each payment change reloads the grid and sets _reloadParent, which makes closing report OK so
 * the caller refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Enums;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Views.FinancialMovements.Payments;
using Serilog;

namespace VELTADEX.Views.FinancialMovements.Revenues
{
    /// <summary>
    /// Inserts or edits one revenue of a commonhold; in update mode it lists the revenue's
    /// payments, which are added and corrected through frmPayment.
    /// </summary>
    public partial class frmRevenue : Form
    {
        /// <summary>
        /// Used only when saving fails with an exception; the other handlers show the error without
        /// logging it.
        /// </summary>
        private static readonly ILogger _logger = Log.ForContext<frmRevenue>();
        /// <summary>
        /// Chooses between insert and update in btnGravar_Click and picks the success message.
        /// </summary>
        private ContextType _context;
        /// <summary>
        /// Set only in update mode and null in insert mode, yet ShowPayments and every payment
        /// handler read it. Those paths therefore work only after InitializeForUpdateModeAsync.
        /// </summary>
        private RevenueCRUDEntity _vmToUpdate;
        private IServicesProvider _provider;
        private ICondominioService _condominioService;
        private IFormOpener _formOpener;
        private IFinancialMovementsCentralizedService _financialCentralService;
        /// <summary>
        /// Set after any payment insert, edit or delete so that FormClosing returns OK even when
        /// the revenue itself is not saved again.
        /// </summary>
        private bool _reloadParent;

        public frmRevenue()
        {
            InitializeComponent();
            Icon = Properties.Resources.Expenses_Commonhold;
        }

        /// <summary>
        /// A new revenue has no Id yet, so the payment group is hidden and delete is disabled;
        /// commonholdId, when given, preselects the commonhold.
        /// </summary>
        public async Task InitializeForInsertModeAsync(IServicesProvider provider, string commonholdId = null)
        {
            _context = ContextType.Insert;
            Text = "Inserir nova receita";
            groupPagamentos.Visible = false;
            btnEliminarReceita.Enabled = false;
            // ConfigureAwait(true) brings the continuation back to the UI thread, which matters
            // because LoadListsAsync sets control properties after each await.
            await LoadListsAsync(provider, commonholdId).ConfigureAwait(true);
        }

        public async Task InitializeForUpdateModeAsync(IServicesProvider provider, RevenueCRUDEntity vm)
        {
            _context = ContextType.Update;
            _vmToUpdate = vm;
            Text = "Actualizar receita";
            // Lists must load first: the combos need their data sources before SelectedValue can
            // match, and LoadListsAsync ends by setting SelectedIndex to -1, which would wipe any
            // selection made earlier.
            await LoadListsAsync(provider, vm.Revenue.CommonholdId).ConfigureAwait(true);
            comboFornecedores.SelectedValue = vm.Revenue.SupplierId;
            comboRubricas.SelectedValue = vm.Revenue.RubricId;
            txtDescricao.Text = vm.Revenue.Description;
            txtDocumento.Text = vm.Revenue.DocumentNumber;
            datePickerRevenueDate.Value = vm.Revenue.RevenueDate;
            checkDueDate.Checked = vm.Revenue.DueDate.HasValue;
            // With no due date the picker still needs a value, so it shows today, but the
            // unchecked box makes save write null.
            datePickerDueDate.Value = vm.Revenue.DueDate ?? DateTime.Now;
            checkTemFatura.Checked = vm.Revenue.Invoice;
            // N2 uses the current culture, and btnGravar_Click parses it back with
            // decimal.TryParse. For example, 1234.5 shows as "1,234.50" under en-US, and the
            // default number style accepts the group separator on reading.
            txtValor.Text = vm.Revenue.Value.ToString("N2");
            ShowPayments(vm.Payments);
        }

        /// <summary>
        /// Stores the provider and resolved services in fields, since the button handlers depend on
        /// them.
        /// </summary>
        private async Task LoadListsAsync(IServicesProvider provider, string commonholdId)
        {
            _provider = provider;
            _condominioService = provider.Resolve<ICondominioService>();
            _formOpener = provider.Resolve<IFormOpener>();
            _financialCentralService = provider.Resolve<IFinancialMovementsCentralizedService>();

            await ctlCommonholdAutoComplete.LoadDataAsync(_condominioService).ConfigureAwait(true);
            // Only the ID is set on the key; a null commonholdId leaves the autocomplete empty.
            ctlCommonholdAutoComplete.SelectedItem = commonholdId == null ? null : new CondominioKey { ID = commonholdId };

            var suppliers = await _financialCentralService.GetSuppliesrComboBoxEntityListAsync().ConfigureAwait(true);
            // Chained assignment gives both combos the same member names for the anonymous items
            // below.
            comboFornecedores.DisplayMember = comboRubricas.DisplayMember = "Text";
            comboFornecedores.ValueMember = comboRubricas.ValueMember = "Value";
            // btnGravar_Click unboxes SelectedValue with (int), so the Id exposed here must be an
            // int.
            comboFornecedores.DataSource = suppliers.Select(f => new { Text = f.Name, Value = f.Id }).OrderBy(x => x.Text).ToList();
            var rubrics = await _financialCentralService.GetRubricsAsync().ConfigureAwait(true);
            comboRubricas.DataSource = rubrics.Select(r => new { Text = r.Name, Value = r.Id }).OrderBy(x => x.Text).ToList();
            // Binding selects the first item automatically; -1 clears that so no supplier or
            // rubric is chosen by accident, and the save check then demands an explicit choice.
            comboFornecedores.SelectedIndex = comboRubricas.SelectedIndex = -1;
        }

        /// <summary>
        /// Totals and lists the payments against _vmToUpdate's value, so it runs only in update
        /// mode. For example, with a value of 100 and payments of 30 and 20.50, it shows 50.50 paid
        /// and 49.50 due; an overpayment gives a negative amount due. A null list is treated as
        /// empty, giving 0.00 paid.
        /// </summary>
        private void ShowPayments(IEnumerable<PaymentEntity> payments)
        {
            var list = (payments ?? Enumerable.Empty<PaymentEntity>()).ToList();
            var paid = list.Sum(x => x.Value).GetValueOrDefault();
            txtTotalPaid.Text = paid.ToString("N2");
            txtTotalInDue.Text = (_vmToUpdate.Revenue.Value - paid).ToString("N2");
            // Columns are generated when DataSource is set, so the header and format changes below
            // must follow it. Id stays as a hidden column because the edit and delete handlers
            // read Cells["Id"].
            dataGridPayments.DataSource = list.Select(p => new { p.Id, p.PaymentDate, p.ServiceNumber, p.Value }).ToList();
            dataGridPayments.Columns["Id"].Visible = false;
            dataGridPayments.Columns["PaymentDate"].HeaderText = "Data pagamento";
            dataGridPayments.Columns["ServiceNumber"].HeaderText = "Nº Serviço";
            dataGridPayments.Columns["Value"].HeaderText = "Valor";
            dataGridPayments.Columns["Value"].DefaultCellStyle.Format = "N2";
        }

        /// <summary>
        /// async void event handler: the catch block is the only place its exceptions are handled,
        /// so any await added here must stay inside the try.
        /// </summary>
        private async void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctlCommonholdAutoComplete.SelectedItem == null || comboFornecedores.SelectedValue == null || comboRubricas.SelectedValue == null)
                {
                    MessageBox.Show("Selecione o condomínio, o fornecedor e a rubrica", "Dados incompletos");
                    return;
                }
                // Rejects text that does not parse and any value of zero or less.
                if (!decimal.TryParse(txtValor.Text, out var value) || value <= 0)
                {
                    MessageBox.Show("O valor da receita tem de ser superior a 0", "Dados incorretos");
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtDescricao.Text))
                {
                    MessageBox.Show("Insira uma descrição", "Dados incompatíveis");
                    return;
                }

                // In update mode the loaded entity is changed, so its number and audit fields stay.
                var revenue = _context == ContextType.Update ? _vmToUpdate.Revenue : new RevenueEntity { CreatedAt = DateTime.Now };
                revenue.CommonholdId = ctlCommonholdAutoComplete.SelectedItem.ID;
                revenue.SupplierId = (int)comboFornecedores.SelectedValue;
                revenue.RubricId = (int)comboRubricas.SelectedValue;
                revenue.Description = txtDescricao.Text;
                // Only an empty box becomes null; text made only of spaces is stored as it is.
                revenue.DocumentNumber = string.IsNullOrEmpty(txtDocumento.Text) ? null : txtDocumento.Text;
                revenue.RevenueDate = datePickerRevenueDate.Value;
                revenue.DueDate = checkDueDate.Checked ? datePickerDueDate.Value : (DateTime?)null;
                revenue.Invoice = checkTemFatura.Checked;
                revenue.Value = value;

                // Insert returns a tuple and only its first item, the success flag, is used;
                // update returns the flag directly.
                var saved = _context == ContextType.Insert
                    ? (await _financialCentralService.InsertRevenueAsync(revenue).ConfigureAwait(true)).Item1
                    : await _financialCentralService.UpdateRevenueAsync(revenue).ConfigureAwait(true);
                if (saved)
                {
                    this.FireNotification("VELTADEX", _context == ContextType.Insert ? "Receita inserida com sucesso" : "Receita atualizada com sucesso");
                    // Setting DialogResult on a modal form closes it and hands OK back to the
                    // caller.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("A operação não executou devidamente, a receita não foi inserida/atualizada", "Erro de aplicação");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Ocorreu um erro ao gravar a receita");
                // The inner exception's message is shown when there is one, since it often says
                // more than the outer one.
                MessageBox.Show($"Não foi possivel gravar a receita\n{ex.InnerException?.Message ?? ex.Message}", "Erro de aplicação");
            }
        }

        private async void btnEliminarReceita_Click(object sender, EventArgs e)
        {
            try
            {
                // The && short-circuits, so the service is called only after the user confirms
                // with Yes.
                if (MessageBox.Show("Tem a certeza que pretende eliminar a receita", "Aviso!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                    && await _financialCentralService.DeleteRevenueAsync(_vmToUpdate.Revenue.Id).ConfigureAwait(true))
                {
                    this.FireNotification("VELTADEX", "Receita eliminada com sucesso");
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao tentar eliminar a receita\n{ex.Message}", "Erro de aplicação");
            }
        }

        private void btnInserirPagamento_Click(object sender, EventArgs e)
        {
            // The callback runs after frmPayment closes; the reload is started without waiting for
            // it, and ReloadPaymentsAsync reports its own errors.
            _formOpener.ShowDialog<frmPayment>(this, form => form.InitializeForInsertMode(_vmToUpdate.Revenue.Id, _provider, PaymentContextTypeEnum.Revenue), (form, result) =>
            {
                if (result == DialogResult.OK)
                {
                    _reloadParent = true;
                    ReloadPaymentsAsync();
                }
            });
        }

        private async void btnEliminarPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when exactly one row is selected.
                if (dataGridPayments.SelectedRows.Count != 1)
                {
                    MessageBox.Show("Não parece ter um pagamento selecionado, clique sobre um para o selecionar", "Upps!");
                    return;
                }
                // The payment id comes from the hidden Id column filled by ShowPayments.
                var paymentId = (int)dataGridPayments.SelectedRows[0].Cells["Id"].Value;
                if (MessageBox.Show("Tem a certeza que pretende eliminar o pagamento", "Aviso!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                    && await _financialCentralService.DeletePaymentForRevenueAsync(_vmToUpdate.Revenue.Id, paymentId).ConfigureAwait(true))
                {
                    _reloadParent = true;
                    await ReloadPaymentsAsync().ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao tentar eliminar o pagamento\n{ex.Message}", "Erro de aplicação");
            }
        }

        private async void btnEditarPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridPayments.SelectedRows.Count != 1)
                {
                    MessageBox.Show("Não parece ter um pagamento selecionado, clique sobre um para o selecionar", "Upps!");
                    return;
                }
                // Fetches the full payment, since the grid row holds only four of its fields.
                var vm = await _financialCentralService.GetPaymentByIdAsync((int)dataGridPayments.SelectedRows[0].Cells["Id"].Value).ConfigureAwait(true);
                if (vm == null)
                {
                    MessageBox.Show("Não foi possivel obter informações sobre o pagamento!", "Upps!");
                    return;
                }
                _formOpener.ShowDialog<frmPayment>(this, form => form.InitializeForUpdate(_provider, vm, PaymentContextTypeEnum.Revenue), (form, result) =>
                {
                    if (result == DialogResult.OK)
                    {
                        _reloadParent = true;
                        ReloadPaymentsAsync();
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Não foi possivel inicializar a janela de pagamentos\n{ex.Message}", "Erro de aplicação");
            }
        }

        private async Task ReloadPaymentsAsync()
        {
            try
            {
                // The stored revenue brings its payments and the settled state the payment change
                // stored; Gravar writes this copy back.
                var stored = await _financialCentralService.GetRevenueByIdAsync(_vmToUpdate.Revenue.Id).ConfigureAwait(true);
                // Only Settled is taken from the stored copy, so unsaved edits in the form's
                // fields are kept. A null result raises an exception that the catch below reports.
                _vmToUpdate.Revenue.Settled = stored.Revenue.Settled;
                ShowPayments(stored.Payments);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao recarregar os pagamentos\n{ex.Message}", "Erro de aplicação!");
            }
        }

        private void checkDueDate_CheckedChanged(object sender, EventArgs e)
        {
            // The picker stays disabled while there is no due date, which matches save writing
            // null in that case.
            datePickerDueDate.Enabled = checkDueDate.Checked;
        }

        /// <summary>
        /// Runs on every close, including the window's close button, and replaces the result the
        /// caller receives from ShowDialog.
        /// </summary>
        private void frmRevenue_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A payment added or removed changes the caller's list even if the revenue itself
            // was not saved.
            if (_reloadParent)
                DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Inserts, updates or deletes one payment that belongs to either an expense or a revenue. After
 * construction the caller must run InitializeForInsertMode or InitializeForUpdate; each one stores
 * the mode, resolves the financial service from the provider and loads payment methods into the
 * combo. Each edit of the value box is checked as it happens and sets _paymentValueOk, which
 * ValidateInputs reads along with the service number and the chosen method. Saving builds a new
 * PaymentEntity, or writes into the entity given for update, and passes it to the service. A
 * successful save or delete ends the form with DialogResult.OK, and the closing handler keeps that
 * result after inserts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DTO;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.Enums;
using VELTADEX.Enums;
using VELTADEX.Shared;
using Serilog;

namespace VELTADEX.Views.FinancialMovements.Payments
{
    public partial class frmPayment : Form
    {
        /// <summary>
        /// One logger shared by every instance, tagged with this form's type.
        /// </summary>
        private static readonly ILogger _logger = Log.ForContext<frmPayment>();
        protected IServicesProvider _provider;
        /// <summary>
        /// Set in ConfigureServices and null until an Initialize method runs, so a button pressed
        /// before that fails inside its handler's catch.
        /// </summary>
        private IFinancialMovementsCentralizedService _financialMovementsCentralizedService;
        /// <summary>
        /// Decides whether btnGravar inserts a new payment or updates _vmToUpdate.
        /// </summary>
        private ContextType _context;
        /// <summary>
        /// Entity being edited in update mode; btnGravar writes the edited fields into it and
        /// btnApagar reads its ids, so both need InitializeForUpdate first.
        /// </summary>
        private PaymentEntity _vmToUpdate;
        /// <summary>
        /// Written only by txtValor_TextChanged; true only while the box holds a number greater
        /// than zero.
        /// </summary>
        private bool _paymentValueOk;
        /// <summary>
        /// Parent id used only on insert; _paymentContextType decides whether it becomes ExpenseId
        /// or RevenueId.
        /// </summary>
        private int _expenseOrRevenueID;
        /// <summary>
        /// Set after a successful insert or update, so closing the form still reports OK even
        /// though insert mode keeps the form open for more entries.
        /// </summary>
        private bool _updateParentGrids;
        private PaymentContextTypeEnum _paymentContextType;

        public frmPayment()
        {
            InitializeComponent();

            this.MaximizeBox = false;
            this.groupPagamento.TabStop = false;
            this.Icon = Properties.Resources.payment;
        }


        /// <summary>
        /// Must run before any service call; both Initialize methods call it first.
        /// </summary>
        private void ConfigureServices(IServicesProvider provider)
        {
            _provider = provider;
            _financialMovementsCentralizedService = provider.Resolve<IFinancialMovementsCentralizedService>();
        }

        /// <summary>
        /// Sets insert mode for the given parent id. The method load is started but not awaited, so
        /// this returns before the combo is filled.
        /// </summary>
        public async void InitializeForInsertMode(int expenseOrRevenueID, IServicesProvider provider, PaymentContextTypeEnum paymentContextType)
        {
            try
            {
                _expenseOrRevenueID = expenseOrRevenueID;
                this._context = ContextType.Insert;
                this.Text = "Inserir novo pagamento";
                this._paymentContextType = paymentContextType;
                ConfigureServices(provider);

                this.InvokeIfRequired(() =>
                {
                    GetPaymentMethodsAsync().ConfigureAwait(false);
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao inicializar o formulário de pagamentos\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Fills the controls from vm, then waits for the method list and selects vm.MethodId in
        /// it. Setting txtValor.Text raises txtValor_TextChanged, so a stored value such as 12.5,
        /// shown as "12.50" or "12,50" depending on culture, is parsed back and marks the value as
        /// valid without any typing.
        /// </summary>
        public async void InitializeForUpdate(IServicesProvider provider, PaymentEntity vm, PaymentContextTypeEnum paymentContextType)
        {
            try
            {
                _vmToUpdate = vm;
                this._context = ContextType.Update;
                this.Text = "Actualizar pagamento";
                this._paymentContextType = paymentContextType;
                ConfigureServices(provider);

                this.InvokeIfRequired(() =>
                {
                    // A payment with no date shows today's date.
                    this.datePickerPagoData.Value = vm.PaymentDate ?? DateTime.Now;
                    this.txtNServico.Text = vm.ServiceNumber;
                    this.txtValor.Text = vm.Value.Value.ToString("N2");
                });

                // The list is loaded before the payment's method is selected in it.
                await GetPaymentMethodsAsync().ConfigureAwait(true);

                // SelectedValue is matched against the Value member, which is the method Id.
                this.comboFormasPag.SelectedValue = vm.MethodId;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao inicializar o formulário de pagamentos\n" + ex.Message, "Erro de aplicação");
            }

        }

        /// <summary>
        /// Loads the methods, adds a blank placeholder with Id 0 and binds anonymous Text/Value
        /// pairs sorted by Text. The empty name sorts first, so the placeholder stays at index 0,
        /// where ClearFields selects it and ValidateInputs rejects it. Example: methods "Numerário"
        /// (3) and "Cartão" (1) give "", "Cartão", "Numerário". A null or empty result leaves the
        /// combo unbound.
        /// </summary>
        private async Task GetPaymentMethodsAsync()
        {
            try
            {
                // ConfigureAwait(true) binds the combo on the UI thread.
                List<PaymentMethodEntity> paymentMethods = await _financialMovementsCentralizedService.GetPaymentMethodEntitiesAsync().ConfigureAwait(true);
                if (paymentMethods != null && paymentMethods.Any())
                {
                    this.comboFormasPag.DisplayMember = "Text";
                    this.comboFormasPag.ValueMember = "Value";

                    // ToList makes a new list, so the Insert below does not change the collection
                    // the service returned.
                    List<PaymentMethodEntity> list = paymentMethods.ToList();
                    list.Insert(0, new PaymentMethodEntity() { Id = 0, Name = string.Empty });

                    this.comboFormasPag.DataSource = list
                            .Select(f => new { Text = f.Name, Value = f.Id })
                            .OrderBy(x => x.Text)
                            .ToList();
                }
                else
                {
                    MessageBox.Show("Não foi possivel retornar uma lista de metodos de pagamento da base de dados", "Upps!");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                MessageBox.Show("Não foi possivel retornar uma lista de metodos de pagamento da base de dados\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Checks the value, the service number and then the method, in that order; the first
        /// failure shows its message and returns false. A SelectedValue of 0 is the blank
        /// placeholder.
        /// </summary>
        private bool ValidateInputs()
        {
            if (!_paymentValueOk)
            {
                MessageBox.Show("Insira o valor do pagamento", "Dados incorrentos");
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtNServico.Text))
            {
                MessageBox.Show("Insira o numero de serviço", "Dados incorrentos");
                return false;
            }

            if ((int)comboFormasPag.SelectedValue == 0)
            {
                MessageBox.Show("Selecione um método de pagamento", "Dados incorrentos");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clearing txtValor raises its TextChanged handler, which sets _paymentValueOk back to
        /// false, so the next save needs a new value. Index 0 is the blank method.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                this.InvokeIfRequired(() =>
                {
                    this.datePickerPagoData.Value = DateTime.Now;
                    this.txtNServico.Text = string.Empty;
                    this.txtValor.Text = string.Empty;
                    this.comboFormasPag.SelectedIndex = 0;
                });
            }
            catch (Exception)
            {
                MessageBox.Show("Ocorreu um erro ao limpar o formulário de pagamentos", "Ups!");
            }

        }

        /// <summary>
        /// In insert mode a new entity gets exactly one of ExpenseId or RevenueId, and the form
        /// stays open with cleared fields for another entry. In update mode the fields are written
        /// into _vmToUpdate and DialogResult is set to OK, which closes the form when it was opened
        /// with ShowDialog.
        /// </summary>
        private async void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                if (_context == ContextType.Insert)
                {
                    if (ValidateInputs())
                    {
                        var vm = new PaymentEntity();
                        // Exactly one of the two parent keys is filled and the other stays null,
                        // according to the context passed at initialization.
                        vm.ExpenseId = _paymentContextType == PaymentContextTypeEnum.Expense ? this._expenseOrRevenueID : (int?)null;
                        vm.RevenueId = _paymentContextType == PaymentContextTypeEnum.Revenue ? this._expenseOrRevenueID : (int?)null;
                        vm.MethodId = (int)comboFormasPag.SelectedValue;
                        vm.PaymentDate = datePickerPagoData.Value;
                        vm.ServiceNumber = txtNServico.Text;
                        vm.Value = decimal.Parse(txtValor.Text);

                        bool result = await _financialMovementsCentralizedService.InsertPaymentAsync(vm, this._paymentContextType).ConfigureAwait(false);
                        if (result)
                        {
                            ClearFields();
                            this.FireNotification("VELTADEX Pagamentos", "Pagamento inserido com sucesso");
                            _updateParentGrids = true;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possivel inserir o pagamento", "Upss!");
                        }
                    }
                }
                else
                {
                    if (ValidateInputs())
                    {

                        _vmToUpdate.MethodId = (int)comboFormasPag.SelectedValue;
                        _vmToUpdate.PaymentDate = datePickerPagoData.Value;
                        _vmToUpdate.ServiceNumber = txtNServico.Text;
                        _vmToUpdate.Value = decimal.Parse(txtValor.Text);

                        bool result = await _financialMovementsCentralizedService.UpdatePaymentAsync(_vmToUpdate, this._paymentContextType).ConfigureAwait(false);
                        if (result)
                        {
                            this.FireNotification("VELTADEX Pagamentos", "Pagamento inserido com sucesso");

                            ClearFields();
                            _updateParentGrids = true;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            MessageBox.Show("Não foi possivel atualizar o pagamento", "Upss!");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um ero ao procerssar o pagamento.\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Runs on every keystroke and on every change the code makes to the text. Text that cannot
        /// be parsed, or a value of 0 or less, shows a message and empties the box; emptying it
        /// runs this handler again with empty text, which leaves the flag false. Example: "12" sets
        /// the flag, "0" and "abc" are both cleared.
        /// </summary>
        private void txtValor_TextChanged(object sender, EventArgs e)
        {
            _paymentValueOk = false;
            if (!string.IsNullOrEmpty(txtValor.Text))
            {
                // A trailing comma is left out of the check, so that a value typed as "12," mid-entry
                // is not rejected before the decimals are typed; the box keeps it.
                decimal value;
                if (decimal.TryParse(txtValor.Text.TrimEnd(','), out value) == false)
                {
                    MessageBox.Show("Insira apenas numeros separados por virgula ou ponto.", "Dados incorretos");
                    txtValor.Text = "";
                }
                else
                {
                    if (value > 0)
                    {
                        _paymentValueOk = true;
                    }
                    else
                    {
                        MessageBox.Show("O valor do pagamento tem de ser superior a 0", "Dados incorretos");
                        txtValor.Text = "";
                    }
                }
            }
        }

        private async void btnApagar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show("Tem a certeza que pretende elminar a despesa?", "CGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The parent id is taken from ExpenseId or RevenueId according to
                    // _paymentContextType, together with the payment's own Id. This relies on
                    // _vmToUpdate, so it only works in update mode.
                    bool result = _paymentContextType == PaymentContextTypeEnum.Expense
                        ? await _financialMovementsCentralizedService.DeletePaymentForExpenseAsync(_vmToUpdate.ExpenseId.Value, _vmToUpdate.Id).ConfigureAwait(false)
                        : await _financialMovementsCentralizedService.DeletePaymentForRevenueAsync(_vmToUpdate.RevenueId.Value, _vmToUpdate.Id).ConfigureAwait(false);
                    if (result)
                    {
                        this.FireNotification("CGI - Pagamentos", "Pagamento eliminado com sucesso");
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possivel eliminar o pagamento", "Ups!");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro no procedimento de elminiação do pagamento\n"+ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// When an insert succeeded and the form is then closed with Cancel or the window's close
        /// button, forcing OK tells the caller to refresh its grids.
        /// </summary>
        private void frmPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._updateParentGrids)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so cancelling after a successful insert still reports OK.
            this.Close();
        }
    }
}

/*
 * Windows Forms dialog that inserts a new expense or edits a stored one, and in edit mode lists,
 * adds, edits and deletes the expense's payments. A caller must first run
 * InitializeForInsertModeAsync or InitializeForUpdateModeAsync; both resolve the services through
 * ConfigureServices and fill the commonhold, supplier and rubric pickers. EnableDisableComboBoxes
 * runs on each picker change and enables the document and zone groups and the two save buttons
 * only when a rubric and a supplier are chosen. The save buttons check the document number, the
 * value flag kept by txtPaymentValue_TextChanged and the description, then
 * SaveExpenseToDatabaseAsync inserts or updates and can generate and open a printable document.
 * Payment changes go through frmPayment, followed by ReloadPaymentsAsync, and set _reloadParent so
 * that closing the form returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Enums;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Properties;
using VELTADEX.Reports.Generators;
using VELTADEX.Shared;
using VELTADEX.UIHelpers;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.Views.Entidades;
using VELTADEX.Views.FinancialMovements.Payments;
using VELTADEX.Documents;
using Serilog;
using VELTADEX.Documents.TemplateBuilders;

namespace VELTADEX.Views.FinancialMovements.Expenses
{
    public partial class frmExpenses : Form
    {
        #region Members

        /// <summary>
        /// Chooses between the insert and update paths in SaveExpenseToDatabaseAsync and gates the
        /// payment and delete handlers; set only by the two Initialize methods.
        /// </summary>
        private ContextType _context;
        /// <summary>
        /// The expense being edited with its supplier and payments; assigned only in update mode,
        /// so code that reads it is guarded by _context or reachable only through update-mode
        /// controls.
        /// </summary>
        private ExpenseCRUDEntity _vmToUpdate;
        private ExpenseOrRevenueReportBuilder _expenseOrRevenueReport;
        /// <summary>
        /// Kept after ConfigureServices because the payment and supplier windows are handed the
        /// same provider.
        /// </summary>
        protected IServicesProvider _provider;
        protected ICondominioService _condominioService;
        protected IFormOpener _formOpener;
        private IFinancialMovementsCentralizedService _financialCentralService;
        /// <summary>
        /// True only while txtPaymentValue holds a number above zero; written solely by
        /// txtPaymentValue_TextChanged and read by both save buttons.
        /// </summary>
        private bool _expenseValueOk;
        /// <summary>
        /// Commonhold id to preselect in insert mode; may be null when the caller passes none.
        /// </summary>
        private string _commonholdId;
        /// <summary>
        /// Set after any payment insert, edit or delete so that FormClosing reports DialogResult.OK
        /// and the caller can refresh.
        /// </summary>
        private bool _reloadParent;
        /// <summary>
        /// Opens the file whose path the report builder returns after a save with printing.
        /// </summary>
        private DocumentManager _documentManager;
        private static readonly Serilog.ILogger _logger = Log.ForContext(typeof(frmExpenses));

        #endregion Members

        #region Constructor

        /// <summary>
        /// Only builds the controls; no service is available until one of the Initialize methods
        /// runs ConfigureServices.
        /// </summary>
        public frmExpenses()
        {
            this.Icon = Properties.Resources.Expense;
            InitializeComponent();
            // The due-date check box starts unchecked, so the due-date picker starts disabled;
            // checkDueDate_CheckedChanged keeps them in step afterwards.
            this.datePickerdueDate.Enabled = this.checkDueDate.Checked;
            this.MaximizeBox = false;
            // Whole-row single selection is what lets the edit and delete handlers require exactly
            // one entry in SelectedRows and read its Id cell.
            this.dataGridPayments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridPayments.MultiSelect = false;

            // Hooked here rather than in the designer; it removes the focus rectangle from every
            // painted payment row.
            this.dataGridPayments.RowPrePaint += this.dataGridPayments_RowPrePaint;
            this.groupDocFornecedor.TabStop = false;
            this.groupPagamentos.TabStop = false;
            this.groupReparticaoZonas.TabStop = false;
            this.groupZonas.TabStop = false;
        }

        /// <summary>
        /// Clears the Focus flag from the parts to paint, leaving selection colours and cell
        /// content unchanged.
        /// </summary>
        private void dataGridPayments_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) =>
            e.PaintParts &= ~DataGridViewPaintParts.Focus;

        #region service provider

        /// <summary>
        /// Every handler that talks to the database, the form opener or the report builder depends
        /// on these fields, so this must run before the form is used; both Initialize methods call
        /// it first.
        /// </summary>
        private void ConfigureServices(IServicesProvider provider)
        {
            _provider = provider;
            _condominioService = provider.Resolve<ICondominioService>();
            _formOpener = provider.Resolve<IFormOpener>();
            _financialCentralService = provider.Resolve<IFinancialMovementsCentralizedService>();
            _expenseOrRevenueReport = provider.Resolve<ExpenseOrRevenueReportBuilder>();
            _documentManager = provider.Resolve<DocumentManager>();
        }

        #endregion service provider

        #endregion Constructor



        #region Initialize

        /// <summary>
        /// Prepares a blank form for a new expense: payments cannot exist yet, so the payments
        /// group is hidden and the delete buttons are disabled, then the commonhold list, rubrics
        /// and suppliers are loaded.
        /// </summary>
        public async Task InitializeForInsertModeAsync(IServicesProvider provider, string commonholdId = null)
        {

            _commonholdId = commonholdId;
            this._context = ContextType.Insert;
            this.Text = "Inserir nova despesa";
            this.btnEliminarDespesa.Enabled = false;
            this.btnEliminarPagamento.Enabled = false;
            this.groupPagamentos.Enabled = false;
            this.groupPagamentos.Visible = false;
            
            ConfigureServices(provider);
            this.FireNotification("A inicializer serviços de despesas", "A consultar listas de condominios, fornecedores e rubricas");
            // ConfigureAwait(true) keeps the continuation on the UI thread, which the following
            // control assignments need.
            await this.ctlCommonholdAutoComplete.LoadDataAsync(this._condominioService).ConfigureAwait(true);
            // Preselects the commonhold by id only; with a null id no specific commonhold is
            // requested.
            this.ctlCommonholdAutoComplete.SelectedItem = new CondominioKey() { ID = this._commonholdId };
            // The rubric and supplier loads are started inside this delegate and their tasks are
            // not awaited here.
            this.InvokeIfRequired(() =>
            {
                this.GetRubricsAsync();
                this.GetSuppliersAsync();
            });



        }

        /// <summary>
        /// Prepares the form to edit vm: payment buttons are enabled, Limpar is disabled, payment
        /// totals and grid are filled from vm, and once the pickers are loaded every editable field
        /// is copied from vm.Expense.
        /// </summary>
        public async Task InitializeForUpdateModeAsync(IServicesProvider provider, ExpenseCRUDEntity vm)
        {

            this._context = ContextType.Update;
            this.Text = "Actualizar despesa";
            this.btnInserirPagamento.Enabled = true;
            this.btnEditarPagamento.Enabled = true;
            this.btnLimpar.Enabled = false;
            ConfigureServices(provider);
            this.FireNotification("A inicializer serviços de despesas", "A consultar listas de condominios, fornecedores e rubricas");
            _vmToUpdate = vm;

            // A null or empty payment list falls to the else branch, which shows 0.00 paid and the
            // whole expense value as due.
            if (this._vmToUpdate.Payments != null && this._vmToUpdate.Payments.Any())
            {
                // Sum over nullable values skips nulls, so .Value is safe here; for an expense of
                // 100 with payments of 30 and 45.50 the boxes show 75.50 paid and 24.50 due.
                this.txtTotalPaid.Text = this._vmToUpdate.Payments.Sum(x => x.Value).Value.ToString("N2");
                this.txtTotalInDue.Text = ((this._vmToUpdate.Expense.Value) - (this._vmToUpdate.Payments.Sum(x => x.Value).Value)).ToString("N2");
                // The grid is bound to an anonymous projection, so its columns are named after
                // these four properties; SetPaymentListDataGridColumns and the payment handlers
                // look columns up by those names.
                this.dataGridPayments.DataSource = this._vmToUpdate.Payments.Select(p => new
                {
                    p.Id,
                    p.PaymentDate,
                    p.ServiceNumber,
                    p.Value
                }).ToList();
                SetPaymentListDataGridColumns();
            }
            else
            {
                this.txtTotalPaid.Text = "0.00";
                this.txtTotalInDue.Text = (vm.Expense.Value).ToString("N2");
            }
            // The commonhold list is loaded before the stored commonhold id is selected in it.
            await this.ctlCommonholdAutoComplete.LoadDataAsync(this._condominioService).ConfigureAwait(true);
            this.ctlCommonholdAutoComplete.SelectedItem = new CondominioKey() { ID = this._vmToUpdate.Expense.CommonholdId };
            // InitializeForUpdateModeAsync does not await this delegate, so it can return before
            // the fields below are filled; the delegate reports its own errors through its
            // try/catch.
            this.InvokeIfRequired(async () =>
            {

                try
                {

                    // Both pickers must hold their data sources before SelectedValue can match the
                    // stored supplier and rubric ids.
                    await this.GetRubricsAsync().ConfigureAwait(true);
                    await this.GetSuppliersAsync().ConfigureAwait(true);
                    // Selecting a supplier and a rubric fires their SelectedIndexChanged handlers,
                    // which enables the document group and the save buttons.
                    this.comboFornecedores.SelectedValue = this._vmToUpdate.Supplier.Id;
                    this.comboRubricas.SelectedValue = this._vmToUpdate.Expense.RubricId;
                    this.txtDescricao.Text = this._vmToUpdate.Expense.Description;
                    this.txtSupplierNdoc.Text = this._vmToUpdate.Expense.DocumentNumber;
                    this.datePickerExpenseDate.Value = this._vmToUpdate.Expense.ExpenseDate;
                    // Checking the box fires checkDueDate_CheckedChanged and enables the picker;
                    // with no stored due date the picker keeps its current value.
                    this.checkDueDate.Checked = this._vmToUpdate.Expense.DueDate != null;
                    this.datePickerdueDate.Value = this._vmToUpdate.Expense.DueDate ?? this.datePickerdueDate.Value;
                    // Assigning the text fires txtPaymentValue_TextChanged, which sets
                    // _expenseValueOk for a positive stored value so the form can be saved without
                    // retyping it.
                    this.txtPaymentValue.Text = this._vmToUpdate.Expense.Value.ToString("N2");
                    this.checkTemFatura.Checked = this._vmToUpdate.Expense.Invoice;


                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Ocorreu um erro ao arrancar os dados da despesa\n{ex.Message}", "Erro de aplicação");
                    _logger.Error(ex, "Ocorreu um erro ao contultar os atributos da despesa");
                }

            });
        }

        /// <summary>
        /// Must run after every DataSource assignment on the payment grid, because rebinding
        /// regenerates the columns and drops these settings.
        /// </summary>
        private void SetPaymentListDataGridColumns()
        {
            this.dataGridPayments.Columns["Id"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridPayments.Columns["PaymentDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridPayments.Columns["ServiceNumber"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridPayments.Columns["Value"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The Id column is hidden but kept, since edit, delete and double-click read the
            // payment id from it.
            this.dataGridPayments.Columns["Id"].Visible = false;
            this.dataGridPayments.Columns["PaymentDate"].HeaderText = "Data pagamento";
            this.dataGridPayments.Columns["ServiceNumber"].HeaderText = "Nº Serviço";
            this.dataGridPayments.Columns["Value"].HeaderText = "Valor";
            // Makes every payment cell read-only; payments change only through frmPayment or
            // deletion.
            foreach (DataGridViewColumn column in this.dataGridPayments.Columns)
            {
                column.ReadOnly = true;
            }
        }

        #endregion Initialize



        #region PopulateForms


        /// <summary>
        /// Fills the supplier picker with a blank first entry followed by the suppliers sorted by
        /// name; shows a message when the service returns nothing or throws, leaving the picker as
        /// it was.
        /// </summary>
        private async Task GetSuppliersAsync()
        {
            try
            {
                var suppliers = await _financialCentralService.GetSuppliesrComboBoxEntityListAsync().ConfigureAwait(true);
                if (suppliers != null && suppliers.Any())
                {
                    // DisplayMember and ValueMember are set before DataSource, so the binding uses
                    // Text and Value from the anonymous items.
                    this.comboFornecedores.DisplayMember = "Text";
                    this.comboFornecedores.ValueMember = "Value";
                    var supplierList = suppliers.ToList();
                    // The blank entry with Id 0 has an empty name, which sorts ahead of any
                    // non-empty name, so it stays at index 0 where EnableDisableComboBoxes treats
                    // it as no supplier chosen.
                    supplierList.Insert(0, new SupplierComboBoxEntity { Id = 0, Name = string.Empty });
                    this.comboFornecedores.DataSource = supplierList.Select(f => new { Text = f.Name, Value = f.Id }).OrderBy(x => x.Text).ToList();
                    return;
                }
                MessageBox.Show("Não foram encontrados fornecedores", "Upps!");
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                MessageBox.Show($"Não foi possivel retornar uma lista de fornecedores da base de dados\n{ex.Message}", "Erro de aplicação");
            };
        }

        /// <summary>
        /// Same pattern as GetSuppliersAsync for rubrics: blank entry with Id 0 at the top, names
        /// sorted, and a message when the list is null, empty or fails to load.
        /// </summary>
        private async Task GetRubricsAsync()
        {
            try
            {
                var rubrics = await _financialCentralService.GetRubricsAsync().ConfigureAwait(true);
                if (rubrics != null && rubrics.Any())
                {
                    this.comboRubricas.DisplayMember = "Text";
                    this.comboRubricas.ValueMember = "Value";
                    var rubricList = rubrics.ToList();
                    rubricList.Insert(0, new RubricEntity { Id = 0, Name = string.Empty });
                    this.comboRubricas.DataSource = rubricList.Select(f => new { Text = f.Name, Value = f.Id }).OrderBy(x => x.Text).ToList();
                    return;
                }
                MessageBox.Show("Não foi possivel retornar uma lista de Rubricas da base de dados", "Upps!");

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                MessageBox.Show($"Não foi possivel retornar uma lista de Rubricas da base de dados\n{ex.Message}", "Erro de aplicação");
            }
        }  
        

        #endregion PopulateForms

        #region Form interactions

        /// <summary>
        /// Gates editing on rubric and supplier: only when both pickers are off index 0 are the
        /// document group, the zone-split group and both save buttons enabled. Commonhold selection
        /// triggers this check but is not part of the condition.
        /// </summary>
        private void EnableDisableComboBoxes()
        {
            // An index of -1, as in a picker that holds no items, also passes this test.
            if (comboRubricas.SelectedIndex != 0 && comboFornecedores.SelectedIndex != 0)
            {
                groupDocFornecedor.Enabled = true;
                groupReparticaoZonas.Enabled = true;
                btnGravar.Enabled = true;
                btnGravarImprimir.Enabled = true;
            }
            else
            {
                groupDocFornecedor.Enabled = false;
                groupReparticaoZonas.Enabled = false;
                btnGravar.Enabled = false;
                btnGravarImprimir.Enabled = false;
            }

        }

        /// <summary>
        /// Builds an ExpenseEntity from the controls, inserts it or copies it onto
        /// _vmToUpdate.Expense and updates that, then on success clears the form and, when printDoc
        /// is true, reloads the saved expense and opens a generated document. Any exception from
        /// the parsing, casts or service calls ends in the outer catch.
        /// </summary>
        internal async Task SaveExpenseToDatabaseAsync(bool printDoc = false)
        {
            try
            {
                // The listed buttons are handed to a handler whose lifetime spans the whole save,
                // including printing.
                using (new LongTaskRunningStateHandler(this, new Button[] { this.btnEditarPagamento, this.btnEliminarDespesa, this.btnEliminarPagamento, this.btnFornecedores, this.btnGravar, this.btnGravarImprimir, this.btnInserirPagamento, this.btnLimpar }))
                {
                    (bool, int) resultTuple = (false, 0);

                    if (this.checkDueDate.Checked && string.IsNullOrEmpty(this.txtSupplierNdoc.Text))
                    {
                        MessageBox.Show("A opção fatura fornecedor esta selecionada, o numero do documento não pode estar vazio", "Dados incompletos");
                        return;
                    }
                    // The casts assume bound integer values from the pickers; CommonholdId reads
                    // SelectedItem.ID, so a null commonhold selection throws here and ends in the
                    // outer catch. decimal.Parse uses the current culture, like the TryParse in
                    // txtPaymentValue_TextChanged.
                    var expense = new ExpenseEntity()
                    {
                        RubricId = (int)comboRubricas.SelectedValue,
                        CreatedAt = DateTime.Now,
                        DocumentNumber = string.IsNullOrEmpty(txtSupplierNdoc.Text) ? null : txtSupplierNdoc.Text,
                        Invoice = this.checkTemFatura.Checked,
                        SupplierId = (int)comboFornecedores.SelectedValue,
                        Description = txtDescricao.Text,
                        ExpenseDate = this.datePickerExpenseDate.Value,
                        CommonholdId = this.ctlCommonholdAutoComplete.SelectedItem.ID,
                        Value = decimal.Parse(this.txtPaymentValue.Text)

                    };

                    // DueDate is left unset unless the due-date box is checked.
                    if (this.checkDueDate.Checked)
                        expense.DueDate = this.datePickerdueDate.Value;

                    // resultTuple carries success and the expense id; insert gets both from the
                    // service, update takes the existing id so printing can reload the record
                    // either way.
                    if (this._context == ContextType.Insert)
                    {
                        resultTuple = await _financialCentralService.InsertExpenseAsync(expense).ConfigureAwait(true);
                    }
                    else
                    {

                        // Copying onto the loaded entity keeps fields the form never shows, such
                        // as Id, Settled and ExpenseNumber, at their stored values; CreatedAt from
                        // the new entity is used only on insert.
                        this._vmToUpdate.Expense.RubricId = expense.RubricId;
                        this._vmToUpdate.Expense.DocumentNumber = expense.DocumentNumber;
                        this._vmToUpdate.Expense.Invoice = expense.Invoice;
                        this._vmToUpdate.Expense.SupplierId = expense.SupplierId;
                        this._vmToUpdate.Expense.Description = expense.Description;
                        this._vmToUpdate.Expense.ExpenseDate = this.datePickerExpenseDate.Value;
                        this._vmToUpdate.Expense.DueDate = expense.DueDate;
                        this._vmToUpdate.Expense.CommonholdId = expense.CommonholdId;
                        this._vmToUpdate.Expense.Value = decimal.Parse(this.txtPaymentValue.Text);

                        var sucess = await _financialCentralService.UpdateExpenseAsync(this._vmToUpdate.Expense).ConfigureAwait(true);
                        resultTuple.Item1 = sucess;
                        resultTuple.Item2 = this._vmToUpdate.Expense.Id;
                    }

                    // On failure a message is shown and nothing is cleared, so the user can retry
                    // with the same input.
                    if (resultTuple.Item1)
                    {
                        // Clearing resets both pickers to index 0, which through
                        // EnableDisableComboBoxes disables the save buttons until new choices are
                        // made.
                        ClearFields();
                        if (this._context == ContextType.Insert)
                        {
                            this.FireNotification("VELTADEX", "Despesa inserida com sucesso");
                        }
                        else
                        {
                            this.FireNotification("VELTADEX", "Despesa atualizada com sucesso");
                        }

                        // Printing reloads the expense by id so the document shows stored values
                        // such as ExpenseNumber and the rubric name rather than the form's own.
                        if (printDoc)
                        {
                            var dataToPrint = await _financialCentralService.GetExpenseByIdAsync(resultTuple.Item2).ConfigureAwait(true);
                            var commonholdDTO = await this._condominioService.GetCondominioAsync(dataToPrint.Expense.CommonholdId).ConfigureAwait(true);


                            try
                            {
                                // PaymentDate on the document is the latest payment date, or null
                                // when there are no payments; an exception in this block is shown
                                // without undoing the save.
                                DateTime? maxPaymentDate = null;
                                if (dataToPrint.Payments != null && dataToPrint.Payments.Count() != 0)
                                    maxPaymentDate = dataToPrint.Payments.Max(x => x.PaymentDate).Value;

                                ReportRevenuOrExpenseDoc reportData = new ReportRevenuOrExpenseDoc()
                                {
                                    Commonhold = $"{commonholdDTO.Key.ID} - {commonholdDTO.Key.Nome}",
                                    CommonholdAddress = commonholdDTO.Morada,
                                    Revenue = false,
                                    Supplier = dataToPrint.Supplier.Name,
                                    Rubric = dataToPrint.Expense.Rubric.Name,
                                    Description = dataToPrint.Expense.Description,
                                    ReleaseNumber = dataToPrint.Expense.ExpenseNumber,
                                    Value = dataToPrint.Expense.Value,
                                    IssueDate = dataToPrint.Expense.ExpenseDate,
                                    PaymentDate = maxPaymentDate,
                                    DueDate = dataToPrint.Expense.DueDate
                                };

                                // The builder returns a result whose Message holds the generated
                                // file path on success and an error text otherwise.
                                var docResult = await this._expenseOrRevenueReport.GenerateDoc(reportData, CancellationToken.None).ConfigureAwait(true);

                                if (docResult.Success)
                                {
                                    this._documentManager.OpenFile(docResult.Message);
                                }
                                else
                                {
                                    MessageBox.Show($"Ocorreu um erro ao gerar docx das despesa\ncContudo pode consultar se o documento esta preenchido\n{docResult.Message}", "Erro de aplicação");
                                }


                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex.Message);
                                MessageBox.Show($"Ocorreu um erro ao imprimir a despesa\n{ex.Message}\n{ex.Message}", "Erro de aplicação");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show($"A operação não executou devidamente, a despesa não foi inserida/atualizada",
                            "Erro de aplicação");
                    }


                }
                // Reached whenever the using block finishes without an exception, including after
                // a failed save reported by the service; the early return for a missing document
                // number exits before this line.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                // When an inner exception exists, the message prefers its own inner exception's
                // text, falling back to the inner message.
                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException.Message);
                    MessageBox.Show($"Não foi possivel registar nova despesa\n{ex.Message}\n{ex.InnerException.InnerException?.Message ?? ex.InnerException.Message}", "Erro de aplicação");
                    return;
                }
                MessageBox.Show($"Não foi possivel registar nova despesa\n{ex.Message}", "Erro de aplicação");
            }
        }

        private void comboRubricas_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableComboBoxes();
        }

        private void comboFornecedores_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableComboBoxes();
        }

        /// <summary>
        /// Checks run in this order: document number length, then the value flag, then the
        /// description; the first failure shows a message and stops before saving.
        /// </summary>
        private async void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                // A number longer than 15 characters is rejected with the excess count: 18
                // characters gives "em 3 caracteres". Whitespace-only text skips this check.
                if (!string.IsNullOrWhiteSpace(txtSupplierNdoc.Text) && txtSupplierNdoc.Text.Length > 15)
                {
                    MessageBox.Show($"O comprimento do numero de fornecedor excede o limite máximo em {Math.Abs(txtSupplierNdoc.Text.Length - 15)} caracteres", "Dados incompatíveis");
                    return;
                }

                if (this._expenseValueOk)
                {

                    if (string.IsNullOrWhiteSpace(this.txtDescricao.Text))
                    {
                        MessageBox.Show("Insira uma descrição", "Dados incompatíveis");
                        return;
                    }
                    // printDoc defaults to false, so this path saves without generating a
                    // document.
                    await SaveExpenseToDatabaseAsync().ConfigureAwait(true);
                }
                else
                {
                    MessageBox.Show("Retifique o valor da despesa", "Dados incompatíveis");
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Ocorreu um erro ao gravar a despesas");
                MessageBox.Show("Ocorreu um erro", "Erro de aplicação");
            }

        }


        /// <summary>
        /// Resets the main inputs to an empty entry; the value box, dates other than the expense
        /// date, and the payment grid are left as they are.
        /// </summary>
        internal void ClearFields()
        {
            this.InvokeIfRequired(() =>
            {
                checkDueDate.Checked = false;
                checkRubricasOrcamentadas.Checked = false;
                checkTemFatura.Checked = false;
                txtDescricao.Text = string.Empty;
                txtSupplierNdoc.Text = string.Empty;
                radioProporOrcamento.Checked = true;
                ctlCommonholdAutoComplete.SelectedItem = null;
                // Setting index 0 selects the blank entry, firing SelectedIndexChanged and
                // EnableDisableComboBoxes.
                comboFornecedores.SelectedIndex = 0;
                comboRubricas.SelectedIndex = 0;
                datePickerExpenseDate.Value = DateTime.Now;
            });
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        /// <summary>
        /// Same checks and order as btnGravar_Click, then saves with printDoc set to true; the
        /// catch reports inner exceptions the same way as SaveExpenseToDatabaseAsync.
        /// </summary>
        private async void btnGravarImprimir_Click(object sender, EventArgs e)
        {

            try
            {

                if (!string.IsNullOrWhiteSpace(txtSupplierNdoc.Text) && txtSupplierNdoc.Text.Length > 15)
                {
                    MessageBox.Show($"O comprimento do numero de fornecedor excede o limite máximo em {Math.Abs(txtSupplierNdoc.Text.Length - 15)} caracteres", "Dados incompatíveis");
                    return;
                }

                if (this._expenseValueOk)
                {

                    if (string.IsNullOrWhiteSpace(this.txtDescricao.Text))
                    {
                        MessageBox.Show("Insira uma descrição", "Dados incompatíveis");
                        return;
                    }

                    await SaveExpenseToDatabaseAsync(true).ConfigureAwait(true);
                    return;
                }
                MessageBox.Show("Retifique o valor da despesa", "Dados incompatíveis");


            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException.Message);
                    MessageBox.Show($"Não foi possivel registar nova despesa\n{ex.Message}\n{ex.InnerException.InnerException?.Message ?? ex.InnerException.Message}", "Erro de aplicação");
                    return;
                }
                MessageBox.Show($"Não foi possivel registar nova despesa\n{ex.Message}", "Erro de aplicação");
            }
        }

        /// <summary>
        /// Turns a close after any payment change into DialogResult.OK, so the caller sees the
        /// change even if the expense itself was not saved.
        /// </summary>
        private void frmExpenses_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._reloadParent)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps the due-date picker usable only while a due date is wanted; the save uses the
        /// picker only when this box is checked.
        /// </summary>
        private void checkDueDate_CheckedChanged(object sender, EventArgs e)
        {
            this.datePickerdueDate.Enabled = this.checkDueDate.Checked;
        }

        #endregion Form interactions

        #region Form validation

        /// <summary>
        /// Runs on every text change, so each partial entry is tested as typed: a lone "-" fails to
        /// parse and a box holding just "0" fails the positive test, each clearing the box.
        /// Clearing re-enters this handler, which stops at the empty check.
        /// </summary>
        private void txtPaymentValue_TextChanged(object sender, EventArgs e)
        {
            // Accepts any number the current culture parses. Zero, negative or unparsable input
            // shows a message and empties the box; an empty box is not valid and shows none.
            _expenseValueOk = false;
            if (string.IsNullOrEmpty(txtPaymentValue.Text))
                return;
            if (!decimal.TryParse(txtPaymentValue.Text, out var valueTest))
            {
                MessageBox.Show("Insira apenas numeros separados por virgula ou ponto.", "Dados incorrentos");
                txtPaymentValue.Text = "";
              
            }
            else if (valueTest > 0)
            {
                _expenseValueOk = true;
            }
            else
            {
                MessageBox.Show("O valor da despesa tem de ser superior a 0", "Dados incorrentos");
                txtPaymentValue.Text = "";
                
                
            }

        }

        #endregion Form validation

        #region List Interactions

        /// <summary>
        /// Refreshes totals and the payment grid from the stored expense after a payment change;
        /// with 100 expense value and one 40 payment it shows 40.00 paid and 60.00 due. A null
        /// payment list leaves the display untouched.
        /// </summary>
        private async Task ReloadPaymentsAsync()
        {
            try
            {
                // The stored expense brings its payments and the settled state the payment change
                // stored; Gravar writes this copy back.
                var stored = await _financialCentralService.GetExpenseByIdAsync(_vmToUpdate.Expense.Id).ConfigureAwait(true);
                this._vmToUpdate.Expense.Settled = stored.Expense.Settled;
                var payments = stored.Payments;

                if (payments != null && payments.Any())
                {
                    // GetValueOrDefault turns a sum of nulls into 0, so the totals always format.
                    this.txtTotalPaid.Text = payments.Sum(x => x.Value).GetValueOrDefault().ToString("N2");
                    this.txtTotalInDue.Text = (this._vmToUpdate.Expense.Value - (payments.Sum(x => x.Value).GetValueOrDefault())).ToString("N2");
                    this.dataGridPayments.DataSource = payments.Select(p => new
                    {
                        p.Id,
                        p.PaymentDate,
                        p.ServiceNumber,
                        p.Value
                    }).ToList();
                    // Rebinding recreated the columns, so their headers, widths and hidden Id are
                    // reapplied.
                    SetPaymentListDataGridColumns();
                }
                else if(payments != null && !payments.Any())
                {
                    // With no payments left the totals show 0.00 paid and the full value due, and
                    // the grid is unbound.
                    this.InvokeIfRequired(() =>
                    {
                        this.txtTotalPaid.Text = payments.Sum(x => x.Value).GetValueOrDefault().ToString("N2");
                        this.txtTotalInDue.Text = this._vmToUpdate.Expense.Value.ToString("N2");
                        this.dataGridPayments.DataSource = null;
                    });
                        
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao recarregar as despesas\n{ex.Message}", "Erro de aplicação!");
            };
        }

        #endregion List Interactions

        #region Payments Interaction
        /// <summary>
        /// Only in update mode does this open frmPayment for the current expense id; in insert mode
        /// the click does nothing.
        /// </summary>
        private void btnInserirPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._context == ContextType.Update)
                    this._formOpener.ShowDialog<frmPayment>(this, form => form.InitializeForInsertMode(this._vmToUpdate.Expense.Id, this._provider, PaymentContextTypeEnum.Expense), async (form, result) =>
                    {
                        // Only an OK result marks the parent for reload and refreshes the payment
                        // list.
                        if (result == DialogResult.OK)
                        {
                            this._reloadParent = true;
                            await this.ReloadPaymentsAsync().ConfigureAwait(true);
                        }
                    });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Não foi possivel inicializar a janela de pagamentos\n{ex.Message}", "Erro de aplicação");
            }
        }

        /// <summary>
        /// Deletes the single selected payment after a Yes confirmation; a false result from the
        /// service leaves the list unchanged with no message.
        /// </summary>
        private async void btnEliminarPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridPayments.SelectedRows.Count == 1)
                {

                    // Reads the hidden Id column set up by SetPaymentListDataGridColumns.
                    var paymentId = (int)dataGridPayments.SelectedRows[0].Cells["Id"].Value;
                    var confirmationResult = MessageBox.Show("Tem a certeza que pretende eliminar o pagamento", "Aviso!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (confirmationResult == DialogResult.Yes)
                    {

                        // On success the change is flagged for the parent and the totals and grid
                        // are reloaded from storage.
                        if (await _financialCentralService.DeletePaymentForExpenseAsync(this._vmToUpdate.Expense.Id, paymentId).ConfigureAwait(true))
                        {
                            this._reloadParent = true;
                            this.FireNotification("VELTADEX", "Pagamento eliminado com sucesso");
                            await ReloadPaymentsAsync().ConfigureAwait(true);
                        }
                    }

                }
                else
                {
                    MessageBox.Show("Não parece ter um pagamento selecionado, clique sobre um para o selecionar", "Upps!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao tentar eliminar o pagamento\n{ex.Message}", "Erro de aplicação");
            }
        }

        /// <summary>
        /// In update mode, after a Yes confirmation, deletes the loaded expense; in insert mode the
        /// click does nothing.
        /// </summary>
        private async void btnEliminarDespesa_Click(object sender, EventArgs e)
        {

        try
        {
            if (this._context == ContextType.Update)
                {
                    var confirmationResult = MessageBox.Show("Tem a certeza que pretende eliminar o pagamento", "Aviso!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                    if (confirmationResult == DialogResult.Yes)
                    {
                        if (await _financialCentralService.DeleteExpenseAsync(this._vmToUpdate.Expense.Id).ConfigureAwait(true))
                        {
                            this.FireNotification("VELTADEX", "Despesa eliminada com sucesso");
                            // Setting DialogResult ends the dialog with OK so the caller can
                            // refresh its list.
                            DialogResult = DialogResult.OK;
                        }
                    }
                
                }

        }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao tentar eliminar a despesa\n{ex.Message}", "Erro de aplicação");
            }
        }

        /// <summary>
        /// Loads the selected payment and opens it in frmPayment for editing; a null result stops
        /// with a message, and an OK result reloads the payments.
        /// </summary>
        private async void btnEditarPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridPayments.SelectedRows.Count == 1)
                {

                    var paymentId = (int)dataGridPayments.SelectedRows[0].Cells["Id"].Value;

                    if (this._context == ContextType.Update)
                    {
                        var vm = await _financialCentralService.GetPaymentByIdAsync(paymentId).ConfigureAwait(true);
                        if(vm == null)
                        {
                            MessageBox.Show("Não foi possivel obter informações sobre o pagamento!", "Upps!");
                            return;
                        }
                        this._formOpener.ShowDialog<frmPayment>(this, form => form.InitializeForUpdate(this._provider, vm, PaymentContextTypeEnum.Expense), async (form, result) =>
                        {
                            if (result == DialogResult.OK)
                            {
                                this._reloadParent = true;
                                await this.ReloadPaymentsAsync().ConfigureAwait(true);
                            }
                        });
                    }
                }

                else
                {
                    MessageBox.Show("Não parece ter um pagamento selecionado, clique sobre um para o selecionar", "Upps!");
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Não foi possivel inicializar a janela de pagamentos\n{ex.Message}", "Erro de aplicação");
            }
        }

        /// <summary>
        /// Opens the double-clicked payment for editing in the same way as
        /// btnEditarPagamento_Click, using the current row rather than the selection count.
        /// </summary>
        private async void dataGridPayments_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, which has no payment.
            if (e.RowIndex == -1)
                return;

            // The current row follows the double-clicked cell, so its hidden Id identifies the
            // payment.
            var paymentId = (int)this.dataGridPayments.CurrentRow.Cells["Id"].Value;
            var vm = await this._financialCentralService.GetPaymentByIdAsync(paymentId).ConfigureAwait(true);

            this._formOpener.ShowDialog<frmPayment>(this, form => form.InitializeForUpdate(this._provider, vm, PaymentContextTypeEnum.Expense), async (form, result) =>
            {
                if (result == DialogResult.OK)
                {
                    this._reloadParent = true;
                    await this.ReloadPaymentsAsync().ConfigureAwait(true);
                }
            });
        }

        /// <summary>
        /// Formats the Value cell of each newly added row as N2, so 12.5 shows as 12.50 with the
        /// current culture's separators.
        /// </summary>
        private void dataGridPayments_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // RowIndex and RowCount describe the block just added; the loop covers exactly those
            // rows.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; ++i)
            {
                dataGridPayments.Rows[i].Cells["Value"].Style.Format = "N2";
            }
        }
        #endregion Payments Interaction

        /// <summary>
        /// Opens the supplier management window modelessly with this form as owner, passing it the
        /// report generator and cancellation-source factories resolved from the provider.
        /// </summary>
        private void btnFornecedores_Click(object sender, EventArgs e)
        {
            var reportGenerator = _provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>();
            var cancelationTokenFactory = _provider.Resolve<Func<CancellationTokenSource>>();

            var frmEntities = new frmFornecedores(_formOpener, _provider, reportGenerator, cancelationTokenFactory);
            frmEntities.Show(this);
        }

        /// <summary>
        /// Re-runs the rubric and supplier gate whenever a commonhold is picked.
        /// </summary>
        private void ctlCommonholdAutoComplete_Selected(object sender, EventArgs e)
        {
            this.EnableDisableComboBoxes();
        }
    }
}

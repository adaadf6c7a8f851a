/*
 * Lists one commonhold's revenues in a paged grid and lets the user insert, edit and delete
 * revenues and attach a PDF to one. InitializeExpenses has to run before any search, because it
 * resolves the services from the provider, fills the liquidation-state and page-size combos, and
 * loads the commonhold autocomplete and the supplier list at the same time. A new search, a page
 * move or a page-size change sets _currentPage and then calls ReloadRevenuesAsync. That method
 * builds a RevenueListFilter from the controls in ValidateSearchFilters, asks the centralized
 * service for one page, and rebinds the grid, the page label and the total. The edit, insert and
 * delete paths open frmRevenue through IFormOpener or call the service, then reload the same page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Enums;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Patterns;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.Views.FinancialMovements.Revenues;

using Serilog;

namespace VELTADEX.Views.FinancialMovements
{
    public class frmCommonholdRevenues : Form
    {
        /// <summary>
        /// Assigned only in InitializeExpenses. The services below are resolved from it, it is
        /// passed on to frmRevenue, and it resolves IPersistanceHandler when a PDF is saved.
        /// </summary>
        protected IServicesProvider _provider;
        protected ICondominioService _condominioService;
        protected IFinancialMovementsCentralizedService _financialCentralService;
        protected IFormOpener _formOpener;
        /// <summary>
        /// 1-based page number sent in the filter. A new search or a page-size change resets it to
        /// 1, the paging buttons move it by one, and ReloadRevenuesAsync writes the filter's page
        /// back after a successful load.
        /// </summary>
        private int _currentPage = 1;
        /// <summary>
        /// Page count from the last search that returned rows. btnProxima_Click stops advancing
        /// once _currentPage reaches it; it stays 0 until such a search, so Next does nothing
        /// before then.
        /// </summary>
        private int _maxPage;
        private static readonly ILogger _logger = Log.ForContext<frmCommonholdRevenues>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnAlterar;
        private System.Windows.Forms.Button btnInserir;
        private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCommonholdAutoComplete;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.CheckBox checkUseDates;
        private System.Windows.Forms.DateTimePicker datePickerUntil;
        private System.Windows.Forms.DateTimePicker datePickerFrom;
        private System.Windows.Forms.Label lblAte;
        private System.Windows.Forms.Label lblDe;
        private System.Windows.Forms.Button btnShowExpenses;
        private System.Windows.Forms.ComboBox comboLiquidationState;
        private System.Windows.Forms.Label lblSelection;
        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.ComboBox comboSuppliers;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.DataGridView dataGridRevenues;
        private System.Windows.Forms.GroupBox groupExpenses;
        private System.Windows.Forms.ComboBox comboPageSize;
        private System.Windows.Forms.Label lblPaginator;
        private System.Windows.Forms.Button btnProxima;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.TextBox txtDisplayTotal;
        private System.Windows.Forms.Label lblTotal;

        /// <summary>
        /// Only builds the controls. The service fields stay null until InitializeExpenses is
        /// called.
        /// </summary>
        public frmCommonholdRevenues()
        {
            InitializeComponent();
            this.groupExpenses.TabStop = false;
            this.Icon = VELTADEX.Properties.Resources.Expenses_Commonhold;
        }

        /// <summary>
        /// Set to true at the very start of InitializeExpenses, before the commonhold and supplier
        /// loads have finished.
        /// </summary>
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Declared async void, so callers cannot await it. Everything before the final await runs
        /// synchronously, so the combos are ready when the call returns, while the autocomplete and
        /// supplier list fill in later.
        /// </summary>
        public async void InitializeExpenses(IServicesProvider provider)
        {
            this.IsInitialized = true;

            this._provider = provider;
            this._condominioService = provider.Resolve<ICondominioService>();
            this._formOpener = provider.Resolve<IFormOpener>();

            _financialCentralService = provider.Resolve<IFinancialMovementsCentralizedService>();

            dataGridRevenues.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            comboLiquidationState.DisplayMember = "Text";
            comboLiquidationState.ValueMember = "Value";
            // Index 0 must stay "All": btnLimpar_Click resets the combo by setting SelectedIndex
            // to 0.
            comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.All, Text = "Todos" });
            comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.Settled, Text = "Liquidadas" });
            comboLiquidationState.Items.Add(new { Value = (int)LiquidationStateEnum.NotSettled, Text = "Por Liquidar" });
            comboLiquidationState.SelectedItem = comboLiquidationState.Items[0];

            // The paging controls stay hidden until a search returns at least one row.
            btnAnterior.Visible = false;
            btnProxima.Visible = false;
            lblPaginator.Visible = false;

            // The key is the text shown in the combo, and the value is the page size put into the
            // filter.
            SortedDictionary<string, int> pageSizes = new SortedDictionary<string, int>
            {
                {"10", 10 },
                {"20", 20 },
                {"50", 50 },
                {"100", 100 },
                {"150", 150 },
                {"200", 200 },
                {"400", 400 },
                {"600", 600 },
                {"800", 800 },
                {"1000", 1000 }
            };

            // The dictionary sorts by its string key, which would list "10", "100", "1000", "150",
            // "20". Ordering by the integer value restores 10, 20, 50 … 1000. It is made a list, as
            // Mono's BindingSource rewinds the sequence it is given.
            var pageSizeList = pageSizes.OrderBy(x => x.Value).ToList();


            // Detaching first stops the designer-attached handler from firing while DataSource and
            // SelectedValue are being set. Otherwise it would try to reload before anything is
            // selected.
            comboPageSize.SelectedIndexChanged -= comboPageSize_SelectedIndexChanged;
            comboPageSize.DataSource = new BindingSource(pageSizeList, null);
            comboPageSize.DisplayMember = "Key";
            comboPageSize.ValueMember = "Value";
            // The default page size is 400 rows. The match is by ValueMember, so it selects the
            // entry whose Value is 400.
            comboPageSize.SelectedValue = 400;
            comboPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            // From here on, a page-size change runs only comboPageSize_SelectedIndexChanged,
            // which is first attached by the designer code.
            comboPageSize.SelectedIndexChanged += comboPageSize_SelectedIndexChanged;

            // Both loads start before either is awaited, so they run at the same time.
            var loadCommonholds = ctlCommonholdAutoComplete.LoadDataAsync(_condominioService);
            var taskSuppliers = GetSuppliersAsync();

            // ConfigureAwait(true) resumes on the UI thread, because the form's controls are
            // touched afterwards.
            await Task.WhenAll(loadCommonholds, taskSuppliers).ConfigureAwait(true);
        }

        /// <summary>
        /// Binds comboSuppliers to the supplier list. Errors are shown and logged here but not
        /// rethrown, so this task never faults the Task.WhenAll in InitializeExpenses.
        /// </summary>
        private async Task GetSuppliersAsync()
        {
            try
            {
                var suppliers = await _financialCentralService.GetSuppliesrComboBoxEntityListAsync().ConfigureAwait(true);
                // A null or empty result only shows a message, and the combo is left unbound.
                if (suppliers != null && suppliers.Any())
                {
                    this.InvokeIfRequired(() =>
                    {
                        comboSuppliers.DisplayMember = "Text";
                        comboSuppliers.ValueMember = "Value";

                        var listWithEmptyFirstOption = suppliers.ToList();
                        // The entry with Id 0 means "no supplier": ValidateSearchFilters leaves
                        // SupplierId unset when the selected value is 0. Because its name is the
                        // empty string, the sort by Text puts it ahead of every non-empty name, so
                        // SelectedIndex 0 picks it.
                        listWithEmptyFirstOption.Insert(0, new SupplierComboBoxEntity { Id = 0, Name = string.Empty });

                        comboSuppliers.DataSource = listWithEmptyFirstOption
                                                    .Select(f => new
                                                    {
                                                        Text = f.Name,
                                                        Value = f.Id
                                                    })
                                                    .OrderBy(x => x.Text).ToList();
                    });
                }
                else
                {
                    MessageBox.Show("Não foram encontrados fornecedores", "Erro!");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                _logger.Error(ex.Message);
                MessageBox.Show("Não foi possivel retornar uma lista de fornecedores da base de dados\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Returns null after showing a message when the input cannot be used, and
        /// ReloadRevenuesAsync treats null as "do nothing". The dates go into the filter only when
        /// the checkbox is ticked. A commonhold is required, while the supplier is optional.
        /// </summary>
        private RevenueListFilter ValidateSearchFilters()
        {
            var filters = new RevenueListFilter();

            if (checkUseDates.Checked)
            {
                // Equal dates pass. Only a From date later than the Until date is rejected.
                if (datePickerFrom.Value > datePickerUntil.Value)
                {
                    MessageBox.Show("As datas de pesquisa parecem estar invertidas, certifique-se que a data final é superior à inicial", "Dados incompativeis");
                    return null;
                }

                filters.MinDate = datePickerFrom.Value;
                filters.MaxDate = datePickerUntil.Value;
            }

            // Rejects both "nothing selected" and "selected item with a null ID".
            if (ctlCommonholdAutoComplete.SelectedItem?.ID == null)
            {
                MessageBox.Show("Tem de selecionar um condominio ou um fornecedor", "Dados incompativeis");
                return null;
            }

            filters.CommonholdId = ctlCommonholdAutoComplete.SelectedItem.ID;

            // The cast assumes the combo is bound to the int Value members. The value 0 is the
            // empty first option.
            if ((int)comboSuppliers.SelectedValue != 0)
            {
                filters.SupplierId = (int)comboSuppliers.SelectedValue;
            }

            // The items are anonymous types, so Value is reached through dynamic. It holds a
            // LiquidationStateEnum value stored as an int and is cast back to the enum.
            filters.LiquidationState = (LiquidationStateEnum)(int)((dynamic)comboLiquidationState.SelectedItem).Value;

            // The page comes from _currentPage, so callers must set it before reloading.
            filters.Page = _currentPage;
            filters.PageSize = (int)comboPageSize.SelectedValue;

            return filters;
        }

        /// <summary>
        /// Has to run after DataSource is bound, because the column names looked up here are the
        /// property names of the anonymous rows built in ReloadRevenuesAsync. It adds the
        /// AddDocument button column each time it runs; this stays a single column because
        /// ReloadRevenuesAsync clears every column before each rebind.
        /// </summary>
        private void SetDataGridColumns()
        {
            this.dataGridRevenues.Columns["Id"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridRevenues.Columns["SupplierId"].Visible = false;

            this.dataGridRevenues.Columns["RevenueNumber"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridRevenues.Columns["SupplierName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridRevenues.Columns["DocumentNumber"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridRevenues.Columns["RubricName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridRevenues.Columns["RevenueDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridRevenues.Columns["DueDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridRevenues.Columns["Value"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridRevenues.Columns["Settled"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Id is hidden but still present: the edit, delete, attach and double-click handlers
            // read it through Cells["Id"].
            this.dataGridRevenues.Columns["Id"].Visible = false;
            this.dataGridRevenues.Columns["SupplierId"].Visible = false;


            this.dataGridRevenues.Columns["RevenueNumber"].HeaderText = "N. Receita";
            this.dataGridRevenues.Columns["SupplierName"].HeaderText = "Forneçedor";
            this.dataGridRevenues.Columns["DocumentNumber"].HeaderText = "Documento";
            this.dataGridRevenues.Columns["RubricName"].HeaderText = "Rubrica";
            this.dataGridRevenues.Columns["RevenueDate"].HeaderText = "Date emissão";
            this.dataGridRevenues.Columns["DueDate"].HeaderText = "Date vencimento";
            this.dataGridRevenues.Columns["Value"].HeaderText = "Valor";
            this.dataGridRevenues.Columns["Settled"].HeaderText = "Liquidada";

            DataGridViewButtonColumn btnAddDoc = new DataGridViewButtonColumn
            {
                Name = "AddDocument",
                HeaderText = "Anexar doc.",
                Text = "Anexar",
                ToolTipText = "Anexar documento",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                UseColumnTextForButtonValue = true,

            };

            // dataGridRevenues_CellContentClick finds this column by its Name "AddDocument".
            this.dataGridRevenues.Columns.AddRange(btnAddDoc);

            foreach (DataGridViewColumn dgc in this.dataGridRevenues.Columns)
            {
                dgc.ReadOnly = true;
            }
        }

        /// <summary>
        /// Clears the total, validates the filters, then inside the long-task scope empties the
        /// grid, fetches one page and rebinds. Any exception is shown in a message box and not
        /// rethrown, which lets the dialog callbacks call it without awaiting.
        /// </summary>
        private async Task ReloadRevenuesAsync()
        {
            try
            {
                // Cleared before validation so an old total does not stay on screen when
                // validation fails or no rows come back.
                txtDisplayTotal.Text = string.Empty;

                var filters = ValidateSearchFilters();
                if (filters == null)
                    return;

                // The handler gets the form and the listed buttons. Its scope covers the clear,
                // the fetch and the rebind, and it ends when the block exits, including on
                // exceptions.
                using (new LongTaskRunningStateHandler(
                        this,
                        new Button[] { btnAlterar, btnAnterior, btnEliminar, btnImprimir, btnLimpar, btnProxima, btnShowExpenses }
                    )
                )
                {
                    this.dataGridRevenues.DataSource = null;
                    this.dataGridRevenues.Columns.Clear();

                    var revenues = await _financialCentralService.GetCommonHoldRevenuesAsync(filters).ConfigureAwait(true);

                    // When the page is empty, the grid stays cleared and only the paging controls
                    // are hidden.
                    if (revenues.Revenues.Count > 0)
                    {
                        try
                        {
                            // Conversion to int is necessary to order the list correctly, sql server orders chars and not ints
                            this.InvokeIfRequired(() =>
                            {
                                // Only the rows of the fetched page are sorted. For example,
                                // numbers "9", "10" and "100" come out as 100, 10, 9. int.Parse
                                // throws on any non-numeric number, which sends control to the
                                // catch below.
                                this.dataGridRevenues.DataSource = (from e in revenues.Revenues
                                                                    orderby int.Parse(e.RevenueNumber) descending
                                                                    select new
                                                                    {
                                                                        e.Id,
                                                                        e.SupplierId,
                                                                        e.RevenueNumber,
                                                                        e.SupplierName,
                                                                        e.DocumentNumber,
                                                                        e.RubricName,
                                                                        e.RevenueDate,
                                                                        e.DueDate,
                                                                        e.Value,
                                                                        e.Settled
                                                                    }).ToList();

                                SetDataGridColumns();

                                // The page number is stored only after a page has been bound.
                                _currentPage = filters.Page;

                                btnProxima.Visible = true;
                                btnAnterior.Visible = true;
                                lblPaginator.Visible = true;

                                // _maxPage is set from the service's TotalPages, and
                                // btnProxima_Click uses it as its upper bound.
                                _maxPage = revenues.TotalPages;
                                lblPaginator.Text = $"Página {revenues.Page} de {revenues.TotalPages}";
                                // "C2" formats the total as currency with two decimals in the
                                // current culture.
                                txtDisplayTotal.Text = revenues.TotalValue.ToString("C2");
                            });
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Não foi possivel ordenar as receitas, este erro deve-se à impossibilidade de ordenar receitas cujo o número seja alfa numérico\nAs receitas apresentadas estão ordenadas por caracteres\n" + ex.Message, "Erro da aplicação");

                            // Here the numbers are compared as strings, so "9", "10" and "100"
                            // come out as "9", "100", "10".
                            this.dataGridRevenues.DataSource = (from e in revenues.Revenues
                                                                orderby e.RevenueNumber descending
                                                                select new
                                                                {
                                                                    e.Id,
                                                                    e.SupplierId,
                                                                    e.RevenueNumber,
                                                                    e.SupplierName,
                                                                    e.DocumentNumber,
                                                                    e.RubricName,
                                                                    e.RevenueDate,
                                                                    e.DueDate,
                                                                    e.Value,
                                                                    e.Settled
                                                                }).ToList();

                            SetDataGridColumns();
                        }
                    }
                    else
                    {
                        // When there are no rows, the paging controls are hidden and the grid is
                        // left empty.
                        this.InvokeIfRequired(() =>
                        {
                            lblPaginator.Visible = false;
                            btnProxima.Visible = false;
                            btnAnterior.Visible = false;
                            MessageBox.Show("O condominio selecionado não tem receitas para apresentar", "Informação");
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches service failures as well as the cast errors that ValidateSearchFilters
                // can raise.
                MessageBox.Show("Ocorreu um erro ao recarregar as receitas\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// A new search always starts at page 1.
        /// </summary>
        private async void btnShowExpenses_Click(object sender, EventArgs e)
        {
            try
            {
                _currentPage = 1;
                await this.ReloadRevenuesAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                _logger.Error("Ocorreu um erro ao consultar as receitas\n" + ex.Message);
                MessageBox.Show("Ocorreu um erro na consulta de receitas\n" + ex.Message, "Erro de aplicação");
            }
        }

        private async void btnAnterior_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing on page 1. Otherwise it moves back one page and reloads.
                if (_currentPage > 1)
                {
                    _currentPage--;
                    await ReloadRevenuesAsync().ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao consultar as receitas\n" + ex.Message, "Erro de aplicação");
            }
        }
        private async void btnProxima_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing on the last known page or before any search, because _maxPage is 0
                // then.
                if (_currentPage < _maxPage)
                {
                    _currentPage++;
                    await ReloadRevenuesAsync().ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao consultar as receitas\n" + ex.Message, "Erro de aplicação");
            }
        }
        private async void comboPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // && binds tighter than ||. So it returns when no commonhold is selected, or when
                // the commonhold ID is "0" and the supplier combo is on its first entry. Otherwise
                // it reloads.
                if (ctlCommonholdAutoComplete.SelectedItem == null || ctlCommonholdAutoComplete.SelectedItem.ID == "0" && comboSuppliers.SelectedIndex == 0)
                {
                    return;
                }
                // Changing the page size reloads from the first page.
                _currentPage = 1;
                await ReloadRevenuesAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao consultar as receitas\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Resets the filter controls and empties the grid. Unticking the checkbox triggers
        /// checkUseDates_CheckedChanged, which also resets the dates.
        /// </summary>
        private void btnLimpar_Click(object sender, EventArgs e)
        {
            checkUseDates.Checked = false;
            this.dataGridRevenues.DataSource = null;
            this.dataGridRevenues.Columns.Clear();
            ctlCommonholdAutoComplete.SelectedItem = null;
            comboSuppliers.SelectedIndex = 0;
            comboLiquidationState.SelectedIndex = 0;
        }

        /// <summary>
        /// When the box is unticked, both pickers are reset to now and disabled, so an old range is
        /// not kept for the next time they are enabled.
        /// </summary>
        private void checkUseDates_CheckedChanged(object sender, EventArgs e)
        {
            if (checkUseDates.Checked)
            {
                datePickerFrom.Enabled = true;
                datePickerUntil.Enabled = true;
            }
            else
            {
                datePickerFrom.Value = DateTime.Now;
                datePickerUntil.Value = DateTime.Now;

                datePickerFrom.Enabled = false;
                datePickerUntil.Enabled = false;
            }
        }

        /// <summary>
        /// Opens frmRevenue in insert mode. commonholdId stays null when nothing is selected or the
        /// ID is "0", so the dialog starts without a commonhold.
        /// </summary>
        private void btnInserir_Click(object sender, EventArgs e)
        {
            string commonholdId = null;
            if (ctlCommonholdAutoComplete.SelectedItem != null && ctlCommonholdAutoComplete.SelectedItem.ID != "0")
            {
                commonholdId = ctlCommonholdAutoComplete.SelectedItem.ID;
            }
            this._formOpener.ShowDialog<frmRevenue>(this,
                form => form.InitializeForInsertModeAsync(_provider, commonholdId),
                (form, result) =>
                {
                    // Reloads whatever the dialog result was, whenever a commonhold or supplier is
                    // chosen. "as int? ?? 0" treats a missing value as 0. The reload is not
                    // awaited; ReloadRevenuesAsync catches its own errors.
                    if (ctlCommonholdAutoComplete.SelectedItem != null || (comboSuppliers.SelectedValue as int? ?? 0) != 0)
                    {
                        this.ReloadRevenuesAsync();
                    }
                });
        }

        /// <summary>
        /// Needs a bound grid with exactly one selected row. It loads the full revenue by Id, opens
        /// frmRevenue in update mode, and reloads only when the dialog returns OK.
        /// </summary>
        private async void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridRevenues.DataSource != null && this.dataGridRevenues.SelectedRows.Count == 1
                    && this.dataGridRevenues.CurrentRow != null)
                {
                    // Reads the hidden Id column of the current row.
                    int id = (int)this.dataGridRevenues.CurrentRow.Cells["Id"].Value;

                    var vm = await _financialCentralService.GetRevenueByIdAsync(id).ConfigureAwait(true);

                    this._formOpener.ShowDialog<frmRevenue>(this,
                        form => form.InitializeForUpdateModeAsync(_provider, vm),
                        (form, result) =>
                        {
                            if (result == DialogResult.OK)
                            {
                                this.ReloadRevenuesAsync();
                            }
                        });
                }
                else
                {
                    MessageBox.Show("Ou nao existem receitas selecionadas, ou selecionou mais que uma\nSó pode escolher uma despesa de cada vez", "Erro de aplicação");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao consultar a receita\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Needs at least one row and a current row. It asks for confirmation showing the
        /// commonhold ID, supplier and rubric, then deletes through the service and reloads the
        /// same page on success.
        /// </summary>
        private async void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridRevenues.Rows.Count != 0 && this.dataGridRevenues.CurrentRow != null)
                {
                    var id = (int)this.dataGridRevenues.CurrentRow.Cells["Id"].Value;
                    var fornecedor = this.dataGridRevenues.SelectedRows[0].Cells["SupplierName"].Value;
                    var rubrica = this.dataGridRevenues.SelectedRows[0].Cells["RubricName"].Value;

                    var condominio = this.ctlCommonholdAutoComplete.SelectedItem.ID;

                    DialogResult result = MessageBox.Show("Tem a certeza que pretende eliminar a receita relativa a:\n" +
                        $"Condominio: {condominio}\nFornecedor: {fornecedor}\nRubrica: {rubrica}", "Eliminar receita", MessageBoxButtons.OKCancel);

                    if (result == DialogResult.OK)
                    {
                        // A false result shows a message and leaves the grid as it is. True shows
                        // a notification and reloads.
                        bool removeResult = await _financialCentralService.DeleteRevenueAsync(id).ConfigureAwait(true);
                        if (removeResult)
                        {
                            this.FireNotification("Receita eliminada com sucesso");
                            await ReloadRevenuesAsync().ConfigureAwait(true);
                        }
                        else
                        {
                            MessageBox.Show("Não foi possivel eliminar a receita", "Informação");
                        }
                    }
                }
                else
                {
                    this.FireNotification("Não há nenhuma receita selecionada para eliminar");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro no procedimento de eliminação de receitas\n" + ex.Message, "Erro de aplicação");

            }
        }

        /// <summary>
        /// Returns true only when a file was chosen and the revenue update succeeded. Cancelling
        /// the dialog returns false without a message. The PDF bytes are saved as a Documento, and
        /// its ID is stored on a freshly fetched revenue before that revenue is updated.
        /// </summary>
        private async Task<bool> SaveRevenuePDFAsync()
        {
            bool result = false;
            try
            {
                int revenueId = (int)dataGridRevenues.CurrentRow.Cells["Id"].Value;
                byte[] upload = null;

                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Pdf Files|*.pdf";
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The bytes are copied through the underlying stream, so the file is never
                        // decoded as text.
                        using (var sr = new System.IO.StreamReader(openFileDialog.OpenFile()))
                        {
                            // ler os dados do pdf para o array
                            using (var ms = new System.IO.MemoryStream())
                            {
                                sr.BaseStream.CopyTo(ms);
                                upload = ms.ToArray();
                            }
                        }
                    }
                }
                if (upload != null)
                {
                    // The revenue is fetched again by Id so the update starts from the stored
                    // record, not from the grid row.
                    var revenue = (await _financialCentralService.GetRevenueByIdAsync(revenueId).ConfigureAwait(true)).Revenue;
                    // The Documento is saved first because its generated ID is what gets written
                    // into revenue.DocumentId.
                    revenue.DocumentId = _provider.Resolve<IPersistanceHandler>().SaveDB(new Documento { CodCondominio = revenue.CommonholdId, SubTipo = "Receita", DataEmissao = DateTime.Now, PDF = upload }).ID;
                    result = await _financialCentralService.UpdateRevenueAsync(revenue).ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was an error while processing the file" + '\n' + ex.Message, "Erro!");
            }
            return result;
        }
        /// <summary>
        /// Reacts only to the AddDocument button on data rows; RowIndex -1 is the header row. The
        /// Boolean result is not used, and the grid is not reloaded afterwards.
        /// </summary>
        private async void dataGridRevenues_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn column = this.dataGridRevenues.Columns[e.ColumnIndex];

            if (e.RowIndex >= 0 && column is DataGridViewButtonColumn && string.Compare(column.Name, "AddDocument") == 0)
            {
                await SaveRevenuePDFAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Opens the same update dialog as btnAlterar_Click, but without the single-selection
        /// check. Double-clicks on the header row are ignored.
        /// </summary>
        private async void dataGridRevenues_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                var id = (int)this.dataGridRevenues.CurrentRow.Cells["Id"].Value;

                RevenueCRUDEntity vm = await _financialCentralService.GetRevenueByIdAsync(id).ConfigureAwait(true);

                this._formOpener.ShowDialog<frmRevenue>(this,
                    form => form.InitializeForUpdateModeAsync(_provider, vm),
                    (form, result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            this.ReloadRevenuesAsync();
                        }
                    });
            }
            catch (Exception ex)
            {
                // The message reads the current row's Id again, so that the failing revenue is
                // named in it.
                MessageBox.Show($"Ocorreu um erro ao consultar a receita {(int)this.dataGridRevenues.CurrentRow.Cells["Id"].Value}\n" + ex.Message, "Erro de aplicação");
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches the event handlers, including the
        /// comboPageSize handler that InitializeExpenses detaches and then reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnAlterar = new System.Windows.Forms.Button();
            this.btnInserir = new System.Windows.Forms.Button();
            this.ctlCommonholdAutoComplete = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.checkUseDates = new System.Windows.Forms.CheckBox();
            this.datePickerUntil = new System.Windows.Forms.DateTimePicker();
            this.datePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblAte = new System.Windows.Forms.Label();
            this.lblDe = new System.Windows.Forms.Label();
            this.btnShowExpenses = new System.Windows.Forms.Button();
            this.comboLiquidationState = new System.Windows.Forms.ComboBox();
            this.lblSelection = new System.Windows.Forms.Label();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.comboSuppliers = new System.Windows.Forms.ComboBox();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.dataGridRevenues = new System.Windows.Forms.DataGridView();
            this.groupExpenses = new System.Windows.Forms.GroupBox();
            this.comboPageSize = new System.Windows.Forms.ComboBox();
            this.lblPaginator = new System.Windows.Forms.Label();
            this.btnProxima = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.txtDisplayTotal = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRevenues)).BeginInit();
            this.groupExpenses.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(240, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 23);
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(160, 0);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(75, 23);
            this.btnEliminar.TabIndex = 7;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.Location = new System.Drawing.Point(80, 0);
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(75, 23);
            this.btnAlterar.TabIndex = 6;
            this.btnAlterar.Text = "Alterar";
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // btnInserir
            // 
            this.btnInserir.Location = new System.Drawing.Point(0, 0);
            this.btnInserir.Name = "btnInserir";
            this.btnInserir.Size = new System.Drawing.Size(75, 23);
            this.btnInserir.TabIndex = 5;
            this.btnInserir.Text = "Inserir";
            this.btnInserir.UseVisualStyleBackColor = true;
            this.btnInserir.Click += new System.EventHandler(this.btnInserir_Click);
            // 
            // ctlCommonholdAutoComplete
            // 
            this.ctlCommonholdAutoComplete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctlCommonholdAutoComplete.BackColor = System.Drawing.SystemColors.Control;
            this.ctlCommonholdAutoComplete.Location = new System.Drawing.Point(76, 32);
            this.ctlCommonholdAutoComplete.MaximumSize = new System.Drawing.Size(687, 21);
            this.ctlCommonholdAutoComplete.MinimumSize = new System.Drawing.Size(87, 21);
            this.ctlCommonholdAutoComplete.Name = "ctlCommonholdAutoComplete";
            this.ctlCommonholdAutoComplete.SelectedItem = null;
            this.ctlCommonholdAutoComplete.Size = new System.Drawing.Size(344, 21);
            this.ctlCommonholdAutoComplete.TabIndex = 28;
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new System.Drawing.Point(1048, 36);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(171, 23);
            this.btnLimpar.TabIndex = 34;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // checkUseDates
            // 
            this.checkUseDates.AutoSize = true;
            this.checkUseDates.Location = new System.Drawing.Point(608, 8);
            this.checkUseDates.Name = "checkUseDates";
            this.checkUseDates.Size = new System.Drawing.Size(119, 17);
            this.checkUseDates.TabIndex = 30;
            this.checkUseDates.Text = "Pesquisar por datas";
            this.checkUseDates.UseVisualStyleBackColor = true;
            this.checkUseDates.CheckedChanged += new System.EventHandler(this.checkUseDates_CheckedChanged);
            // 
            // datePickerUntil
            // 
            this.datePickerUntil.Enabled = false;
            this.datePickerUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerUntil.Location = new System.Drawing.Point(632, 60);
            this.datePickerUntil.Name = "datePickerUntil";
            this.datePickerUntil.Size = new System.Drawing.Size(104, 20);
            this.datePickerUntil.TabIndex = 32;
            // 
            // datePickerFrom
            // 
            this.datePickerFrom.Enabled = false;
            this.datePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerFrom.Location = new System.Drawing.Point(632, 32);
            this.datePickerFrom.Name = "datePickerFrom";
            this.datePickerFrom.Size = new System.Drawing.Size(104, 20);
            this.datePickerFrom.TabIndex = 31;
            // 
            // lblAte
            // 
            this.lblAte.AutoSize = true;
            this.lblAte.Location = new System.Drawing.Point(608, 64);
            this.lblAte.Name = "lblAte";
            this.lblAte.Size = new System.Drawing.Size(23, 13);
            this.lblAte.TabIndex = 40;
            this.lblAte.Text = "Ate";
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Location = new System.Drawing.Point(608, 36);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new System.Drawing.Size(21, 13);
            this.lblDe.TabIndex = 39;
            this.lblDe.Text = "De";
            // 
            // btnShowExpenses
            // 
            this.btnShowExpenses.Location = new System.Drawing.Point(1048, 60);
            this.btnShowExpenses.Name = "btnShowExpenses";
            this.btnShowExpenses.Size = new System.Drawing.Size(171, 23);
            this.btnShowExpenses.TabIndex = 35;
            this.btnShowExpenses.Text = "Pesquisar";
            this.btnShowExpenses.UseVisualStyleBackColor = true;
            this.btnShowExpenses.Click += new System.EventHandler(this.btnShowExpenses_Click);
            // 
            // comboLiquidationState
            // 
            this.comboLiquidationState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiquidationState.FormattingEnabled = true;
            this.comboLiquidationState.Location = new System.Drawing.Point(1096, 12);
            this.comboLiquidationState.Name = "comboLiquidationState";
            this.comboLiquidationState.Size = new System.Drawing.Size(121, 21);
            this.comboLiquidationState.TabIndex = 33;
            // 
            // lblSelection
            // 
            this.lblSelection.AutoSize = true;
            this.lblSelection.Location = new System.Drawing.Point(1048, 16);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(46, 13);
            this.lblSelection.TabIndex = 36;
            this.lblSelection.Text = "Seleção";
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Location = new System.Drawing.Point(4, 64);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(61, 13);
            this.lblFornecedor.TabIndex = 38;
            this.lblFornecedor.Text = "Fornecedor";
            // 
            // comboSuppliers
            // 
            this.comboSuppliers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboSuppliers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboSuppliers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSuppliers.FormattingEnabled = true;
            this.comboSuppliers.Location = new System.Drawing.Point(76, 60);
            this.comboSuppliers.MaxDropDownItems = 6;
            this.comboSuppliers.Name = "comboSuppliers";
            this.comboSuppliers.Size = new System.Drawing.Size(344, 21);
            this.comboSuppliers.TabIndex = 29;
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(4, 36);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Size = new System.Drawing.Size(64, 13);
            this.lblCondominio.TabIndex = 37;
            this.lblCondominio.Text = "Condomínio";
            // 
            // dataGridRevenues
            // 
            this.dataGridRevenues.AllowUserToAddRows = false;
            this.dataGridRevenues.AllowUserToDeleteRows = false;
            this.dataGridRevenues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRevenues.Location = new System.Drawing.Point(3, 16);
            this.dataGridRevenues.Name = "dataGridRevenues";
            this.dataGridRevenues.ReadOnly = true;
            this.dataGridRevenues.Size = new System.Drawing.Size(1218, 460);
            this.dataGridRevenues.TabIndex = 17;
            this.dataGridRevenues.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridRevenues_CellContentClick);
            this.dataGridRevenues.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridRevenues_CellContentDoubleClick);
            // 
            // groupExpenses
            // 
            this.groupExpenses.Controls.Add(this.comboPageSize);
            this.groupExpenses.Controls.Add(this.lblPaginator);
            this.groupExpenses.Controls.Add(this.btnProxima);
            this.groupExpenses.Controls.Add(this.btnAnterior);
            this.groupExpenses.Controls.Add(this.txtDisplayTotal);
            this.groupExpenses.Controls.Add(this.lblTotal);
            this.groupExpenses.Controls.Add(this.dataGridRevenues);
            this.groupExpenses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupExpenses.Location = new System.Drawing.Point(0, 88);
            this.groupExpenses.Name = "groupExpenses";
            this.groupExpenses.Size = new System.Drawing.Size(1224, 508);
            this.groupExpenses.TabIndex = 41;
            this.groupExpenses.TabStop = false;
            // 
            // comboPageSize
            // 
            this.comboPageSize.FormattingEnabled = true;
            this.comboPageSize.Location = new System.Drawing.Point(4, 480);
            this.comboPageSize.Name = "comboPageSize";
            this.comboPageSize.Size = new System.Drawing.Size(121, 21);
            this.comboPageSize.TabIndex = 12;
            this.comboPageSize.SelectedIndexChanged += new System.EventHandler(this.comboPageSize_SelectedIndexChanged);
            // 
            // lblPaginator
            // 
            this.lblPaginator.AutoSize = true;
            this.lblPaginator.Location = new System.Drawing.Point(580, 486);
            this.lblPaginator.Name = "lblPaginator";
            this.lblPaginator.Size = new System.Drawing.Size(73, 13);
            this.lblPaginator.TabIndex = 19;
            this.lblPaginator.Text = "Página 0 de 0";
            // 
            // btnProxima
            // 
            this.btnProxima.Location = new System.Drawing.Point(728, 480);
            this.btnProxima.Name = "btnProxima";
            this.btnProxima.Size = new System.Drawing.Size(75, 23);
            this.btnProxima.TabIndex = 15;
            this.btnProxima.Text = "Próxima";
            this.btnProxima.UseVisualStyleBackColor = true;
            this.btnProxima.Click += new System.EventHandler(this.btnProxima_Click);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Location = new System.Drawing.Point(448, 480);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(75, 23);
            this.btnAnterior.TabIndex = 13;
            this.btnAnterior.Text = "Anterior";
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // txtDisplayTotal
            // 
            this.txtDisplayTotal.Location = new System.Drawing.Point(1120, 482);
            this.txtDisplayTotal.Name = "txtDisplayTotal";
            this.txtDisplayTotal.ReadOnly = true;
            this.txtDisplayTotal.Size = new System.Drawing.Size(100, 20);
            this.txtDisplayTotal.TabIndex = 16;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(1080, 486);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(37, 13);
            this.lblTotal.TabIndex = 21;
            this.lblTotal.Text = "Total: ";
            // 
            // frmCommonholdRevenues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1224, 596);
            this.Controls.Add(this.groupExpenses);
            this.Controls.Add(this.ctlCommonholdAutoComplete);
            this.Controls.Add(this.btnLimpar);
            this.Controls.Add(this.checkUseDates);
            this.Controls.Add(this.datePickerUntil);
            this.Controls.Add(this.datePickerFrom);
            this.Controls.Add(this.lblAte);
            this.Controls.Add(this.lblDe);
            this.Controls.Add(this.btnShowExpenses);
            this.Controls.Add(this.comboLiquidationState);
            this.Controls.Add(this.lblSelection);
            this.Controls.Add(this.lblFornecedor);
            this.Controls.Add(this.comboSuppliers);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnAlterar);
            this.Controls.Add(this.btnInserir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmCommonholdRevenues";
            this.Text = "Receitas";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRevenues)).EndInit();
            this.groupExpenses.ResumeLayout(false);
            this.groupExpenses.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Runs a search for people in commonholds and lists the matching units in a grid, with a details
 * button on each row. The host calls InitializeSearch first. It stores the starting pattern, mode
 * and active state, and resolves the services. The Load handler then runs the first search with
 * those stored values. Later searches start from the Enter key or the search button: the mode
 * comes from _searchType, which the two mode checkboxes keep in sync, and the state comes from the
 * Ativo checkbox. Clicking a row's details button, or double-clicking a row, loads that unit and
 * the insurance companies and opens the unit details form as a modal dialog.
 */
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Controls;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Insurance;
using VELTADEX.Entities.People;
using static VELTADEX.Entities.Search.SearchParameters;
using VELTADEX.Helpers;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.ViewModels;
using VELTADEX.Views.Units;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Views.Search
{
    public class frmSearchGlobalWindow : Form
    {
        /// <summary>
        /// One logger is shared by every instance, and its entries are tagged with this form type
        /// as the source context.
        /// </summary>
        private static readonly ILogger log = Log.ForContext<frmSearchGlobalWindow>();

        /// <summary>
        /// InitializeSearch sets these and the Load handler reads them once, for the first search;
        /// btnLimpar empties the stored pattern.
        /// </summary>
        private string _searchPatternOnWindowLoad;
        private CockpitSearchType _searchTypeOnWindowLoad = CockpitSearchType.Person;
        private CommonholdState _searchStateOnWindowLoad = CommonholdState.Active;

        /// <summary>
        /// Every mode checkbox handler rewrites _searchType; _searchState is recomputed from
        /// checkAtivo just before each search the user starts.
        /// </summary>
        private CockpitSearchType _searchType = CockpitSearchType.Person;
        private CommonholdState _searchState = CommonholdState.Active;

        /// <summary>
        /// These stay null until ConfigureServices runs from InitializeSearch, and
        /// SearchByPatternAsync checks the provider before it searches.
        /// </summary>
        private IServicesProvider _servicesProvider;
        private IPersonGlobalSearchService _personGlobalSearchService;
        private IUnitService _unitService;
        private IInsuranceCompanyService _insuranceCompanyService;
        private IFormOpener _formOpener;

        private IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox groupBoxSearch;
        private CheckBox checkAtivo;
        private Button btnLimpar;
        private CheckBox checkByNumbersEmails;
        private CheckBox checkByPersonFields;
        private Button btnPesquisa;
        private TextBox txtSearchPattern;
        private DataGridView dgvSearch;

        /// <summary>
        /// Set to true by InitializeSearch once the starting parameters and services are stored.
        /// </summary>
        public bool IsInitialized { get; set; }

        public frmSearchGlobalWindow()
        {
            Icon = Properties.Resources.search;
            InitializeComponent();
            this.dgvSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // This handler is wired in code rather than in InitializeComponent, so the pattern is
            // trimmed whenever the text box loses focus.
            txtSearchPattern.LostFocus += txtSearchPattern_LostFocus;
        }

        /// <summary>
        /// OpenDetailsAsync relies on _unitService, _insuranceCompanyService and _formOpener being
        /// resolved here.
        /// </summary>
        private void ConfigureServices(IServicesProvider provider)
        {
            _servicesProvider = provider;          
            _personGlobalSearchService = provider.Resolve<IPersonGlobalSearchService>();
            _formOpener = provider.Resolve<IFormOpener>();
            _unitService = provider.Resolve<IUnitService>();
            _insuranceCompanyService = provider.Resolve<IInsuranceCompanyService>();
        }

        #region CheckBox Logic Helpers
        /// <summary>
        /// The two mode checkboxes act as a radio pair: checking one unchecks the other, and
        /// unchecking one checks the other. Setting the other box raises its own handler, which
        /// sets this box to the value it already has, so the chain stops after one bounce. Example:
        /// the user checks Numeros. Its handler unchecks Nomes, the Nomes handler rechecks Numeros
        /// (no change), and _searchType ends as Unit.
        /// </summary>
        private void checkByPersonFields_CheckedChanged(object sender, EventArgs e)
        {
            if (checkByPersonFields.Checked)
            {
                checkByNumbersEmails.Checked = false;
                checkByNumbersEmails.CheckState = CheckState.Unchecked;
            }
            else
            {
                checkByNumbersEmails.Checked = true;
                checkByNumbersEmails.CheckState = CheckState.Checked;
            }
            // The mode is read from the person box alone: checked gives Person, unchecked gives
            // Unit.
            _searchType = checkByPersonFields.Checked ? CockpitSearchType.Person : CockpitSearchType.Unit;
        }

        /// <summary>
        /// Mirrors checkByPersonFields_CheckedChanged, so the pair stays exclusive whichever box
        /// the user clicks.
        /// </summary>
        private void checkByNumbersEmails_CheckedChanged(object sender, EventArgs e)
        {
            if (checkByNumbersEmails.Checked)
            {
                checkByPersonFields.Checked = false;
                checkByPersonFields.CheckState = CheckState.Unchecked;
            }
            else
            {
                checkByPersonFields.Checked = true;
                checkByPersonFields.CheckState = CheckState.Checked;
            }
            _searchType = checkByPersonFields.Checked ? CockpitSearchType.Person : CockpitSearchType.Unit;
        }

        /// <summary>
        /// Setting Checked here also raises both CheckedChanged handlers, and they agree with this
        /// state. A searchType other than Person or Unit leaves the boxes and _searchType
        /// unchanged.
        /// </summary>
        private void CheckButtonsNameEmailsFlipFlop(CockpitSearchType searchType)
        {
            switch (searchType)
            {
                case CockpitSearchType.Person:
                    checkByPersonFields.Checked = true;
                    checkByPersonFields.CheckState = CheckState.Checked;
                    checkByNumbersEmails.Checked = false;
                    checkByNumbersEmails.CheckState = CheckState.Unchecked;
                    _searchType = checkByPersonFields.Checked ? CockpitSearchType.Person : CockpitSearchType.Unit;
                    break;
                case CockpitSearchType.Unit:
                    checkByPersonFields.Checked = false;
                    checkByPersonFields.CheckState = CheckState.Unchecked;
                    checkByNumbersEmails.Checked = true;
                    checkByNumbersEmails.CheckState = CheckState.Checked;
                    _searchType = checkByPersonFields.Checked ? CockpitSearchType.Person : CockpitSearchType.Unit;
                    break;
            }
            return;
        }

        /// <summary>
        /// A state other than Active or Inactive leaves checkAtivo as it is.
        /// </summary>
        private void CheckButtonsAtivoInativoFlipFlop(CommonholdState state)
        {
            switch (state)
            {
                case CommonholdState.Inactive:
                    checkAtivo.Checked = false;
                    checkAtivo.CheckState = CheckState.Unchecked;
                    break;
                case CommonholdState.Active:
                    checkAtivo.Checked = true;
                    checkAtivo.CheckState = CheckState.Checked;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Only stores the values and resolves the services; the search itself waits for the Load
        /// handler. This must therefore be called before the form is shown, or the first search
        /// reports that the services are not ready.
        /// </summary>
        public async void InitializeSearch(IServicesProvider provider, string searchPattern, CockpitSearchType searchType, CommonholdState searchState)
        {
            _searchPatternOnWindowLoad = searchPattern;
            _searchTypeOnWindowLoad = searchType;
            _searchStateOnWindowLoad = searchState;
            IsInitialized = true;
            ConfigureServices(provider);
        }

        /// <summary>
        /// Copies the parameters into the controls, validates them, clears the grid, queries the
        /// service, turns the results into a DataTable, then builds the columns. The handler
        /// created with both buttons is disposed on every exit from the using block, including the
        /// early returns.
        /// </summary>
        public async Task SearchByPatternAsync(string searchPattern, CockpitSearchType searchType, CommonholdState searchState)
        {
            try
            {
                using (var handler = new LongTaskRunningStateHandler(this, new[] { btnLimpar, btnPesquisa }))
                {
                    // The controls are set before validating, so the window shows the pattern and
                    // options even when the load-time search is rejected.
                    txtSearchPattern.Text = searchPattern;
                    CheckButtonsNameEmailsFlipFlop(searchType);
                    CheckButtonsAtivoInativoFlipFlop(searchState);

                    // A null provider means InitializeSearch was never called.
                    if (_servicesProvider == null)
                    {
                        MessageBox.Show("Ocorreu um erro, os serviços de pesquisa não estão inicializados", "Informação");
                        return;
                    }
                    if (_personGlobalSearchService == null)
                    {
                        _personGlobalSearchService = _servicesProvider.Resolve<IPersonGlobalSearchService>();
                    }
                    if (string.IsNullOrWhiteSpace(txtSearchPattern.Text))
                    {
                        MessageBox.Show("O termo de pesquisa não pode ser vazio");
                        return;
                    }
                    // The length counts every character in the box, so "abc" passes and "ab" is
                    // rejected.
                    if (txtSearchPattern.Text.Length < 3)
                    {
                        MessageBox.Show("O termo de pesquisa tem de ter no minimo três caracteres", "Informação");
                        return;
                    }

                    // Old rows and columns are removed before the query, so a search with no
                    // results leaves an empty grid. This also lets the button column be added
                    // again without a duplicate.
                    dgvSearch.DataSource = null;
                    dgvSearch.Columns.Clear();

                    // ConfigureAwait(true) resumes on the UI thread, which the grid and message
                    // box calls below need.
                    var resultSearch = await _personGlobalSearchService
                        .GetPeopleBySearchPatternAsync(searchPattern, searchType, searchState)
                        .ConfigureAwait(true);


                    if (resultSearch == null || !resultSearch.Any())
                    {
                        MessageBox.Show("A pesquisa não obteve resultados", "Informação");
                        return;
                    }
                    // The property names here become the DataTable column names.
                    // SetSearchGridColumns and OpenDetailsAsync look them up as strings, so
                    // renaming one means renaming it in all three places.
                    var dataTable = resultSearch.Select(s => new
                    {
                        Condominio = s.Commonhold,
                        CondominioId = s.CommonholdId,
                        FracaoID = s.UnitId,
                        FracaoNome = s.UnitName,
                        Proprietario = s.Owner,
                        ProprietarioId = s.OwnerId,
                        Conjuge = s.Spouse,
                        Inquilino = s.Tenant,
                        InquilinoId = s.TenantId
                    })
                    .ToDataTable();

                    // The button column is added before binding, so it already exists when
                    // RowsAdded fires for the bound rows.
                    SetSearchGridButtons();
                    dgvSearch.DataSource = dataTable;
                    SetSearchGridColumns();

                    return;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                log.Error("Ocorreu um erro ao pesquisar pessoas nos condominios\n" + ex.Message);
                MessageBox.Show("Ocorreu um erro ao fazer a pesquisa\n" + ex.Message, "Erro!");
                return;
            }
        }

        /// <summary>
        /// The cells of this column are the DataGridViewDisableButtonCell instances that
        /// dgvSearch_RowsAdded enables.
        /// </summary>
        private void SetSearchGridButtons()
        {
            dgvSearch.Columns.AddRange(new[]
            {
                new DataGridViewDisableButtonColumn
                {
                    Name = "BtnOpenDetails",
                    HeaderText = "Detalhes",
                    Text = "Detalhes",
                    ToolTipText = "Ver detalhes da fração",
                    UseColumnTextForButtonValue = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                }
            });
        }

        /// <summary>
        /// Must run after DataSource is set, since the bound columns only exist then. A name with
        /// no column gives null and a NullReferenceException, which SearchByPatternAsync catches.
        /// </summary>
        private void SetSearchGridColumns()
        {
            dgvSearch.Columns["CondominioId"].Visible = false;
            dgvSearch.Columns["ProprietarioId"].Visible = false;
            dgvSearch.Columns["InquilinoId"].Visible = false;

            dgvSearch.Columns["Condominio"].ToolTipText = "Condominio";
            dgvSearch.Columns["FracaoID"].HeaderText = "Fração";
            dgvSearch.Columns["FracaoNome"].HeaderText = "Nome da Fracção";
            dgvSearch.Columns["Conjuge"].HeaderText = "Cônjuge";

            dgvSearch.Columns["BtnOpenDetails"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvSearch.Columns["Condominio"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvSearch.Columns["Proprietario"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Every column is made read-only first, then the button column alone is reopened so
            // its cells still respond to clicks.
            foreach (var item in dgvSearch.Columns)
                ((DataGridViewColumn)item).ReadOnly = true;

            dgvSearch.Columns["BtnOpenDetails"].ReadOnly = false;
            // Moves the button column to the far right. Example: one button plus nine data columns
            // gives DisplayIndex 9.
            dgvSearch.Columns["BtnOpenDetails"].DisplayIndex = dgvSearch.Columns.Count - 1;
        }

        /// <summary>
        /// Acts only on bound rows and enables the details button in each new row. Example:
        /// RowIndex 0 with RowCount 5 covers rows 0 to 4.
        /// </summary>
        private void dgvSearch_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvSearch.DataSource != null)
            {

                try
                {
                    for (var i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                    {
                        var detailsButtonCell = dgvSearch.Rows[i].Cells["BtnOpenDetails"] as DataGridViewDisableButtonCell;
                        detailsButtonCell.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    MessageBox.Show(ex.Message);
                }
            }              
        }


        /// <summary>
        /// Clears the pattern and the grid; the mode and Ativo checkboxes keep their state.
        /// </summary>
        private void btnLimpar_Click(object sender, EventArgs e)
        {
            _searchPatternOnWindowLoad = string.Empty;
            txtSearchPattern.Text = string.Empty;
            dgvSearch.DataSource = null;
            dgvSearch.Columns.Clear();
        }

        private async void txtSearchPattern_KeyDown(object sender, KeyEventArgs e)
        {
            // search when 'Enter' is pressed
            if (e.KeyCode == Keys.Return)
            {
                // Trimming before the search lets surrounding spaces count neither toward the
                // three-character minimum nor in the query.
                TrimSearchPattern();
                _searchState = checkAtivo.Checked ? CommonholdState.Active : CommonholdState.Inactive;
                await SearchByPatternAsync(txtSearchPattern.Text, _searchType, _searchState).ConfigureAwait(true);
            }
        }

        private async void btnPesquisa_Click(object sender, EventArgs e)
        {
            _searchState = checkAtivo.Checked ? CommonholdState.Active : CommonholdState.Inactive;
            await SearchByPatternAsync(txtSearchPattern.Text, _searchType, _searchState).ConfigureAwait(true);
        }

        private void frmSearchGlobalWindow_Load(object sender, EventArgs e)
        {
            // The returned task is discarded; SearchByPatternAsync catches its own exceptions and
            // reports them in a message box.
            _ = SearchByPatternAsync(_searchPatternOnWindowLoad, _searchTypeOnWindowLoad, _searchStateOnWindowLoad);
        }

        private async void dgvSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row.
            if (e.RowIndex == -1)
            {
                return;
            }
            await OpenDetailsAsync(e).ConfigureAwait(true);
        }

        private async void dgvSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // only open the details when the details button column was clicked
            if (e.ColumnIndex >= 0 && string.Compare(dgvSearch.Columns[e.ColumnIndex].Name, "BtnOpenDetails") == 0)
            {
                await OpenDetailsAsync(e).ConfigureAwait(true);
            }         
        }

        /// <summary>
        /// Reads the unit and commonhold ids from the row by column name; as string gives null if a
        /// cell value is not a string. It then loads the unit and the insurance companies one after
        /// the other, and opens the details form as a modal dialog owned by this window.
        /// </summary>
        private async Task OpenDetailsAsync(DataGridViewCellEventArgs e)
        {
            // read the unit and condominium ids from the clicked row
            var unitId = dgvSearch[dgvSearch.Columns["FracaoID"].Index, e.RowIndex].Value as string;
            var condominioId = dgvSearch[dgvSearch.Columns["CondominioId"].Index, e.RowIndex].Value as string;

            var vm = new UnitVM();
            // The service takes the commonhold id first, then the unit id.
            vm.Unit = await _unitService.GetUnitByIdAsync(condominioId, unitId).ConfigureAwait(true);
            vm.InsuranceCompanies = await _insuranceCompanyService.GetInsuranceCompaniesAsync().ConfigureAwait(true);

            _formOpener.ShowDialog<frmUnitDetails>(this,
            form =>
            {
                form.InitializeForUpdate(_servicesProvider, vm);
            },
            null);
        }

        private void txtSearchPattern_LostFocus(object sender, EventArgs e)
        {
            TrimSearchPattern();
        }

        /// <summary>
        /// Blank text is left untouched; any other text loses its leading and trailing whitespace.
        /// </summary>
        private void TrimSearchPattern()
        {
            if (!string.IsNullOrWhiteSpace(txtSearchPattern.Text))
            {
                txtSearchPattern.Text = txtSearchPattern.Text.Trim();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a horizontal split: a 70-pixel top panel for the search controls and the grid
        /// filling the rest. Every handler is wired here except LostFocus. checkByPersonFields and
        /// checkAtivo start checked, which matches the field defaults of Person and Active.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.groupBoxSearch = new GroupBox();
            this.checkAtivo = new CheckBox();
            this.btnLimpar = new Button();
            this.checkByNumbersEmails = new CheckBox();
            this.checkByPersonFields = new CheckBox();
            this.btnPesquisa = new Button();
            this.txtSearchPattern = new TextBox();
            this.dgvSearch = new DataGridView();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxSearch.SuspendLayout();
            ((ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxSearch);
            this.splitContainer1.Panel2.Controls.Add(this.dgvSearch);
            this.splitContainer1.Size = new Size(1234, 461);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 12;
            // 
            // groupBoxSearch
            // 
            this.groupBoxSearch.Controls.Add(this.checkAtivo);
            this.groupBoxSearch.Controls.Add(this.btnLimpar);
            this.groupBoxSearch.Controls.Add(this.checkByNumbersEmails);
            this.groupBoxSearch.Controls.Add(this.checkByPersonFields);
            this.groupBoxSearch.Controls.Add(this.btnPesquisa);
            this.groupBoxSearch.Controls.Add(this.txtSearchPattern);
            this.groupBoxSearch.Dock = DockStyle.Fill;
            this.groupBoxSearch.Location = new Point(0, 0);
            this.groupBoxSearch.Name = "groupBoxSearch";
            this.groupBoxSearch.Size = new Size(1234, 70);
            this.groupBoxSearch.TabIndex = 11;
            this.groupBoxSearch.TabStop = false;
            this.groupBoxSearch.Text = "Pesquisa de Condóminos";
            // 
            // checkAtivo
            // 
            this.checkAtivo.AutoSize = true;
            this.checkAtivo.Checked = true;
            this.checkAtivo.CheckState = CheckState.Checked;
            this.checkAtivo.Location = new Point(78, 18);
            this.checkAtivo.Name = "checkAtivo";
            this.checkAtivo.Size = new Size(50, 17);
            this.checkAtivo.TabIndex = 20;
            this.checkAtivo.Text = "Ativo";
            this.checkAtivo.UseVisualStyleBackColor = true;
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new Point(140, 34);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new Size(112, 23);
            this.btnLimpar.TabIndex = 16;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new EventHandler(this.btnLimpar_Click);
            // 
            // checkByNumbersEmails
            // 
            this.checkByNumbersEmails.AutoSize = true;
            this.checkByNumbersEmails.Location = new Point(8, 36);
            this.checkByNumbersEmails.Name = "checkByNumbersEmails";
            this.checkByNumbersEmails.Size = new Size(125, 17);
            this.checkByNumbersEmails.TabIndex = 15;
            this.checkByNumbersEmails.Text = "Numeros e ou Emails";
            this.checkByNumbersEmails.UseVisualStyleBackColor = true;
            this.checkByNumbersEmails.CheckedChanged += new EventHandler(this.checkByNumbersEmails_CheckedChanged);
            // 
            // checkByPersonFields
            // 
            this.checkByPersonFields.AutoSize = true;
            this.checkByPersonFields.Checked = true;
            this.checkByPersonFields.CheckState = CheckState.Checked;
            this.checkByPersonFields.Location = new Point(8, 18);
            this.checkByPersonFields.Name = "checkByPersonFields";
            this.checkByPersonFields.Size = new Size(59, 17);
            this.checkByPersonFields.TabIndex = 14;
            this.checkByPersonFields.Text = "Nomes";
            this.checkByPersonFields.UseVisualStyleBackColor = true;
            this.checkByPersonFields.CheckedChanged += new EventHandler(this.checkByPersonFields_CheckedChanged);
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new Point(255, 34);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new Size(124, 23);
            this.btnPesquisa.TabIndex = 13;
            this.btnPesquisa.Text = "Pesquisa";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new EventHandler(this.btnPesquisa_Click);
            // 
            // txtSearchPattern
            // 
            this.txtSearchPattern.Location = new Point(140, 14);
            this.txtSearchPattern.Name = "txtSearchPattern";
            this.txtSearchPattern.Size = new Size(240, 20);
            this.txtSearchPattern.TabIndex = 12;
            this.txtSearchPattern.KeyDown += new KeyEventHandler(this.txtSearchPattern_KeyDown);
            // 
            // dgvSearch
            // 
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AllowUserToDeleteRows = false;
            this.dgvSearch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.Dock = DockStyle.Fill;
            this.dgvSearch.Location = new Point(0, 0);
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.Size = new Size(1234, 387);
            this.dgvSearch.TabIndex = 1;
            this.dgvSearch.CellClick += new DataGridViewCellEventHandler(this.dgvSearch_CellClick);
            this.dgvSearch.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSearch_CellDoubleClick);
            this.dgvSearch.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvSearch_RowsAdded);
            // 
            // frmSearchGlobalWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1234, 461);
            this.Controls.Add(this.splitContainer1);
            this.MinimumSize = new Size(1250, 500);
            this.Name = "frmSearchGlobalWindow";
            this.Text = "Janela de pesquisa";
            this.Load += new EventHandler(this.frmSearchGlobalWindow_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxSearch.ResumeLayout(false);
            this.groupBoxSearch.PerformLayout();
            ((ISupportInitialize)(this.dgvSearch)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

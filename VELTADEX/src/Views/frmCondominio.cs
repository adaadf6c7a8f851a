/*
 * Loads and shows the insurance and document data of the selected condominio inside this multi-tab
 * form, and opens a modal details form for a single insurance record. LoadInsuranceInfoAsync
 * clears the insurance tab, fetches a summary from the commonhold insurance service and fills the
 * text boxes, the payment radio buttons, the month check boxes and the updates grid. The grid's
 * columns are formatted only after it has been bound, because they are generated from the bound
 * data. A double-click on a grid cell and the "Alterar" button both read the InsuranceId of the
 * selected row and pass it to OpenInsuranceDetailsView. LoadDocumentsAsync clears two group boxes,
 * fetches the documents-tab data off the UI thread and writes it back through InvokeIfRequired.
 * The insurance and document loads both key their service calls on _current.Condominio.ID.
 */
#region

using VELTADEX.Controllers;
using VELTADEX.Controllers.Contencioso;
using VELTADEX.Controllers.Documentos;
using VELTADEX.Controllers.Entidades;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Controllers.Services;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.Reports.Generators;
using VELTADEX.UIHelpers.Helpers;
using Serilog;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Transactions;
using System.Windows.Forms;
using VELTADEX.Documents;
using VELTADEX.Helpers;
using VELTADEX.PortalCondomino.Client.Admin;
using VELTADEX.PortalCondomino.Client.Admin.Models;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Services.Equipamentos;
using Action = System.Action;
using VELTADEX.Entities.Insurance;
using VELTADEX.Controls;
using VELTADEX.Shared;
using VELTADEX.Controllers.Insurance;

#endregion

namespace VELTADEX.Views {
    [System.Runtime.InteropServices.Guid("6743BC81-F8A1-46F0-9D3A-B4929893D6D0")]


    public partial class frmCondominio : VELTADEXReportForm {
        private readonly CondominioController _controllerCondominio;
        private readonly FracaoController _controllerFracao;
        private readonly FornecedorController _controllerFornecedores;
        private readonly DocumentoController _controllerDocumento;
        private readonly ContenciosoProcessoController _controllerContenciosoProcesso;
        private readonly AusenciaController _controllerAusencia;
        private readonly AssembleiaController _controllerAssembleia;
        private readonly DocumentManagerAssembleia _documentManagerAssembleia;
        private readonly DocumentManagerProcesso _documentManagerProcesso;
        private readonly INotificationService _notificationService;
        /// <summary>
        /// Supplies the documents-tab data through GetCommonholdDocsTabInfoAsync, keyed by the ID
        /// of the selected condominio.
        /// </summary>
        private readonly ICondominioService _condominioService;
        private readonly IUnitService _unitService;
        private readonly IInsuranceCompanyService _insuranceCompanyService;
        /// <summary>
        /// Opens the insurance details form modally, with a lambda that receives the form instance
        /// so it can be initialized for update.
        /// </summary>
        private readonly IFormOpener _formOpener;
        /// <summary>
        /// Source of both the insurance summary (GetCommonholdInsuranceInfoAsync) and a single
        /// record's details (GetCommonholdInsuranceDetailsAsync), each keyed by
        /// _current.Condominio.ID.
        /// </summary>
        private readonly ICommonholdInsuranceService _commonholdInsuranceService;
        private readonly IBankAccountService _bankAccountService;
        private readonly IEquipamentoService _equipamentoService;

        /// <summary>
        /// The condominio currently shown. LoadDocumentsAsync does nothing while it is null, but
        /// the insurance methods dereference it directly, so they must only run after a condominio
        /// has been selected.
        /// </summary>
        private CondominioAtasView _current;

        private IContainer components;
        private ComboBox cbCondominio;
        private Button btnSelect;
        private Button btnNew;
        private BindingSource assembleiaBindingSource;
        private BindingSource documentoViewBindingSource;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private OpenFileDialog openFileDialog1;
        private ContextMenuStrip contextMenuStripDocumentos;
        private ToolStripMenuItem apagarDocumentoToolStripMenuItem;
        private BindingSource documentByAssembleiaBindingSource;
        private BindingSource pagadorViewBindingSource;
        private ContextMenuStrip contextMenuStripEquipamentos;
        private ToolStripMenuItem toolStripMenuItemApagarEquipamento;
        private ToolStripMenuItem copiarClipboardToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private TabPage tabPageContencioso;
        private Label lblJP;
        private ComboBox cbPagadoresJP;
        private Label lblNovos;
        private GroupBox groupBox1;
        private ComboBox cbProcessos;
        private Button btnCancelProcess;
        private ComboBox cbPagadoresEntrada;
        private Button btnMinutaJP;
        private TabPage tabPageAssembleias;
        private TableLayoutPanel tlpDocumentos;
        private GroupBox gbDigitalizacoes;
        private DataGridView dgvDocumentosExternos;
        private DataGridViewTextBoxColumn ExtID;
        private DataGridViewTextBoxColumn assembleiaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ExtAta;
        private DataGridViewTextBoxColumn ExtNomeFicheiro;
        private DataGridViewTextBoxColumn ExtNome;
        private DataGridViewTextBoxColumn ExtDataC;
        private DataGridViewTextBoxColumn ExtTipo;
        private DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn IsMaxVersion;
        private DataGridViewButtonColumn AbrirDocExt;
        private DataGridViewDisableButtonColumn AnexarDocExt;
        private ToolStrip toolStripAtas;
        private ToolStripButton toolStripButtonAtas;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButtonRCConvocatoria;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButtonRCAusentes;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonAvisosRecepcao;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButtonRelatorioAta;
        private GroupBox gbCorrespondencia;
        private DataGridView dgvDocumentos;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn IDRegisto;
        private DataGridViewTextBoxColumn IDAvisoRecepcao;
        private DataGridViewTextBoxColumn Ata;
        private DataGridViewTextBoxColumn tipoDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataEmissaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn versaoDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn AbrirDoc;
        private DataGridViewDisableButtonColumn AbrirRegisto;
        private DataGridViewDisableButtonColumn AbrirAvisoRecepcao;
        private ToolStrip toolStripCorrespondencia;
        private ToolStripDropDownButton toolStripDropDownButtonAtas;
        private ToolStripMenuItem gerarMinutaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem folhaDeRostoToolStripMenuItem1;
        private ToolStripMenuItem débitoATerceirosToolStripMenuItem;
        private ToolStripMenuItem dívidasDeCondóminosToolStripMenuItem;
        private ToolStripMenuItem análiseDoExercícioToolStripMenuItem;
        private ToolStripMenuItem despesasToolStripMenuItem;
        private ToolStripMenuItem folhasDePresençasToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItemGerarConvocatorias;
        private ToolStripMenuItem toolStripMenuItemReenviarAvisosDeConvocatoria;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonProcurações;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonAusencias;
        private ListBox lstAssembleias;
        private ToolStrip miniToolStrip;
        private TabPage tabPageEquipamentos;
        private Button button1;
        private Button bntNewEquipamento;
        private DataGridView dgvEquipamentos;
        private TabPage tabPageFracoes;
        private DataGridView dgvFracoes;
        private TabPage tabPageCondominos;
        private DataGridView dgvPagadores;
        private TabPage tabPageCondominio2;
        private ctlEntityRelationList ctlFornecedores;
        private Label label3;
        private TabPage tabPageCondominio1;
        private GroupBox groupBox2;
        private Button btnMinutaCondominos;
        private GroupBox gbDocumentos;
        private ctlExternalDocument docNIB2;
        private ctlExternalDocument docNIB1;
        private ctlExternalDocument docProjeto;
        private ctlExternalDocument docRegulamento;
        private ctlExternalDocument docPredioMae;
        private ctlExternalDocument docContribuinte;
        private GroupBox gbRegra500;
        private Label lblDataEnvioRegra500;
        private DateTimePicker dtpRegra500;
        private ComboBox cbRegra500;
        private Button btnRegra500;
        private GroupBox gbNomeacao;
        private Label lblDataEnvioNomeacao;
        private DateTimePicker dtpNomeacao;
        private ComboBox cbNomeacao;
        private Button btnNomeacao;
        private TabControl tabControl1;
        private TextBox txtPesquisaFracao;
        private Button btnPesquisaFracao;
        private Button btnLimparPesquisa;
        private TabPage tabPageSeguro;
        private GroupBox grpApolice;
        private TabPage tabPageBancos;
        private GroupBox groupBankList;
        private DataGridView dgvBanks;
        private TabPage tabPageDocumentos;
        private SplitContainer splitContainer1;
        private GroupBox groupAvisos;
        private Label lblSMAS;
        private TextBox txtSMASCliente;
        private Label lblEDPIdentificaoLocal;
        private TextBox txtEDPNIdentificaoLocal;
        private Label lblExplicacaoGC;
        private Label lblSufixoGC;
        private TextBox txtNumcontribuinte;
        private Label lblNContribuinte;
        private NumericUpDown numDiasVencimento;
        private Label lblDiasVencimento;
        private NumericUpDown numDiaEmissao;
        private Label lblDiaEmissao;
        private SplitContainer splitContainer2;
        private GroupBox groupDocumentos;
        private DateTimePicker datePickerAdmissao;
        private Label lblDataAdmissao;
        private TextBox txtSenhaFinancas;
        private Label lblSenhaFinancas;
        private TextBox txtReparticaoFinancas;
        private Label lblReparticaofinancas;
        private TextBox txtArtigoMatricial;
        private Label lblArtMatricial;
        private NumericUpDown numValorMatricial;
        private Label lblValorMatricial;
        private DateTimePicker datePickerPropHorizontal;
        private Label lblPropHorizontal;
        private TextBox txtCartorioNotarial;
        private Label lblCartorioNotarial;
        private TextBox txtLivro;
        private Label lblLivro;
        private TextBox txtConservRegPredial;
        private Label lblConservatorioRegPredial;
        private TextBox txtFolhas;
        private Label lblFolhas;
        private TextBox txtDescPred;
        private Label lblDescPredial;
        private DateTimePicker datePickerFimconstrucao;
        private Label lblFimEmissao;
        private TextBox txtProcConstrucao;
        private Label lblProcConstrucao;
        private TextBox txtCamara;
        private Label lblCamara;
        private DateTimePicker datePickerEmissaoLicenca;
        private Label label1;
        private TextBox txtLicencaHabit;
        private Label lblLicencaHabitabilidade;
        private TextBox txtFreguesia;
        private Label lblFreguesia;
        private TextBox txtSufixoGC;
        private TabPage tabPagePenalizacoes;
        private GroupBox groupPenalizacoes;
        private NumericUpDown numTaxaCompensatorios;
        private NumericUpDown numMora;
        private GroupBox groupPecuniarias;
        private CheckBox checkTaxaMensal;
        private CheckBox checkValorFixo;
        private CheckBox checkTaxaAnual;
        private GroupBox groupMonths;
        private Label lblDezembro;
        private Label lblNovembro;
        private Label lblOutubro;
        private Label lblSetembro;
        private Label lblAgosto;
        private Label lblJulho;
        private Label lblJunho;
        private Label lblMaio;
        private Label lblAbril;
        private Label lblMarco;
        private Label lblFevereiro;
        private Label lblJaneiro;
        private ComboBox comboTipoPenalizacao;
        private Label lblDiaPenalizacao;
        private Label lblLimiteDiasAtraso;
        private CheckBox checkPecuniarias;
        private CheckBox checkTaxaCompensatorios;
        private CheckBox checkTaxaMora;
        private NumericUpDown numLimiteDias;
        private NumericUpDown numTaxaAnual;
        private NumericUpDown numValorFixo;
        private NumericUpDown numDezembro;
        private NumericUpDown numNovembro;
        private NumericUpDown numOutubro;
        private NumericUpDown numSetembro;
        private NumericUpDown numAgosto;
        private NumericUpDown numJulho;
        private NumericUpDown numJunho;
        private NumericUpDown numMaio;
        private NumericUpDown numAbril;
        private NumericUpDown numMarco;
        private NumericUpDown numFevereiro;
        private NumericUpDown numJaneiro;
        private TabPage tabPageNumeracao;
        private GroupBox groupMainNumeracao;
        private ContextMenuStrip contextMenuStripFracoes;
        private ToolStripMenuItem copiarRPClipboardToolStripMenuItem;
        private TextBox txtNAvisos;
        private Label lblNAvisos;
        private TextBox txtNCreditos;
        private Label lblNCredito;
        private TextBox txtNRecibos;
        private Label lblNRecibo;
        private TextBox txtNReceita;
        private Label lblNReceita;
        private TextBox txtNDespesa;
        private Label lblNDespesa;
        private GroupBox groupNumeracaoDocumentos;
        private GroupBox groupAtualizacoes;
        private SplitContainer splitContainer3;
        private Button btnLancarValores;
        private Button btnAtualizacoesEliminar;
        private Button btnAtualizacoesAlterar;
        private Button btnAtualizacoesInserir;
        /// <summary>
        /// Bound to the Updates collection of the insurance summary. Its generated InsuranceId
        /// column is hidden but still read to find which record the selected row stands for.
        /// </summary>
        private DataGridView dgvInsuranceUpdates;
        private SplitContainer splitContainer4;
        private Button btnElminiarApolice;
        private Button btnAlterarApolice;
        private Button btnInserirApolice;
        /// <summary>
        /// The twelve month check boxes are written only through SetMonthsCheckButtons, one per
        /// month property of CommonholdInsuranceCRUD.
        /// </summary>
        private CheckBox checkJulho;
        private CheckBox checkDezembro;
        private CheckBox checkAgosto;
        private CheckBox checkNovembro;
        private CheckBox checkSetembro;
        private CheckBox checkOutubro;
        private CheckBox checkJunho;
        private CheckBox checkMaio;
        private CheckBox checkAbril;
        private CheckBox checkMarco;
        private CheckBox checkFevereiro;
        private CheckBox checkJaneiro;
        private TextBox txtObs;
        private Label lblObs;
        private GroupBox grpFormaCobranca;
        /// <summary>
        /// Exactly one of these two radio buttons is checked after a successful load, mirroring the
        /// Payment code. ResetControls clears both.
        /// </summary>
        private RadioButton radioEquitativa;
        private RadioButton radioProporcional;
        private TextBox txtFim;
        private Label lblFim;
        /// <summary>
        /// txtInicio and txtFim hold the policy dates as short-date text, or stay blank when the
        /// date is null.
        /// </summary>
        private TextBox txtInicio;
        private Label lblInicio;
        private TextBox txtNApolice;
        private Label lblNApolice;
        private TextBox txtCompanhia;
        private Label lblCompanhia;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nomeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tipoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tagDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn BtnAbrirIRSDataGridViewButtonColumn;
        private DataGridViewButtonColumn BtnAbrirNaoDividaDataGridViewButtonColumn;
        private DataGridViewButtonColumn BtnAbrirAlienacaoDataGridViewButtonColumn;

        /// <summary>
        /// Refreshes the whole insurance tab for the selected condominio. The order matters:
        /// controls are cleared first, the summary is awaited, then the grid is bound and its
        /// columns formatted, and finally the scalar fields, radios and months are set. Any
        /// exception from those steps is logged and reported in one message box rather than
        /// escaping to the caller.
        /// </summary>
        private async Task LoadInsuranceInfoAsync()
        {
            try
            {

                // The handler gets the form and these eight buttons. Because it sits in a using
                // block, it is disposed on every exit path: the early return for missing data,
                // normal completion and an exception.
                using (new LongTaskRunningStateHandler(this, new[] { btnAlterarApolice, btnElminiarApolice, btnInserirApolice, btnLancarValores, btnLimparPesquisa, btnNew, btnPesquisaFracao, btnSelect }))
                {


                    // Clearing before the await means that if the service returns null or throws,
                    // the tab is left empty rather than showing the previous condominio's policy.
                    ResetControls();

                    // ConfigureAwait(true) returns to the UI thread, which the control assignments
                    // that follow require.
                    var insuranceInfo = await _commonholdInsuranceService.GetCommonholdInsuranceInfoAsync(_current.Condominio.ID).ConfigureAwait(true);

                    // A null summary is treated as "no insurance data" and reported as
                    // information, not as an error. The controls stay in the cleared state set
                    // above.
                    if (insuranceInfo == null)
                    {
                        MessageBox.Show("O condominio não tem informação de seguro disponivel para apresentar", "Informação");
                        return;
                    }

                    // Binding has to happen before SegurosDefineColunasDatasource, since that
                    // method looks columns up by name and they exist only once the grid has
                    // generated them from the Updates items.
                    dgvInsuranceUpdates.DataSource = insuranceInfo.Updates;
                    SegurosDefineColunasDatasource();
                    txtCompanhia.Text = insuranceInfo.Company;
                    // The null-conditional operator turns a missing date into null, which displays
                    // as an empty text box instead of throwing.
                    txtInicio.Text = insuranceInfo.InitDate?.ToShortDateString();
                    txtFim.Text = insuranceInfo.EndDate?.ToShortDateString();
                    txtNApolice.Text = insuranceInfo.PolicyNumber;
                    txtObs.Text = insuranceInfo.Obs;

                    // The comparison is ordinal and case-sensitive. Only the exact value "P"
                    // selects proportional charging, and any other value selects the equitable
                    // option.
                    if (insuranceInfo.Payment.Equals("P")) {
                        radioProporcional.Checked = true;
                        radioEquitativa.Checked = false;
                    }
                    else {
                        radioProporcional.Checked = false;
                        radioEquitativa.Checked = true;
                    }

                    SetMonthsCheckButtons(insuranceInfo);
                }

            }
            catch (Exception ex) {
                // The full exception object goes to the log with its stack trace, while the user
                // sees only a generic Portuguese message.
                log.Error(ex, ex.Message);
                MessageBox.Show("Ocorreu um erro ao colectar a informação do seguro para o condominio selecionado", "Erro de aplicação");
            }

        }

        /// <summary>
        /// Opens the details of the insurance record under the selected row when a cell's content
        /// is double-clicked.
        /// </summary>
        private async void dgvInsuranceUpdates_CellContentDoubleClick(
            object sender,
            DataGridViewCellEventArgs e) {

            // RowIndex -1 is the column header row, so a double-click on a header opens nothing.
            if (e.RowIndex == -1) {
                return;
            }

            // Stays 0 when no row is selected, and that 0 is passed on to OpenInsuranceDetailsView
            // unchanged.
            var insuranceId = 0;

            // The ID comes from the first selected row, not from e.RowIndex, so the record opened
            // is whichever row is selected when the event fires.
            if (dgvInsuranceUpdates.SelectedRows.Count != 0) {
                insuranceId = (int)dgvInsuranceUpdates.SelectedRows[0].Cells["InsuranceId"].Value;
            }

            // The handler is async void, so nothing can observe an exception from it.
            // OpenInsuranceDetailsView catches its own exceptions for that reason.
            await OpenInsuranceDetailsView(insuranceId).ConfigureAwait(true);
        }

        private void SegurosDefineColunasDatasource() {

            // Both ID columns are hidden from the user, but they are kept in the grid because the
            // selection handlers read InsuranceId from the row cells.
            dgvInsuranceUpdates.Columns["InsuranceId"].Visible = false;
            dgvInsuranceUpdates.Columns["ActiveInsuiranceId"].Visible = false;

            // AllCells columns shrink to fit their content. EndDate and DueDate use Fill, so they
            // share whatever width is left.
            dgvInsuranceUpdates.Columns["InitDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvInsuranceUpdates.Columns["EndDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvInsuranceUpdates.Columns["DueDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvInsuranceUpdates.Columns["Mandatory"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvInsuranceUpdates.Columns["Capital"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvInsuranceUpdates.Columns["Premium"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvInsuranceUpdates.Columns["Active"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Header texts are replaced with Portuguese labels. Otherwise the grid would show the
            // bound property names.
            dgvInsuranceUpdates.Columns["InitDate"].HeaderText = "Início";
            dgvInsuranceUpdates.Columns["EndDate"].HeaderText = "Fim";
            dgvInsuranceUpdates.Columns["DueDate"].HeaderText = "Vencimento";
            dgvInsuranceUpdates.Columns["Mandatory"].HeaderText = "Obrigatorio";
            dgvInsuranceUpdates.Columns["Capital"].HeaderText = "Capital";
            dgvInsuranceUpdates.Columns["Premium"].HeaderText = "Prémio";
            dgvInsuranceUpdates.Columns["Active"].HeaderText = "Activo";

            // Every column, including the hidden ones, is made read-only, so the grid only
            // displays data. Changes go through the details form instead.
            foreach (DataGridViewColumn column in dgvInsuranceUpdates.Columns){
                column.ReadOnly = true;
            }
        }

        /// <summary>
        /// Copies the twelve nullable month flags onto the check boxes by reading .Value on each
        /// one, so each flag needs a value when this runs. ResetControls also reuses this method to
        /// clear the month boxes.
        /// </summary>
        private void SetMonthsCheckButtons(CommonholdInsuranceCRUD insuranceInfo) {
            checkJaneiro.Checked = insuranceInfo.Januray.Value;
            checkFevereiro.Checked = insuranceInfo.February.Value;
            checkMarco.Checked = insuranceInfo.March.Value;
            checkAbril.Checked = insuranceInfo.April.Value;
            checkMaio.Checked = insuranceInfo.May.Value;
            checkJunho.Checked = insuranceInfo.June.Value;
            checkJulho.Checked = insuranceInfo.July.Value;
            checkAgosto.Checked = insuranceInfo.August.Value;
            checkSetembro.Checked = insuranceInfo.September.Value;
            checkOutubro.Checked = insuranceInfo.October.Value;
            checkNovembro.Checked = insuranceInfo.November.Value;
            checkDezembro.Checked = insuranceInfo.December.Value;
        }

        /// <summary>
        /// Returns the insurance tab to a blank state: empty text boxes, neither radio button
        /// checked, month boxes taken from a freshly constructed CommonholdInsuranceCRUD, and no
        /// grid data.
        /// </summary>
        private void ResetControls() {
            txtCompanhia.Text = string.Empty;
            txtInicio.Text = string.Empty;
            txtFim.Text = string.Empty;
            txtNApolice.Text = string.Empty;
            txtObs.Text = string.Empty;
            radioProporcional.Checked = false;
            radioEquitativa.Checked = false;
            // The month boxes take whatever values a new CommonholdInsuranceCRUD holds, so their
            // cleared state follows that type's defaults.
            SetMonthsCheckButtons(new CommonholdInsuranceCRUD());
            // Unbinding removes the generated columns. SegurosDefineColunasDatasource therefore
            // has to run again after each new binding.
            dgvInsuranceUpdates.DataSource = null;
        }

        /// <summary>
        /// Same path as the double-click handler, but there is no row-index check: with no row
        /// selected, the 0 default is what gets passed on.
        /// </summary>
        private async void btnAtualizacoesAlterar_Click(
            object sender,
            EventArgs e) {

            var insuranceId = 0;

            if (dgvInsuranceUpdates.SelectedRows.Count != 0){
                insuranceId = (int)dgvInsuranceUpdates.SelectedRows[0].Cells["InsuranceId"].Value;
            }

            await OpenInsuranceDetailsView(insuranceId).ConfigureAwait(true);

        }


        /// <summary>
        /// Fetches one insurance record's details for the current condominio and shows them in a
        /// modal form. A failure in the fetch or in opening the form is caught here and shown to
        /// the user, which keeps the async void callers from propagating it.
        /// </summary>
        private async Task OpenInsuranceDetailsView(int insuranceId) {
            try{
                // The notification is raised before the await, so the user sees the wait message
                // while the details are being fetched.
                this.FireNotification("A consultar dados do seguro", "Aguarde um momento!");
                var vm = await _commonholdInsuranceService.GetCommonholdInsuranceDetailsAsync(_current.Condominio.ID, insuranceId).ConfigureAwait(true);
                // The lambda runs against the new form instance and hands it _provider together
                // with the fetched view model. The form is initialized for update rather than for
                // insert.
                _formOpener.ShowDialog<InsuranceTabDetails.frmInsuranceTabDetails>(this, (form) => { form.InitializeForUpdate(_provider, vm); }, null);                
            }
            catch (Exception ex) {
                // Unlike LoadInsuranceInfoAsync, this catch does not write to the log. It only
                // shows the message box.
                MessageBox.Show("Ocorreu um erro ao colectar a informação do seguro para o condominio selecionado", "Erro de aplicação\n" + ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the documents tab for the selected condominio. The fetch runs with
        /// ConfigureAwait(false), so every control access, both before and after it, goes through
        /// InvokeIfRequired.
        /// </summary>
        private async Task LoadDocumentsAsync() {
            // With no condominio selected the method returns without touching the controls or
            // calling the service.
            if (_current != null) {
                try {
                    // Both group boxes are cleared before the fetch, so a failed load leaves them
                    // empty rather than showing the previous condominio's values.
                    this.InvokeIfRequired((MethodInvoker)delegate () {
                        ClearGroupBoxInputs(groupAvisos);
                    });
                    this.InvokeIfRequired((MethodInvoker)delegate () {
                        ClearGroupBoxInputs(groupDocumentos);
                    });

                    // ConfigureAwait(false) lets the continuation resume away from the UI thread.
                    // The wrapping of the next step in InvokeIfRequired depends on that.
                    var docs = await _condominioService.GetCommonholdDocsTabInfoAsync(_current.Condominio.ID).ConfigureAwait(false);

                    // SetDocTabValues writes to controls, so it is routed through InvokeIfRequired
                    // to run on the thread that owns the form.
                    this.InvokeIfRequired((MethodInvoker)delegate () {
                        SetDocTabValues(docs);
                    });
                }
                catch (Exception ex) {
                    // Only the exception message is logged here, not the exception object with its
                    // stack trace as in LoadInsuranceInfoAsync.
                    log.Error(ex.Message);
                    MessageBox.Show("Ocorreu um erro ao consultar a informação dos documentos do condominio", "Erro de aplicação");
                }

            }
        }
    }
}

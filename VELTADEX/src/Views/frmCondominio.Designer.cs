using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.UIHelpers;
using VELTADEX.Reports;
using System.Runtime.InteropServices;
using VELTADEX.Controls;

namespace VELTADEX.Views
{
    public partial class frmCondominio : VELTADEXReportForm
    {        
        /// <summary>
        /// Builds every control; the tab control and the Carregar and Novo buttons start hidden, so
        /// other code must show them.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCondominio));
			this.cbCondominio = new System.Windows.Forms.ComboBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.pagadorViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.contextMenuStripEquipamentos = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemApagarEquipamento = new System.Windows.Forms.ToolStripMenuItem();
			this.documentByAssembleiaBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.documentoViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.assembleiaBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.contextMenuStripDocumentos = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copiarClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.apagarDocumentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPageContencioso = new System.Windows.Forms.TabPage();
			this.lblJP = new System.Windows.Forms.Label();
			this.cbPagadoresJP = new System.Windows.Forms.ComboBox();
			this.lblNovos = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbProcessos = new System.Windows.Forms.ComboBox();
			this.btnCancelProcess = new System.Windows.Forms.Button();
			this.cbPagadoresEntrada = new System.Windows.Forms.ComboBox();
			this.btnMinutaJP = new System.Windows.Forms.Button();
			this.tabPageAssembleias = new System.Windows.Forms.TabPage();
			this.tlpDocumentos = new System.Windows.Forms.TableLayoutPanel();
			this.gbDigitalizacoes = new System.Windows.Forms.GroupBox();
			this.dgvDocumentosExternos = new System.Windows.Forms.DataGridView();
			this.ExtID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.assembleiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ExtAta = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ExtNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ExtDataC = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ExtTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.versionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IsMaxVersion = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ExtNomeFicheiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AbrirDocExt = new System.Windows.Forms.DataGridViewButtonColumn();
			this.AnexarDocExt = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
			this.toolStripAtas = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAtas = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRCConvocatoria = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRCAusentes = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonAvisosRecepcao = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRelatorioAta = new System.Windows.Forms.ToolStripButton();
			this.gbCorrespondencia = new System.Windows.Forms.GroupBox();
			this.dgvDocumentos = new System.Windows.Forms.DataGridView();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IDRegisto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IDAvisoRecepcao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Ata = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tipoDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataEmissaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.versaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AbrirDoc = new System.Windows.Forms.DataGridViewButtonColumn();
			this.AbrirRegisto = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
			this.AbrirAvisoRecepcao = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
			this.toolStripCorrespondencia = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButtonAtas = new System.Windows.Forms.ToolStripDropDownButton();
			this.gerarMinutaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.folhaDeRostoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.débitoATerceirosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dívidasDeCondóminosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.análiseDoExercícioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.despesasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.folhasDePresençasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemGerarConvocatorias = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemReenviarAvisosDeConvocatoria = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonProcurações = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonAusencias = new System.Windows.Forms.ToolStripButton();
			this.lstAssembleias = new System.Windows.Forms.ListBox();
			this.miniToolStrip = new System.Windows.Forms.ToolStrip();
			this.tabPageEquipamentos = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.bntNewEquipamento = new System.Windows.Forms.Button();
			this.dgvEquipamentos = new System.Windows.Forms.DataGridView();
			this.tabPageFracoes = new System.Windows.Forms.TabPage();
			this.btnLimparPesquisa = new System.Windows.Forms.Button();
			this.btnPesquisaFracao = new System.Windows.Forms.Button();
			this.txtPesquisaFracao = new System.Windows.Forms.TextBox();
			this.dgvFracoes = new System.Windows.Forms.DataGridView();
			this.tabPageCondominos = new System.Windows.Forms.TabPage();
			this.dgvPagadores = new System.Windows.Forms.DataGridView();
			this.tabPageCondominio2 = new System.Windows.Forms.TabPage();
			this.ctlFornecedores = new VELTADEX.Controls.ctlEntityRelationList();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPageCondominio1 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnMinutaCondominos = new System.Windows.Forms.Button();
			this.gbDocumentos = new System.Windows.Forms.GroupBox();
			this.docNIB2 = new VELTADEX.Controls.ctlExternalDocument();
			this.docNIB1 = new VELTADEX.Controls.ctlExternalDocument();
			this.docProjeto = new VELTADEX.Controls.ctlExternalDocument();
			this.docRegulamento = new VELTADEX.Controls.ctlExternalDocument();
			this.docPredioMae = new VELTADEX.Controls.ctlExternalDocument();
			this.docContribuinte = new VELTADEX.Controls.ctlExternalDocument();
			this.gbRegra500 = new System.Windows.Forms.GroupBox();
			this.lblDataEnvioRegra500 = new System.Windows.Forms.Label();
			this.dtpRegra500 = new System.Windows.Forms.DateTimePicker();
			this.cbRegra500 = new System.Windows.Forms.ComboBox();
			this.btnRegra500 = new System.Windows.Forms.Button();
			this.gbNomeacao = new System.Windows.Forms.GroupBox();
			this.lblDataEnvioNomeacao = new System.Windows.Forms.Label();
			this.dtpNomeacao = new System.Windows.Forms.DateTimePicker();
			this.cbNomeacao = new System.Windows.Forms.ComboBox();
			this.btnNomeacao = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageSeguro = new System.Windows.Forms.TabPage();
			this.groupAtualizacoes = new System.Windows.Forms.GroupBox();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.btnLancarValores = new System.Windows.Forms.Button();
			this.btnAtualizacoesEliminar = new System.Windows.Forms.Button();
			this.btnAtualizacoesAlterar = new System.Windows.Forms.Button();
			this.btnAtualizacoesInserir = new System.Windows.Forms.Button();
			this.dgvInsuranceUpdates = new System.Windows.Forms.DataGridView();
			this.grpApolice = new System.Windows.Forms.GroupBox();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.btnElminiarApolice = new System.Windows.Forms.Button();
			this.btnAlterarApolice = new System.Windows.Forms.Button();
			this.btnInserirApolice = new System.Windows.Forms.Button();
			this.checkJulho = new System.Windows.Forms.CheckBox();
			this.checkDezembro = new System.Windows.Forms.CheckBox();
			this.checkAgosto = new System.Windows.Forms.CheckBox();
			this.checkNovembro = new System.Windows.Forms.CheckBox();
			this.checkSetembro = new System.Windows.Forms.CheckBox();
			this.checkOutubro = new System.Windows.Forms.CheckBox();
			this.checkJunho = new System.Windows.Forms.CheckBox();
			this.checkMaio = new System.Windows.Forms.CheckBox();
			this.checkAbril = new System.Windows.Forms.CheckBox();
			this.checkMarco = new System.Windows.Forms.CheckBox();
			this.checkFevereiro = new System.Windows.Forms.CheckBox();
			this.checkJaneiro = new System.Windows.Forms.CheckBox();
			this.txtObs = new System.Windows.Forms.TextBox();
			this.lblObs = new System.Windows.Forms.Label();
			this.grpFormaCobranca = new System.Windows.Forms.GroupBox();
			this.radioEquitativa = new System.Windows.Forms.RadioButton();
			this.radioProporcional = new System.Windows.Forms.RadioButton();
			this.txtFim = new System.Windows.Forms.TextBox();
			this.lblFim = new System.Windows.Forms.Label();
			this.txtInicio = new System.Windows.Forms.TextBox();
			this.lblInicio = new System.Windows.Forms.Label();
			this.txtNApolice = new System.Windows.Forms.TextBox();
			this.lblNApolice = new System.Windows.Forms.Label();
			this.txtCompanhia = new System.Windows.Forms.TextBox();
			this.lblCompanhia = new System.Windows.Forms.Label();
			this.tabPageBancos = new System.Windows.Forms.TabPage();
			this.groupBankList = new System.Windows.Forms.GroupBox();
			this.dgvBanks = new System.Windows.Forms.DataGridView();
			this.tabPageDocumentos = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.groupAvisos = new System.Windows.Forms.GroupBox();
			this.numDiasVencimento = new System.Windows.Forms.NumericUpDown();
			this.lblDiasVencimento = new System.Windows.Forms.Label();
			this.numDiaEmissao = new System.Windows.Forms.NumericUpDown();
			this.lblDiaEmissao = new System.Windows.Forms.Label();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.groupDocumentos = new System.Windows.Forms.GroupBox();
			this.datePickerFimconstrucao = new System.Windows.Forms.DateTimePicker();
			this.lblFimEmissao = new System.Windows.Forms.Label();
			this.txtProcConstrucao = new System.Windows.Forms.TextBox();
			this.lblProcConstrucao = new System.Windows.Forms.Label();
			this.txtCamara = new System.Windows.Forms.TextBox();
			this.lblCamara = new System.Windows.Forms.Label();
			this.datePickerEmissaoLicenca = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLicencaHabit = new System.Windows.Forms.TextBox();
			this.lblLicencaHabitabilidade = new System.Windows.Forms.Label();
			this.txtFreguesia = new System.Windows.Forms.TextBox();
			this.lblFreguesia = new System.Windows.Forms.Label();
			this.txtConservRegPredial = new System.Windows.Forms.TextBox();
			this.lblConservatorioRegPredial = new System.Windows.Forms.Label();
			this.txtFolhas = new System.Windows.Forms.TextBox();
			this.lblFolhas = new System.Windows.Forms.Label();
			this.txtDescPred = new System.Windows.Forms.TextBox();
			this.lblDescPredial = new System.Windows.Forms.Label();
			this.txtLivro = new System.Windows.Forms.TextBox();
			this.lblLivro = new System.Windows.Forms.Label();
			this.datePickerPropHorizontal = new System.Windows.Forms.DateTimePicker();
			this.lblPropHorizontal = new System.Windows.Forms.Label();
			this.txtCartorioNotarial = new System.Windows.Forms.TextBox();
			this.lblCartorioNotarial = new System.Windows.Forms.Label();
			this.numValorMatricial = new System.Windows.Forms.NumericUpDown();
			this.lblValorMatricial = new System.Windows.Forms.Label();
			this.txtSenhaFinancas = new System.Windows.Forms.TextBox();
			this.lblSenhaFinancas = new System.Windows.Forms.Label();
			this.txtReparticaoFinancas = new System.Windows.Forms.TextBox();
			this.lblReparticaofinancas = new System.Windows.Forms.Label();
			this.txtArtigoMatricial = new System.Windows.Forms.TextBox();
			this.lblArtMatricial = new System.Windows.Forms.Label();
			this.datePickerAdmissao = new System.Windows.Forms.DateTimePicker();
			this.lblDataAdmissao = new System.Windows.Forms.Label();
			this.tabPagePenalizacoes = new System.Windows.Forms.TabPage();
			this.groupPenalizacoes = new System.Windows.Forms.GroupBox();
			this.numLimiteDias = new System.Windows.Forms.NumericUpDown();
			this.numTaxaCompensatorios = new System.Windows.Forms.NumericUpDown();
			this.numMora = new System.Windows.Forms.NumericUpDown();
			this.groupPecuniarias = new System.Windows.Forms.GroupBox();
			this.numTaxaAnual = new System.Windows.Forms.NumericUpDown();
			this.numValorFixo = new System.Windows.Forms.NumericUpDown();
			this.checkTaxaMensal = new System.Windows.Forms.CheckBox();
			this.checkValorFixo = new System.Windows.Forms.CheckBox();
			this.checkTaxaAnual = new System.Windows.Forms.CheckBox();
			this.groupMonths = new System.Windows.Forms.GroupBox();
			this.numDezembro = new System.Windows.Forms.NumericUpDown();
			this.numNovembro = new System.Windows.Forms.NumericUpDown();
			this.numOutubro = new System.Windows.Forms.NumericUpDown();
			this.numSetembro = new System.Windows.Forms.NumericUpDown();
			this.numAgosto = new System.Windows.Forms.NumericUpDown();
			this.numJulho = new System.Windows.Forms.NumericUpDown();
			this.numJunho = new System.Windows.Forms.NumericUpDown();
			this.numMaio = new System.Windows.Forms.NumericUpDown();
			this.numAbril = new System.Windows.Forms.NumericUpDown();
			this.numMarco = new System.Windows.Forms.NumericUpDown();
			this.numFevereiro = new System.Windows.Forms.NumericUpDown();
			this.numJaneiro = new System.Windows.Forms.NumericUpDown();
			this.lblDezembro = new System.Windows.Forms.Label();
			this.lblNovembro = new System.Windows.Forms.Label();
			this.lblOutubro = new System.Windows.Forms.Label();
			this.lblSetembro = new System.Windows.Forms.Label();
			this.lblAgosto = new System.Windows.Forms.Label();
			this.lblJulho = new System.Windows.Forms.Label();
			this.lblJunho = new System.Windows.Forms.Label();
			this.lblMaio = new System.Windows.Forms.Label();
			this.lblAbril = new System.Windows.Forms.Label();
			this.lblMarco = new System.Windows.Forms.Label();
			this.lblFevereiro = new System.Windows.Forms.Label();
			this.lblJaneiro = new System.Windows.Forms.Label();
			this.comboTipoPenalizacao = new System.Windows.Forms.ComboBox();
			this.lblDiaPenalizacao = new System.Windows.Forms.Label();
			this.lblLimiteDiasAtraso = new System.Windows.Forms.Label();
			this.checkPecuniarias = new System.Windows.Forms.CheckBox();
			this.checkTaxaCompensatorios = new System.Windows.Forms.CheckBox();
			this.checkTaxaMora = new System.Windows.Forms.CheckBox();
			this.tabPageNumeracao = new System.Windows.Forms.TabPage();
			this.groupMainNumeracao = new System.Windows.Forms.GroupBox();
			this.groupNumeracaoDocumentos = new System.Windows.Forms.GroupBox();
			this.txtNCreditos = new System.Windows.Forms.TextBox();
			this.txtNReceita = new System.Windows.Forms.TextBox();
			this.lblNAvisos = new System.Windows.Forms.Label();
			this.lblNReceita = new System.Windows.Forms.Label();
			this.txtNAvisos = new System.Windows.Forms.TextBox();
			this.txtNDespesa = new System.Windows.Forms.TextBox();
			this.lblNRecibo = new System.Windows.Forms.Label();
			this.lblNDespesa = new System.Windows.Forms.Label();
			this.txtNRecibos = new System.Windows.Forms.TextBox();
			this.lblNCredito = new System.Windows.Forms.Label();
			this.contextMenuStripFracoes = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copiarRPClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.txtSufixoGC = new System.Windows.Forms.TextBox();
			this.lblSMAS = new System.Windows.Forms.Label();
			this.txtSMASCliente = new System.Windows.Forms.TextBox();
			this.lblEDPIdentificaoLocal = new System.Windows.Forms.Label();
			this.txtEDPNIdentificaoLocal = new System.Windows.Forms.TextBox();
			this.lblExplicacaoGC = new System.Windows.Forms.Label();
			this.lblSufixoGC = new System.Windows.Forms.Label();
			this.txtNumcontribuinte = new System.Windows.Forms.TextBox();
			this.lblNContribuinte = new System.Windows.Forms.Label();
			this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nomeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tipoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BtnAbrirIRSDataGridViewButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.BtnAbrirNaoDividaDataGridViewButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.BtnAbrirAlienacaoDataGridViewButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.pagadorViewBindingSource)).BeginInit();
			this.contextMenuStripEquipamentos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.documentByAssembleiaBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.documentoViewBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.assembleiaBindingSource)).BeginInit();
			this.contextMenuStripDocumentos.SuspendLayout();
			this.tabPageContencioso.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPageAssembleias.SuspendLayout();
			this.tlpDocumentos.SuspendLayout();
			this.gbDigitalizacoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDocumentosExternos)).BeginInit();
			this.toolStripAtas.SuspendLayout();
			this.gbCorrespondencia.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).BeginInit();
			this.toolStripCorrespondencia.SuspendLayout();
			this.tabPageEquipamentos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEquipamentos)).BeginInit();
			this.tabPageFracoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvFracoes)).BeginInit();
			this.tabPageCondominos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPagadores)).BeginInit();
			this.tabPageCondominio2.SuspendLayout();
			this.tabPageCondominio1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gbDocumentos.SuspendLayout();
			this.gbRegra500.SuspendLayout();
			this.gbNomeacao.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageSeguro.SuspendLayout();
			this.groupAtualizacoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvInsuranceUpdates)).BeginInit();
			this.grpApolice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.grpFormaCobranca.SuspendLayout();
			this.tabPageBancos.SuspendLayout();
			this.groupBankList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBanks)).BeginInit();
			this.tabPageDocumentos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupAvisos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDiasVencimento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiaEmissao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.groupDocumentos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numValorMatricial)).BeginInit();
			this.tabPagePenalizacoes.SuspendLayout();
			this.groupPenalizacoes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLimiteDias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTaxaCompensatorios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMora)).BeginInit();
			this.groupPecuniarias.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTaxaAnual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numValorFixo)).BeginInit();
			this.groupMonths.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDezembro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNovembro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutubro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSetembro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAgosto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numJulho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numJunho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAbril)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMarco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFevereiro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numJaneiro)).BeginInit();
			this.tabPageNumeracao.SuspendLayout();
			this.groupMainNumeracao.SuspendLayout();
			this.groupNumeracaoDocumentos.SuspendLayout();
			this.contextMenuStripFracoes.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbCondominio
			// 
			this.cbCondominio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCondominio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbCondominio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCondominio.Location = new System.Drawing.Point(12, 14);
			this.cbCondominio.Name = "cbCondominio";
			this.cbCondominio.Size = new System.Drawing.Size(945, 21);
			this.cbCondominio.TabIndex = 0;
			this.cbCondominio.SelectedIndexChanged += new System.EventHandler(this.cbCondominio_SelectedIndexChanged);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Location = new System.Drawing.Point(963, 12);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(56, 23);
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Text = "Carregar";
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Visible = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(1025, 12);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(56, 23);
			this.btnNew.TabIndex = 2;
			this.btnNew.Text = "Novo";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Visible = false;
			// 
			// pagadorViewBindingSource
			// 
			this.pagadorViewBindingSource.DataSource = typeof(VELTADEX.DTO.PagadorView);
			// 
			// contextMenuStripEquipamentos
			// 
			this.contextMenuStripEquipamentos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemApagarEquipamento});
			this.contextMenuStripEquipamentos.Name = "contextMenuStrip1";
			this.contextMenuStripEquipamentos.Size = new System.Drawing.Size(187, 26);
			// 
			// toolStripMenuItemApagarEquipamento
			// 
			this.toolStripMenuItemApagarEquipamento.Name = "toolStripMenuItemApagarEquipamento";
			this.toolStripMenuItemApagarEquipamento.Size = new System.Drawing.Size(186, 22);
			this.toolStripMenuItemApagarEquipamento.Text = "Apagar Equipamento";
			this.toolStripMenuItemApagarEquipamento.Click += new System.EventHandler(this.toolStripMenuItemApagarEquipamento_Click);
			// 
			// documentByAssembleiaBindingSource
			// 
			this.documentByAssembleiaBindingSource.DataSource = typeof(VELTADEX.Documents.DocumentByAssembleia);
			// 
			// documentoViewBindingSource
			// 
			this.documentoViewBindingSource.DataSource = typeof(VELTADEX.DTO.DocumentoView);
			// 
			// assembleiaBindingSource
			// 
			this.assembleiaBindingSource.DataSource = typeof(VELTADEX.DTO.AssembleiaKey);
			// 
			// dataGridViewButtonColumn1
			// 
			this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewButtonColumn1.HeaderText = "Abrir";
			this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
			this.dataGridViewButtonColumn1.Text = "Abrir";
			this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
			// 
			// dataGridViewButtonColumn2
			// 
			this.dataGridViewButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewButtonColumn2.FillWeight = 50F;
			this.dataGridViewButtonColumn2.HeaderText = "Documento";
			this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
			this.dataGridViewButtonColumn2.ReadOnly = true;
			this.dataGridViewButtonColumn2.Text = "Abrir";
			this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
			// 
			// contextMenuStripDocumentos
			// 
			this.contextMenuStripDocumentos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarClipboardToolStripMenuItem,
            this.toolStripSeparator9,
            this.apagarDocumentoToolStripMenuItem});
			this.contextMenuStripDocumentos.Name = "contextMenuStrip1";
			this.contextMenuStripDocumentos.Size = new System.Drawing.Size(248, 54);
			// 
			// copiarClipboardToolStripMenuItem
			// 
			this.copiarClipboardToolStripMenuItem.Name = "copiarClipboardToolStripMenuItem";
			this.copiarClipboardToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this.copiarClipboardToolStripMenuItem.Text = "Copiar para área de transferência";
			this.copiarClipboardToolStripMenuItem.Click += new System.EventHandler(this.copiarClipboardToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(244, 6);
			// 
			// apagarDocumentoToolStripMenuItem
			// 
			this.apagarDocumentoToolStripMenuItem.Name = "apagarDocumentoToolStripMenuItem";
			this.apagarDocumentoToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this.apagarDocumentoToolStripMenuItem.Text = "Apagar Documento";
			this.apagarDocumentoToolStripMenuItem.Click += new System.EventHandler(this.apagarDocumentoToolStripMenuItem_Click);
			// 
			// tabPageContencioso
			// 
			this.tabPageContencioso.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageContencioso.Controls.Add(this.lblJP);
			this.tabPageContencioso.Controls.Add(this.cbPagadoresJP);
			this.tabPageContencioso.Controls.Add(this.lblNovos);
			this.tabPageContencioso.Controls.Add(this.groupBox1);
			this.tabPageContencioso.Controls.Add(this.cbPagadoresEntrada);
			this.tabPageContencioso.Controls.Add(this.btnMinutaJP);
			this.tabPageContencioso.Location = new System.Drawing.Point(4, 22);
			this.tabPageContencioso.Name = "tabPageContencioso";
			this.tabPageContencioso.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageContencioso.Size = new System.Drawing.Size(1061, 503);
			this.tabPageContencioso.TabIndex = 5;
			this.tabPageContencioso.Text = "Contencioso";
			// 
			// lblJP
			// 
			this.lblJP.Location = new System.Drawing.Point(7, 40);
			this.lblJP.Name = "lblJP";
			this.lblJP.Size = new System.Drawing.Size(119, 18);
			this.lblJP.TabIndex = 5;
			this.lblJP.Text = "Em Julgados de Paz:";
			// 
			// cbPagadoresJP
			// 
			this.cbPagadoresJP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPagadoresJP.FormattingEnabled = true;
			this.cbPagadoresJP.Location = new System.Drawing.Point(132, 37);
			this.cbPagadoresJP.Name = "cbPagadoresJP";
			this.cbPagadoresJP.Size = new System.Drawing.Size(378, 21);
			this.cbPagadoresJP.TabIndex = 4;
			// 
			// lblNovos
			// 
			this.lblNovos.Location = new System.Drawing.Point(7, 13);
			this.lblNovos.Name = "lblNovos";
			this.lblNovos.Size = new System.Drawing.Size(119, 18);
			this.lblNovos.TabIndex = 3;
			this.lblNovos.Text = "Novos Contenciosos:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbProcessos);
			this.groupBox1.Controls.Add(this.btnCancelProcess);
			this.groupBox1.Location = new System.Drawing.Point(477, 417);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(391, 80);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "TEMPORARIO  - CANCELAR PROCESSOS";
			// 
			// cbProcessos
			// 
			this.cbProcessos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProcessos.FormattingEnabled = true;
			this.cbProcessos.Location = new System.Drawing.Point(6, 19);
			this.cbProcessos.Name = "cbProcessos";
			this.cbProcessos.Size = new System.Drawing.Size(378, 21);
			this.cbProcessos.TabIndex = 3;
			// 
			// btnCancelProcess
			// 
			this.btnCancelProcess.Location = new System.Drawing.Point(6, 46);
			this.btnCancelProcess.Name = "btnCancelProcess";
			this.btnCancelProcess.Size = new System.Drawing.Size(116, 26);
			this.btnCancelProcess.TabIndex = 2;
			this.btnCancelProcess.Text = "Cancelar processo";
			this.btnCancelProcess.UseVisualStyleBackColor = true;
			this.btnCancelProcess.Click += new System.EventHandler(this.btnCancelProcess_Click);
			// 
			// cbPagadoresEntrada
			// 
			this.cbPagadoresEntrada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPagadoresEntrada.FormattingEnabled = true;
			this.cbPagadoresEntrada.Location = new System.Drawing.Point(132, 10);
			this.cbPagadoresEntrada.Name = "cbPagadoresEntrada";
			this.cbPagadoresEntrada.Size = new System.Drawing.Size(378, 21);
			this.cbPagadoresEntrada.TabIndex = 1;
			// 
			// btnMinutaJP
			// 
			this.btnMinutaJP.Location = new System.Drawing.Point(516, 6);
			this.btnMinutaJP.Name = "btnMinutaJP";
			this.btnMinutaJP.Size = new System.Drawing.Size(116, 26);
			this.btnMinutaJP.TabIndex = 0;
			this.btnMinutaJP.Text = "Gerar Minuta JP";
			this.btnMinutaJP.UseVisualStyleBackColor = true;
			this.btnMinutaJP.Click += new System.EventHandler(this.btMinutaJP_Click);
			// 
			// tabPageAssembleias
			// 
			this.tabPageAssembleias.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAssembleias.Controls.Add(this.tlpDocumentos);
			this.tabPageAssembleias.Controls.Add(this.lstAssembleias);
			this.tabPageAssembleias.Location = new System.Drawing.Point(4, 22);
			this.tabPageAssembleias.Name = "tabPageAssembleias";
			this.tabPageAssembleias.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAssembleias.Size = new System.Drawing.Size(1061, 503);
			this.tabPageAssembleias.TabIndex = 4;
			this.tabPageAssembleias.Text = "Assembleias";
			// 
			// tlpDocumentos
			// 
			this.tlpDocumentos.ColumnCount = 1;
			this.tlpDocumentos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDocumentos.Controls.Add(this.gbDigitalizacoes, 0, 1);
			this.tlpDocumentos.Controls.Add(this.gbCorrespondencia, 0, 0);
			this.tlpDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDocumentos.Location = new System.Drawing.Point(107, 3);
			this.tlpDocumentos.Name = "tlpDocumentos";
			this.tlpDocumentos.RowCount = 2;
			this.tlpDocumentos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpDocumentos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpDocumentos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDocumentos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpDocumentos.Size = new System.Drawing.Size(951, 497);
			this.tlpDocumentos.TabIndex = 13;
			// 
			// gbDigitalizacoes
			// 
			this.gbDigitalizacoes.Controls.Add(this.dgvDocumentosExternos);
			this.gbDigitalizacoes.Controls.Add(this.toolStripAtas);
			this.gbDigitalizacoes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDigitalizacoes.Location = new System.Drawing.Point(3, 251);
			this.gbDigitalizacoes.Name = "gbDigitalizacoes";
			this.gbDigitalizacoes.Size = new System.Drawing.Size(945, 243);
			this.gbDigitalizacoes.TabIndex = 13;
			this.gbDigitalizacoes.TabStop = false;
			this.gbDigitalizacoes.Text = "Digitalizações";
			// 
			// dgvDocumentosExternos
			// 
			this.dgvDocumentosExternos.AllowUserToAddRows = false;
			this.dgvDocumentosExternos.AutoGenerateColumns = false;
			this.dgvDocumentosExternos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDocumentosExternos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExtID,
            this.assembleiaDataGridViewTextBoxColumn,
            this.ExtAta,
            this.ExtNome,
            this.ExtDataC,
            this.ExtTipo,
            this.versionDataGridViewTextBoxColumn,
            this.IsMaxVersion,
            this.ExtNomeFicheiro,
            this.AbrirDocExt,
            this.AnexarDocExt});
			this.dgvDocumentosExternos.DataSource = this.documentByAssembleiaBindingSource;
			this.dgvDocumentosExternos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDocumentosExternos.Location = new System.Drawing.Point(3, 41);
			this.dgvDocumentosExternos.Name = "dgvDocumentosExternos";
			this.dgvDocumentosExternos.Size = new System.Drawing.Size(939, 199);
			this.dgvDocumentosExternos.TabIndex = 13;
			this.dgvDocumentosExternos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocumentosExternos_CellContentClick);
			this.dgvDocumentosExternos.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dgvDocumentosExternos_RowContextMenuStripNeeded);
			this.dgvDocumentosExternos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDocumentosExternos_RowsAdded);
			// 
			// ExtID
			// 
			this.ExtID.DataPropertyName = "ID";
			this.ExtID.HeaderText = "ID";
			this.ExtID.Name = "ExtID";
			this.ExtID.Visible = false;
			// 
			// assembleiaDataGridViewTextBoxColumn
			// 
			this.assembleiaDataGridViewTextBoxColumn.DataPropertyName = "Assembleia";
			this.assembleiaDataGridViewTextBoxColumn.HeaderText = "Assembleia";
			this.assembleiaDataGridViewTextBoxColumn.Name = "assembleiaDataGridViewTextBoxColumn";
			this.assembleiaDataGridViewTextBoxColumn.Visible = false;
			// 
			// ExtAta
			// 
			this.ExtAta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.ExtAta.DataPropertyName = "ExternalID";
			this.ExtAta.HeaderText = "Ata";
			this.ExtAta.Name = "ExtAta";
			this.ExtAta.Width = 48;
			// 
			// ExtNome
			// 
			this.ExtNome.DataPropertyName = "Name";
			this.ExtNome.HeaderText = "Name";
			this.ExtNome.Name = "ExtNome";
			this.ExtNome.Visible = false;
			// 
			// ExtDataC
			// 
			this.ExtDataC.DataPropertyName = "DateEntry";
			dataGridViewCellStyle1.Format = "d";
			dataGridViewCellStyle1.NullValue = null;
			this.ExtDataC.DefaultCellStyle = dataGridViewCellStyle1;
			this.ExtDataC.HeaderText = "Data Criação";
			this.ExtDataC.Name = "ExtDataC";
			// 
			// ExtTipo
			// 
			this.ExtTipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.ExtTipo.DataPropertyName = "Context";
			this.ExtTipo.HeaderText = "Tipo";
			this.ExtTipo.Name = "ExtTipo";
			this.ExtTipo.Width = 53;
			// 
			// versionDataGridViewTextBoxColumn
			// 
			this.versionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.versionDataGridViewTextBoxColumn.DataPropertyName = "Version";
			this.versionDataGridViewTextBoxColumn.HeaderText = "Versão";
			this.versionDataGridViewTextBoxColumn.Name = "versionDataGridViewTextBoxColumn";
			this.versionDataGridViewTextBoxColumn.Width = 65;
			// 
			// IsMaxVersion
			// 
			this.IsMaxVersion.DataPropertyName = "IsMaxVersion";
			this.IsMaxVersion.HeaderText = "IsMaxVersion";
			this.IsMaxVersion.Name = "IsMaxVersion";
			this.IsMaxVersion.Visible = false;
			// 
			// ExtNomeFicheiro
			// 
			this.ExtNomeFicheiro.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ExtNomeFicheiro.HeaderText = "Nome";
			this.ExtNomeFicheiro.Name = "ExtNomeFicheiro";
			// 
			// AbrirDocExt
			// 
			this.AbrirDocExt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.AbrirDocExt.HeaderText = "Abrir";
			this.AbrirDocExt.Name = "AbrirDocExt";
			this.AbrirDocExt.Text = "Abrir";
			this.AbrirDocExt.UseColumnTextForButtonValue = true;
			this.AbrirDocExt.Width = 34;
			// 
			// AnexarDocExt
			// 
			this.AnexarDocExt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.AnexarDocExt.HeaderText = "Anexar";
			this.AnexarDocExt.Name = "AnexarDocExt";
			this.AnexarDocExt.Text = "Anexar";
			this.AnexarDocExt.UseColumnTextForButtonValue = true;
			this.AnexarDocExt.Width = 46;
			// 
			// toolStripAtas
			// 
			this.toolStripAtas.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripAtas.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripAtas.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStripAtas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAtas,
            this.toolStripSeparator6,
            this.toolStripButtonRCConvocatoria,
            this.toolStripSeparator5,
            this.toolStripButtonRCAusentes,
            this.toolStripSeparator4,
            this.toolStripButtonAvisosRecepcao,
            this.toolStripSeparator8,
            this.toolStripButtonRelatorioAta});
			this.toolStripAtas.Location = new System.Drawing.Point(3, 16);
			this.toolStripAtas.Name = "toolStripAtas";
			this.toolStripAtas.Size = new System.Drawing.Size(939, 25);
			this.toolStripAtas.Stretch = true;
			this.toolStripAtas.TabIndex = 12;
			this.toolStripAtas.Text = "Ações";
			// 
			// toolStripButtonAtas
			// 
			this.toolStripButtonAtas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAtas.Name = "toolStripButtonAtas";
			this.toolStripButtonAtas.Size = new System.Drawing.Size(60, 22);
			this.toolStripButtonAtas.Text = "Nova Ata";
			this.toolStripButtonAtas.Click += new System.EventHandler(this.toolStripAnexarAta_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonRCConvocatoria
			// 
			this.toolStripButtonRCConvocatoria.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRCConvocatoria.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRCConvocatoria.Name = "toolStripButtonRCConvocatoria";
			this.toolStripButtonRCConvocatoria.Size = new System.Drawing.Size(156, 22);
			this.toolStripButtonRCConvocatoria.Text = "Novo Registo Convocatória";
			this.toolStripButtonRCConvocatoria.Click += new System.EventHandler(this.toolStripButtonRCConvocatoria_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonRCAusentes
			// 
			this.toolStripButtonRCAusentes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRCAusentes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRCAusentes.Name = "toolStripButtonRCAusentes";
			this.toolStripButtonRCAusentes.Size = new System.Drawing.Size(133, 22);
			this.toolStripButtonRCAusentes.Text = "Novo Registo Ausentes";
			this.toolStripButtonRCAusentes.Click += new System.EventHandler(this.toolStripButtonRCAusentes_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonAvisosRecepcao
			// 
			this.toolStripButtonAvisosRecepcao.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAvisosRecepcao.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAvisosRecepcao.Name = "toolStripButtonAvisosRecepcao";
			this.toolStripButtonAvisosRecepcao.Size = new System.Drawing.Size(99, 22);
			this.toolStripButtonAvisosRecepcao.Text = "Avisos Recepção";
			this.toolStripButtonAvisosRecepcao.Click += new System.EventHandler(this.toolStripButtonAvisosRecepcao_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonRelatorioAta
			// 
			this.toolStripButtonRelatorioAta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRelatorioAta.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRelatorioAta.Image")));
			this.toolStripButtonRelatorioAta.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRelatorioAta.Name = "toolStripButtonRelatorioAta";
			this.toolStripButtonRelatorioAta.Size = new System.Drawing.Size(58, 22);
			this.toolStripButtonRelatorioAta.Text = "Relatório";
			this.toolStripButtonRelatorioAta.Click += new System.EventHandler(this.toolStripButtonRelatorioAta_Click);
			// 
			// gbCorrespondencia
			// 
			this.gbCorrespondencia.Controls.Add(this.dgvDocumentos);
			this.gbCorrespondencia.Controls.Add(this.toolStripCorrespondencia);
			this.gbCorrespondencia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCorrespondencia.Location = new System.Drawing.Point(3, 3);
			this.gbCorrespondencia.Name = "gbCorrespondencia";
			this.gbCorrespondencia.Size = new System.Drawing.Size(945, 242);
			this.gbCorrespondencia.TabIndex = 14;
			this.gbCorrespondencia.TabStop = false;
			this.gbCorrespondencia.Text = "Correspondências";
			// 
			// dgvDocumentos
			// 
			this.dgvDocumentos.AllowUserToAddRows = false;
			this.dgvDocumentos.AllowUserToDeleteRows = false;
			this.dgvDocumentos.AutoGenerateColumns = false;
			this.dgvDocumentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDocumentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.IDRegisto,
            this.IDAvisoRecepcao,
            this.Ata,
            this.tipoDocumentoDataGridViewTextBoxColumn,
            this.dataEmissaoDataGridViewTextBoxColumn,
            this.versaoDataGridViewTextBoxColumn,
            this.AbrirDoc,
            this.AbrirRegisto,
            this.AbrirAvisoRecepcao});
			this.dgvDocumentos.DataSource = this.documentoViewBindingSource;
			this.dgvDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDocumentos.Location = new System.Drawing.Point(3, 41);
			this.dgvDocumentos.Name = "dgvDocumentos";
			this.dgvDocumentos.ReadOnly = true;
			this.dgvDocumentos.Size = new System.Drawing.Size(939, 198);
			this.dgvDocumentos.TabIndex = 11;
			this.dgvDocumentos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocumentos_CellContentClick);
			this.dgvDocumentos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDocumentos_RowsAdded);
			// 
			// ID
			// 
			this.ID.DataPropertyName = "ID";
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.ID.Visible = false;
			// 
			// IDRegisto
			// 
			this.IDRegisto.DataPropertyName = "IDDocumentoRegisto";
			this.IDRegisto.HeaderText = "IDRegisto";
			this.IDRegisto.Name = "IDRegisto";
			this.IDRegisto.ReadOnly = true;
			this.IDRegisto.Visible = false;
			// 
			// IDAvisoRecepcao
			// 
			this.IDAvisoRecepcao.DataPropertyName = "IDDocumentoAvisoRecepcao";
			this.IDAvisoRecepcao.HeaderText = "IDAvisoRecepcao";
			this.IDAvisoRecepcao.Name = "IDAvisoRecepcao";
			this.IDAvisoRecepcao.ReadOnly = true;
			this.IDAvisoRecepcao.Visible = false;
			// 
			// Ata
			// 
			this.Ata.DataPropertyName = "Ata";
			this.Ata.HeaderText = "Ata";
			this.Ata.Name = "Ata";
			this.Ata.ReadOnly = true;
			this.Ata.Visible = false;
			// 
			// tipoDocumentoDataGridViewTextBoxColumn
			// 
			this.tipoDocumentoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tipoDocumentoDataGridViewTextBoxColumn.DataPropertyName = "TipoDescricao";
			this.tipoDocumentoDataGridViewTextBoxColumn.HeaderText = "Tipo de Documento";
			this.tipoDocumentoDataGridViewTextBoxColumn.Name = "tipoDocumentoDataGridViewTextBoxColumn";
			this.tipoDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// dataEmissaoDataGridViewTextBoxColumn
			// 
			this.dataEmissaoDataGridViewTextBoxColumn.DataPropertyName = "DataEmissao";
			this.dataEmissaoDataGridViewTextBoxColumn.FillWeight = 130F;
			this.dataEmissaoDataGridViewTextBoxColumn.HeaderText = "Data de Emissão";
			this.dataEmissaoDataGridViewTextBoxColumn.MinimumWidth = 130;
			this.dataEmissaoDataGridViewTextBoxColumn.Name = "dataEmissaoDataGridViewTextBoxColumn";
			this.dataEmissaoDataGridViewTextBoxColumn.ReadOnly = true;
			this.dataEmissaoDataGridViewTextBoxColumn.Width = 130;
			// 
			// versaoDataGridViewTextBoxColumn
			// 
			this.versaoDataGridViewTextBoxColumn.DataPropertyName = "Versao";
			this.versaoDataGridViewTextBoxColumn.FillWeight = 50F;
			this.versaoDataGridViewTextBoxColumn.HeaderText = "Versao";
			this.versaoDataGridViewTextBoxColumn.Name = "versaoDataGridViewTextBoxColumn";
			this.versaoDataGridViewTextBoxColumn.ReadOnly = true;
			this.versaoDataGridViewTextBoxColumn.Width = 50;
			// 
			// AbrirDoc
			// 
			this.AbrirDoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.AbrirDoc.FillWeight = 50F;
			this.AbrirDoc.HeaderText = "Documento";
			this.AbrirDoc.Name = "AbrirDoc";
			this.AbrirDoc.ReadOnly = true;
			this.AbrirDoc.Text = "Abrir";
			this.AbrirDoc.UseColumnTextForButtonValue = true;
			this.AbrirDoc.Width = 68;
			// 
			// AbrirRegisto
			// 
			this.AbrirRegisto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.AbrirRegisto.HeaderText = "Registo";
			this.AbrirRegisto.Name = "AbrirRegisto";
			this.AbrirRegisto.ReadOnly = true;
			this.AbrirRegisto.Text = "Abrir";
			this.AbrirRegisto.UseColumnTextForButtonValue = true;
			this.AbrirRegisto.Width = 49;
			// 
			// AbrirAvisoRecepcao
			// 
			this.AbrirAvisoRecepcao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.AbrirAvisoRecepcao.HeaderText = "AR";
			this.AbrirAvisoRecepcao.Name = "AbrirAvisoRecepcao";
			this.AbrirAvisoRecepcao.ReadOnly = true;
			this.AbrirAvisoRecepcao.Text = "Abrir";
			this.AbrirAvisoRecepcao.UseColumnTextForButtonValue = true;
			this.AbrirAvisoRecepcao.Width = 28;
			// 
			// toolStripCorrespondencia
			// 
			this.toolStripCorrespondencia.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripCorrespondencia.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripCorrespondencia.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStripCorrespondencia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonAtas,
            this.toolStripSeparator3,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.toolStripButtonProcurações,
            this.toolStripSeparator2,
            this.toolStripButtonAusencias});
			this.toolStripCorrespondencia.Location = new System.Drawing.Point(3, 16);
			this.toolStripCorrespondencia.Name = "toolStripCorrespondencia";
			this.toolStripCorrespondencia.Size = new System.Drawing.Size(939, 25);
			this.toolStripCorrespondencia.Stretch = true;
			this.toolStripCorrespondencia.TabIndex = 10;
			this.toolStripCorrespondencia.Text = "Ações";
			// 
			// toolStripDropDownButtonAtas
			// 
			this.toolStripDropDownButtonAtas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButtonAtas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gerarMinutaToolStripMenuItem,
            this.toolStripSeparator7,
            this.folhaDeRostoToolStripMenuItem1,
            this.débitoATerceirosToolStripMenuItem,
            this.dívidasDeCondóminosToolStripMenuItem,
            this.análiseDoExercícioToolStripMenuItem,
            this.despesasToolStripMenuItem,
            this.folhasDePresençasToolStripMenuItem});
			this.toolStripDropDownButtonAtas.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonAtas.Name = "toolStripDropDownButtonAtas";
			this.toolStripDropDownButtonAtas.Size = new System.Drawing.Size(43, 22);
			this.toolStripDropDownButtonAtas.Text = "Atas";
			// 
			// gerarMinutaToolStripMenuItem
			// 
			this.gerarMinutaToolStripMenuItem.Name = "gerarMinutaToolStripMenuItem";
			this.gerarMinutaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.gerarMinutaToolStripMenuItem.Text = "Gerar Minuta";
			this.gerarMinutaToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonMinutaAta_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(197, 6);
			// 
			// folhaDeRostoToolStripMenuItem1
			// 
			this.folhaDeRostoToolStripMenuItem1.Name = "folhaDeRostoToolStripMenuItem1";
			this.folhaDeRostoToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
			this.folhaDeRostoToolStripMenuItem1.Text = "Folha de Rosto";
			this.folhaDeRostoToolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItemFolhaDeRosto_Click);
			// 
			// débitoATerceirosToolStripMenuItem
			// 
			this.débitoATerceirosToolStripMenuItem.Name = "débitoATerceirosToolStripMenuItem";
			this.débitoATerceirosToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.débitoATerceirosToolStripMenuItem.Text = "Débito a Terceiros";
			this.débitoATerceirosToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemDebitoATerceiros_Click);
			// 
			// dívidasDeCondóminosToolStripMenuItem
			// 
			this.dívidasDeCondóminosToolStripMenuItem.Name = "dívidasDeCondóminosToolStripMenuItem";
			this.dívidasDeCondóminosToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.dívidasDeCondóminosToolStripMenuItem.Text = "Dívidas de Condóminos";
			this.dívidasDeCondóminosToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemDividasDeCondominos_Click);
			// 
			// análiseDoExercícioToolStripMenuItem
			// 
			this.análiseDoExercícioToolStripMenuItem.Name = "análiseDoExercícioToolStripMenuItem";
			this.análiseDoExercícioToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.análiseDoExercícioToolStripMenuItem.Text = "Análise do Exercício";
			this.análiseDoExercícioToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAnaliseDoExercicio_Click);
			// 
			// despesasToolStripMenuItem
			// 
			this.despesasToolStripMenuItem.Name = "despesasToolStripMenuItem";
			this.despesasToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.despesasToolStripMenuItem.Text = "Despesas Pagas";
			this.despesasToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemDespesas_Click);
			// 
			// folhasDePresençasToolStripMenuItem
			// 
			this.folhasDePresençasToolStripMenuItem.Name = "folhasDePresençasToolStripMenuItem";
			this.folhasDePresençasToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.folhasDePresençasToolStripMenuItem.Text = "Folha de Presenças";
			this.folhasDePresençasToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemFolhaDePresencas_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGerarConvocatorias,
            this.toolStripMenuItemReenviarAvisosDeConvocatoria});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(96, 22);
			this.toolStripDropDownButton1.Text = "Convocatórias";
			this.toolStripDropDownButton1.ToolTipText = "toolStripDropDownButtonConvocatorias";
			// 
			// toolStripMenuItemGerarConvocatorias
			// 
			this.toolStripMenuItemGerarConvocatorias.Name = "toolStripMenuItemGerarConvocatorias";
			this.toolStripMenuItemGerarConvocatorias.Size = new System.Drawing.Size(244, 22);
			this.toolStripMenuItemGerarConvocatorias.Text = "Gerar Convocatórias";
			this.toolStripMenuItemGerarConvocatorias.Click += new System.EventHandler(this.toolStripMenuItemGerarConvocatorias_Click);
			// 
			// toolStripMenuItemReenviarAvisosDeConvocatoria
			// 
			this.toolStripMenuItemReenviarAvisosDeConvocatoria.Name = "toolStripMenuItemReenviarAvisosDeConvocatoria";
			this.toolStripMenuItemReenviarAvisosDeConvocatoria.Size = new System.Drawing.Size(244, 22);
			this.toolStripMenuItemReenviarAvisosDeConvocatoria.Text = "Reenviar avisos de Convocatória";
			this.toolStripMenuItemReenviarAvisosDeConvocatoria.Click += new System.EventHandler(this.toolStripMenuItemReenviarAvisosDeConvocatoria_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonProcurações
			// 
			this.toolStripButtonProcurações.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonProcurações.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProcurações.Name = "toolStripButtonProcurações";
			this.toolStripButtonProcurações.Size = new System.Drawing.Size(107, 22);
			this.toolStripButtonProcurações.Text = "Gerar Procurações";
			this.toolStripButtonProcurações.Click += new System.EventHandler(this.toolStripButtonProcurações_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonAusencias
			// 
			this.toolStripButtonAusencias.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAusencias.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAusencias.Name = "toolStripButtonAusencias";
			this.toolStripButtonAusencias.Size = new System.Drawing.Size(161, 22);
			this.toolStripButtonAusencias.Text = "Gerar Relatório de Ausências";
			this.toolStripButtonAusencias.Click += new System.EventHandler(this.toolStripButtonAusencias_Click);
			// 
			// lstAssembleias
			// 
			this.lstAssembleias.DataSource = this.assembleiaBindingSource;
			this.lstAssembleias.DisplayMember = "Data";
			this.lstAssembleias.Dock = System.Windows.Forms.DockStyle.Left;
			this.lstAssembleias.FormattingEnabled = true;
			this.lstAssembleias.Location = new System.Drawing.Point(3, 3);
			this.lstAssembleias.Name = "lstAssembleias";
			this.lstAssembleias.Size = new System.Drawing.Size(104, 497);
			this.lstAssembleias.TabIndex = 0;
			this.lstAssembleias.ValueMember = "ID";
			this.lstAssembleias.SelectedIndexChanged += new System.EventHandler(this.lstAssembleias_SelectedIndexChanged);
			// 
			// miniToolStrip
			// 
			this.miniToolStrip.AccessibleName = "New item selection";
			this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
			this.miniToolStrip.AutoSize = false;
			this.miniToolStrip.BackColor = System.Drawing.SystemColors.Control;
			this.miniToolStrip.CanOverflow = false;
			this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.miniToolStrip.Location = new System.Drawing.Point(425, 3);
			this.miniToolStrip.Name = "miniToolStrip";
			this.miniToolStrip.Size = new System.Drawing.Size(752, 25);
			this.miniToolStrip.Stretch = true;
			this.miniToolStrip.TabIndex = 10;
			// 
			// tabPageEquipamentos
			// 
			this.tabPageEquipamentos.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageEquipamentos.Controls.Add(this.button1);
			this.tabPageEquipamentos.Controls.Add(this.bntNewEquipamento);
			this.tabPageEquipamentos.Controls.Add(this.dgvEquipamentos);
			this.tabPageEquipamentos.Location = new System.Drawing.Point(4, 22);
			this.tabPageEquipamentos.Name = "tabPageEquipamentos";
			this.tabPageEquipamentos.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEquipamentos.Size = new System.Drawing.Size(1061, 503);
			this.tabPageEquipamentos.TabIndex = 6;
			this.tabPageEquipamentos.Text = "Equipamentos";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(6, 474);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 8;
			this.button1.Text = "Relatório";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bntNewEquipamento
			// 
			this.bntNewEquipamento.Location = new System.Drawing.Point(796, 474);
			this.bntNewEquipamento.Name = "bntNewEquipamento";
			this.bntNewEquipamento.Size = new System.Drawing.Size(75, 23);
			this.bntNewEquipamento.TabIndex = 7;
			this.bntNewEquipamento.Text = "Novo";
			this.bntNewEquipamento.UseVisualStyleBackColor = true;
			this.bntNewEquipamento.Click += new System.EventHandler(this.bntNewEquipamento_Click);
			// 
			// dgvEquipamentos
			// 
			this.dgvEquipamentos.AllowUserToAddRows = false;
			this.dgvEquipamentos.AllowUserToDeleteRows = false;
			this.dgvEquipamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEquipamentos.ContextMenuStrip = this.contextMenuStripEquipamentos;
			this.dgvEquipamentos.Location = new System.Drawing.Point(3, 3);
			this.dgvEquipamentos.MultiSelect = false;
			this.dgvEquipamentos.Name = "dgvEquipamentos";
			this.dgvEquipamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvEquipamentos.Size = new System.Drawing.Size(868, 465);
			this.dgvEquipamentos.TabIndex = 6;
			this.dgvEquipamentos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipamentos_CellDoubleClick);
			this.dgvEquipamentos.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvEquipamentos_CellMouseDown);
			// 
			// tabPageFracoes
			// 
			this.tabPageFracoes.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageFracoes.Controls.Add(this.btnLimparPesquisa);
			this.tabPageFracoes.Controls.Add(this.btnPesquisaFracao);
			this.tabPageFracoes.Controls.Add(this.txtPesquisaFracao);
			this.tabPageFracoes.Controls.Add(this.dgvFracoes);
			this.tabPageFracoes.Location = new System.Drawing.Point(4, 22);
			this.tabPageFracoes.Name = "tabPageFracoes";
			this.tabPageFracoes.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFracoes.Size = new System.Drawing.Size(1061, 503);
			this.tabPageFracoes.TabIndex = 2;
			this.tabPageFracoes.Text = "Frações";
			// 
			// btnLimparPesquisa
			// 
			this.btnLimparPesquisa.Location = new System.Drawing.Point(772, 6);
			this.btnLimparPesquisa.Name = "btnLimparPesquisa";
			this.btnLimparPesquisa.Size = new System.Drawing.Size(96, 23);
			this.btnLimparPesquisa.TabIndex = 9;
			this.btnLimparPesquisa.Text = "Limpar";
			this.btnLimparPesquisa.UseVisualStyleBackColor = true;
			this.btnLimparPesquisa.Click += new System.EventHandler(this.btnLimparPesquisa_Click);
			// 
			// btnPesquisaFracao
			// 
			this.btnPesquisaFracao.Location = new System.Drawing.Point(670, 6);
			this.btnPesquisaFracao.Name = "btnPesquisaFracao";
			this.btnPesquisaFracao.Size = new System.Drawing.Size(96, 23);
			this.btnPesquisaFracao.TabIndex = 8;
			this.btnPesquisaFracao.Text = "Pesquisa";
			this.btnPesquisaFracao.UseVisualStyleBackColor = true;
			this.btnPesquisaFracao.Click += new System.EventHandler(this.btnPesquisaFracao_Click);
			// 
			// txtPesquisaFracao
			// 
			this.txtPesquisaFracao.Location = new System.Drawing.Point(452, 8);
			this.txtPesquisaFracao.Name = "txtPesquisaFracao";
			this.txtPesquisaFracao.Size = new System.Drawing.Size(210, 20);
			this.txtPesquisaFracao.TabIndex = 6;
			this.txtPesquisaFracao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPesquisaFracao_KeyDown);
			// 
			// dgvFracoes
			// 
			this.dgvFracoes.AllowUserToAddRows = false;
			this.dgvFracoes.AllowUserToDeleteRows = false;
			this.dgvFracoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFracoes.Location = new System.Drawing.Point(3, 35);
			this.dgvFracoes.MultiSelect = false;
			this.dgvFracoes.Name = "dgvFracoes";
			this.dgvFracoes.ReadOnly = true;
			this.dgvFracoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvFracoes.Size = new System.Drawing.Size(868, 465);
			this.dgvFracoes.TabIndex = 5;
			this.dgvFracoes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFracoes_CellContentClick);
			this.dgvFracoes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFracoes_CellDoubleClick);
			this.dgvFracoes.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dgvFracoes_RowContextMenuStripNeeded);
			this.dgvFracoes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFracoes_RowsAdded);
			// 
			// tabPageCondominos
			// 
			this.tabPageCondominos.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCondominos.Controls.Add(this.dgvPagadores);
			this.tabPageCondominos.Location = new System.Drawing.Point(4, 22);
			this.tabPageCondominos.Name = "tabPageCondominos";
			this.tabPageCondominos.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCondominos.Size = new System.Drawing.Size(1061, 503);
			this.tabPageCondominos.TabIndex = 1;
			this.tabPageCondominos.Text = "Condóminos";
			// 
			// dgvPagadores
			// 
			this.dgvPagadores.AllowUserToAddRows = false;
			this.dgvPagadores.AllowUserToDeleteRows = false;
			this.dgvPagadores.AutoGenerateColumns = false;
			this.dgvPagadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPagadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.nomeDataGridViewTextBoxColumn,
            this.tipoDataGridViewTextBoxColumn,
            this.tagDataGridViewTextBoxColumn,
            this.BtnAbrirIRSDataGridViewButtonColumn,
            this.BtnAbrirNaoDividaDataGridViewButtonColumn,
            this.BtnAbrirAlienacaoDataGridViewButtonColumn});
			this.dgvPagadores.DataSource = this.pagadorViewBindingSource;
			this.dgvPagadores.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPagadores.Location = new System.Drawing.Point(3, 3);
			this.dgvPagadores.Name = "dgvPagadores";
			this.dgvPagadores.Size = new System.Drawing.Size(1055, 497);
			this.dgvPagadores.TabIndex = 6;
			this.dgvPagadores.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPagadores_CellContentClick);
			// 
			// tabPageCondominio2
			// 
			this.tabPageCondominio2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCondominio2.Controls.Add(this.ctlFornecedores);
			this.tabPageCondominio2.Controls.Add(this.label3);
			this.tabPageCondominio2.Location = new System.Drawing.Point(4, 22);
			this.tabPageCondominio2.Name = "tabPageCondominio2";
			this.tabPageCondominio2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCondominio2.Size = new System.Drawing.Size(1061, 503);
			this.tabPageCondominio2.TabIndex = 3;
			this.tabPageCondominio2.Text = "Fornecedores";
			// 
			// ctlFornecedores
			// 
			this.ctlFornecedores.EditForm = null;
			this.ctlFornecedores.Location = new System.Drawing.Point(6, 6);
			this.ctlFornecedores.MaximumSize = new System.Drawing.Size(600, 29);
			this.ctlFornecedores.MinimumSize = new System.Drawing.Size(300, 29);
			this.ctlFornecedores.Name = "ctlFornecedores";
			this.ctlFornecedores.Size = new System.Drawing.Size(371, 29);
			this.ctlFornecedores.TabIndex = 6;
			this.ctlFornecedores.UpdateList = null;
			this.ctlFornecedores.Values = null;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(207, 226);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(385, 51);
			this.label3.TabIndex = 4;
			this.label3.Text = "Detalhes Relacoes";
			// 
			// tabPageCondominio1
			// 
			this.tabPageCondominio1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageCondominio1.Controls.Add(this.groupBox2);
			this.tabPageCondominio1.Controls.Add(this.gbDocumentos);
			this.tabPageCondominio1.Controls.Add(this.gbRegra500);
			this.tabPageCondominio1.Controls.Add(this.gbNomeacao);
			this.tabPageCondominio1.Location = new System.Drawing.Point(4, 22);
			this.tabPageCondominio1.Name = "tabPageCondominio1";
			this.tabPageCondominio1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCondominio1.Size = new System.Drawing.Size(1061, 503);
			this.tabPageCondominio1.TabIndex = 0;
			this.tabPageCondominio1.Text = "Detalhes I";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnMinutaCondominos);
			this.groupBox2.Location = new System.Drawing.Point(164, 176);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 76);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Minuta Identificação Condóminos";
			// 
			// btnMinutaCondominos
			// 
			this.btnMinutaCondominos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMinutaCondominos.Location = new System.Drawing.Point(263, 19);
			this.btnMinutaCondominos.Name = "btnMinutaCondominos";
			this.btnMinutaCondominos.Size = new System.Drawing.Size(75, 44);
			this.btnMinutaCondominos.TabIndex = 12;
			this.btnMinutaCondominos.Text = "Gerar";
			this.btnMinutaCondominos.UseVisualStyleBackColor = true;
			this.btnMinutaCondominos.Click += new System.EventHandler(this.btnMinutaCondominos_Click);
			// 
			// gbDocumentos
			// 
			this.gbDocumentos.Controls.Add(this.docNIB2);
			this.gbDocumentos.Controls.Add(this.docNIB1);
			this.gbDocumentos.Controls.Add(this.docProjeto);
			this.gbDocumentos.Controls.Add(this.docRegulamento);
			this.gbDocumentos.Controls.Add(this.docPredioMae);
			this.gbDocumentos.Controls.Add(this.docContribuinte);
			this.gbDocumentos.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbDocumentos.Location = new System.Drawing.Point(3, 3);
			this.gbDocumentos.Name = "gbDocumentos";
			this.gbDocumentos.Size = new System.Drawing.Size(155, 497);
			this.gbDocumentos.TabIndex = 12;
			this.gbDocumentos.TabStop = false;
			this.gbDocumentos.Text = "Documentos";
			// 
			// docNIB2
			// 
			this.docNIB2.Location = new System.Drawing.Point(8, 302);
			this.docNIB2.pDescription = "NIB2";
			this.docNIB2.pOwner = VELTADEX.Documents.DocumentContextProperty.Commonhold;
			this.docNIB2.pOwnerID = "NIB2";
			this.docNIB2.pTipo = VELTADEX.Documents.DocumentContextType.NIB;
			this.docNIB2.MinimumSize = new System.Drawing.Size(141, 50);
			this.docNIB2.Name = "docNIB2";
			this.docNIB2.Size = new System.Drawing.Size(141, 50);
			this.docNIB2.TabIndex = 11;
			// 
			// docNIB1
			// 
			this.docNIB1.Location = new System.Drawing.Point(8, 246);
			this.docNIB1.pDescription = "NIB1";
			this.docNIB1.pOwner = VELTADEX.Documents.DocumentContextProperty.Commonhold;
			this.docNIB1.pOwnerID = "NIB1";
			this.docNIB1.pTipo = VELTADEX.Documents.DocumentContextType.NIB;
			this.docNIB1.MinimumSize = new System.Drawing.Size(141, 50);
			this.docNIB1.Name = "docNIB1";
			this.docNIB1.Size = new System.Drawing.Size(141, 50);
			this.docNIB1.TabIndex = 10;
			// 
			// docProjeto
			// 
			this.docProjeto.Location = new System.Drawing.Point(8, 190);
			this.docProjeto.pDescription = "Projeto";
			this.docProjeto.pOwner = VELTADEX.Documents.DocumentContextProperty.Commonhold;
			this.docProjeto.pOwnerID = null;
			this.docProjeto.pTipo = VELTADEX.Documents.DocumentContextType.Regulation;
			this.docProjeto.MinimumSize = new System.Drawing.Size(141, 50);
			this.docProjeto.Name = "docProjeto";
			this.docProjeto.Size = new System.Drawing.Size(141, 50);
			this.docProjeto.TabIndex = 9;
			// 
			// docRegulamento
			// 
			this.docRegulamento.Location = new System.Drawing.Point(6, 134);
			this.docRegulamento.pDescription = "Regulamento";
			this.docRegulamento.pOwner = VELTADEX.Documents.DocumentContextProperty.Commonhold;
			this.docRegulamento.pOwnerID = null;
			this.docRegulamento.pTipo = VELTADEX.Documents.DocumentContextType.Regulation;
			this.docRegulamento.MinimumSize = new System.Drawing.Size(141, 50);
			this.docRegulamento.Name = "docRegulamento";
			this.docRegulamento.Size = new System.Drawing.Size(141, 50);
			this.docRegulamento.TabIndex = 8;
			// 
			// docPredioMae
			// 
			this.docPredioMae.Location = new System.Drawing.Point(6, 75);
			this.docPredioMae.pDescription = "Prédio Mãe";
			this.docPredioMae.pOwner = VELTADEX.Documents.DocumentContextProperty.Commonhold;
			this.docPredioMae.pOwnerID = null;
			this.docPredioMae.pTipo = VELTADEX.Documents.DocumentContextType.LandRegistry;
			this.docPredioMae.MinimumSize = new System.Drawing.Size(141, 50);
			this.docPredioMae.Name = "docPredioMae";
			this.docPredioMae.Size = new System.Drawing.Size(141, 50);
			this.docPredioMae.TabIndex = 7;
			// 
			// docContribuinte
			// 
			this.docContribuinte.Location = new System.Drawing.Point(6, 19);
			this.docContribuinte.pDescription = "Cartão de Contribuinte";
			this.docContribuinte.pOwner = VELTADEX.Documents.DocumentContextProperty.Commonhold;
			this.docContribuinte.pOwnerID = null;
			this.docContribuinte.pTipo = VELTADEX.Documents.DocumentContextType.VATNumber;
			this.docContribuinte.MinimumSize = new System.Drawing.Size(141, 50);
			this.docContribuinte.Name = "docContribuinte";
			this.docContribuinte.Size = new System.Drawing.Size(141, 50);
			this.docContribuinte.TabIndex = 6;
			// 
			// gbRegra500
			// 
			this.gbRegra500.Controls.Add(this.lblDataEnvioRegra500);
			this.gbRegra500.Controls.Add(this.dtpRegra500);
			this.gbRegra500.Controls.Add(this.cbRegra500);
			this.gbRegra500.Controls.Add(this.btnRegra500);
			this.gbRegra500.Location = new System.Drawing.Point(164, 94);
			this.gbRegra500.Name = "gbRegra500";
			this.gbRegra500.Size = new System.Drawing.Size(344, 76);
			this.gbRegra500.TabIndex = 11;
			this.gbRegra500.TabStop = false;
			this.gbRegra500.Text = "Regra 500€";
			// 
			// lblDataEnvioRegra500
			// 
			this.lblDataEnvioRegra500.Location = new System.Drawing.Point(6, 46);
			this.lblDataEnvioRegra500.Name = "lblDataEnvioRegra500";
			this.lblDataEnvioRegra500.Size = new System.Drawing.Size(154, 13);
			this.lblDataEnvioRegra500.TabIndex = 15;
			this.lblDataEnvioRegra500.Text = "Data de envio CTT Ausentes:";
			// 
			// dtpRegra500
			// 
			this.dtpRegra500.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpRegra500.Location = new System.Drawing.Point(166, 43);
			this.dtpRegra500.Name = "dtpRegra500";
			this.dtpRegra500.Size = new System.Drawing.Size(91, 20);
			this.dtpRegra500.TabIndex = 14;
			this.dtpRegra500.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// cbRegra500
			// 
			this.cbRegra500.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbRegra500.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRegra500.FormattingEnabled = true;
			this.cbRegra500.Location = new System.Drawing.Point(6, 19);
			this.cbRegra500.Name = "cbRegra500";
			this.cbRegra500.Size = new System.Drawing.Size(251, 21);
			this.cbRegra500.TabIndex = 13;
			// 
			// btnRegra500
			// 
			this.btnRegra500.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRegra500.Location = new System.Drawing.Point(263, 19);
			this.btnRegra500.Name = "btnRegra500";
			this.btnRegra500.Size = new System.Drawing.Size(75, 44);
			this.btnRegra500.TabIndex = 12;
			this.btnRegra500.Text = "Atualizar";
			this.btnRegra500.UseVisualStyleBackColor = true;
			this.btnRegra500.Click += new System.EventHandler(this.btnRegra500_Click);
			// 
			// gbNomeacao
			// 
			this.gbNomeacao.Controls.Add(this.lblDataEnvioNomeacao);
			this.gbNomeacao.Controls.Add(this.dtpNomeacao);
			this.gbNomeacao.Controls.Add(this.cbNomeacao);
			this.gbNomeacao.Controls.Add(this.btnNomeacao);
			this.gbNomeacao.Location = new System.Drawing.Point(164, 11);
			this.gbNomeacao.Name = "gbNomeacao";
			this.gbNomeacao.Size = new System.Drawing.Size(344, 77);
			this.gbNomeacao.TabIndex = 8;
			this.gbNomeacao.TabStop = false;
			this.gbNomeacao.Text = "Nomeação";
			// 
			// lblDataEnvioNomeacao
			// 
			this.lblDataEnvioNomeacao.Location = new System.Drawing.Point(6, 48);
			this.lblDataEnvioNomeacao.Name = "lblDataEnvioNomeacao";
			this.lblDataEnvioNomeacao.Size = new System.Drawing.Size(154, 13);
			this.lblDataEnvioNomeacao.TabIndex = 14;
			this.lblDataEnvioNomeacao.Text = "Data de envio CTT Ausentes:";
			// 
			// dtpNomeacao
			// 
			this.dtpNomeacao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpNomeacao.Location = new System.Drawing.Point(166, 46);
			this.dtpNomeacao.Name = "dtpNomeacao";
			this.dtpNomeacao.Size = new System.Drawing.Size(91, 20);
			this.dtpNomeacao.TabIndex = 13;
			this.dtpNomeacao.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// cbNomeacao
			// 
			this.cbNomeacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbNomeacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNomeacao.FormattingEnabled = true;
			this.cbNomeacao.Location = new System.Drawing.Point(6, 19);
			this.cbNomeacao.Name = "cbNomeacao";
			this.cbNomeacao.Size = new System.Drawing.Size(251, 21);
			this.cbNomeacao.TabIndex = 12;
			// 
			// btnNomeacao
			// 
			this.btnNomeacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNomeacao.Location = new System.Drawing.Point(263, 19);
			this.btnNomeacao.Name = "btnNomeacao";
			this.btnNomeacao.Size = new System.Drawing.Size(75, 47);
			this.btnNomeacao.TabIndex = 11;
			this.btnNomeacao.Text = "Atualizar";
			this.btnNomeacao.UseVisualStyleBackColor = true;
			this.btnNomeacao.Click += new System.EventHandler(this.btnNomeacao_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageCondominio1);
			this.tabControl1.Controls.Add(this.tabPageCondominio2);
			this.tabControl1.Controls.Add(this.tabPageCondominos);
			this.tabControl1.Controls.Add(this.tabPageFracoes);
			this.tabControl1.Controls.Add(this.tabPageEquipamentos);
			this.tabControl1.Controls.Add(this.tabPageAssembleias);
			this.tabControl1.Controls.Add(this.tabPageContencioso);
			this.tabControl1.Controls.Add(this.tabPageSeguro);
			this.tabControl1.Controls.Add(this.tabPageBancos);
			this.tabControl1.Controls.Add(this.tabPageDocumentos);
			this.tabControl1.Controls.Add(this.tabPagePenalizacoes);
			this.tabControl1.Controls.Add(this.tabPageNumeracao);
			this.tabControl1.Location = new System.Drawing.Point(12, 41);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new System.Drawing.Point(0, 0);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1069, 529);
			this.tabControl1.TabIndex = 4;
			this.tabControl1.Visible = false;
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			// 
			// tabPageSeguro
			// 
			this.tabPageSeguro.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageSeguro.Controls.Add(this.groupAtualizacoes);
			this.tabPageSeguro.Controls.Add(this.grpApolice);
			this.tabPageSeguro.Location = new System.Drawing.Point(4, 22);
			this.tabPageSeguro.Name = "tabPageSeguro";
			this.tabPageSeguro.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSeguro.Size = new System.Drawing.Size(1061, 503);
			this.tabPageSeguro.TabIndex = 7;
			this.tabPageSeguro.Text = "Seguro";
			// 
			// groupAtualizacoes
			// 
			this.groupAtualizacoes.Controls.Add(this.splitContainer3);
			this.groupAtualizacoes.Location = new System.Drawing.Point(360, 0);
			this.groupAtualizacoes.Name = "groupAtualizacoes";
			this.groupAtualizacoes.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.groupAtualizacoes.Size = new System.Drawing.Size(696, 504);
			this.groupAtualizacoes.TabIndex = 1;
			this.groupAtualizacoes.TabStop = false;
			this.groupAtualizacoes.Text = "Atualizações";
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(3, 13);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.btnLancarValores);
			this.splitContainer3.Panel1.Controls.Add(this.btnAtualizacoesEliminar);
			this.splitContainer3.Panel1.Controls.Add(this.btnAtualizacoesAlterar);
			this.splitContainer3.Panel1.Controls.Add(this.btnAtualizacoesInserir);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.dgvInsuranceUpdates);
			this.splitContainer3.Size = new System.Drawing.Size(690, 488);
			this.splitContainer3.SplitterDistance = 46;
			this.splitContainer3.TabIndex = 0;
			// 
			// btnLancarValores
			// 
			this.btnLancarValores.Location = new System.Drawing.Point(576, 8);
			this.btnLancarValores.Name = "btnLancarValores";
			this.btnLancarValores.Size = new System.Drawing.Size(104, 23);
			this.btnLancarValores.TabIndex = 29;
			this.btnLancarValores.Text = "Lançar Valores";
			this.btnLancarValores.UseVisualStyleBackColor = true;
			// 
			// btnAtualizacoesEliminar
			// 
			this.btnAtualizacoesEliminar.Location = new System.Drawing.Point(232, 8);
			this.btnAtualizacoesEliminar.Name = "btnAtualizacoesEliminar";
			this.btnAtualizacoesEliminar.Size = new System.Drawing.Size(104, 23);
			this.btnAtualizacoesEliminar.TabIndex = 28;
			this.btnAtualizacoesEliminar.Text = "Eliminar";
			this.btnAtualizacoesEliminar.UseVisualStyleBackColor = true;
			// 
			// btnAtualizacoesAlterar
			// 
			this.btnAtualizacoesAlterar.Location = new System.Drawing.Point(120, 8);
			this.btnAtualizacoesAlterar.Name = "btnAtualizacoesAlterar";
			this.btnAtualizacoesAlterar.Size = new System.Drawing.Size(104, 23);
			this.btnAtualizacoesAlterar.TabIndex = 27;
			this.btnAtualizacoesAlterar.Text = "Alterar";
			this.btnAtualizacoesAlterar.UseVisualStyleBackColor = true;
			this.btnAtualizacoesAlterar.Click += new System.EventHandler(this.btnAtualizacoesAlterar_Click);
			// 
			// btnAtualizacoesInserir
			// 
			this.btnAtualizacoesInserir.Location = new System.Drawing.Point(8, 8);
			this.btnAtualizacoesInserir.Name = "btnAtualizacoesInserir";
			this.btnAtualizacoesInserir.Size = new System.Drawing.Size(104, 23);
			this.btnAtualizacoesInserir.TabIndex = 26;
			this.btnAtualizacoesInserir.Text = "Inserir";
			this.btnAtualizacoesInserir.UseVisualStyleBackColor = true;
			// 
			// dgvInsuranceUpdates
			// 
			this.dgvInsuranceUpdates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvInsuranceUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvInsuranceUpdates.Location = new System.Drawing.Point(0, 0);
			this.dgvInsuranceUpdates.Name = "dgvInsuranceUpdates";
			this.dgvInsuranceUpdates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvInsuranceUpdates.Size = new System.Drawing.Size(690, 438);
			this.dgvInsuranceUpdates.TabIndex = 1;
			this.dgvInsuranceUpdates.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInsuranceUpdates_CellContentDoubleClick);
			// 
			// grpApolice
			// 
			this.grpApolice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.grpApolice.Controls.Add(this.splitContainer4);
			this.grpApolice.Location = new System.Drawing.Point(0, 0);
			this.grpApolice.Name = "grpApolice";
			this.grpApolice.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.grpApolice.Size = new System.Drawing.Size(360, 504);
			this.grpApolice.TabIndex = 0;
			this.grpApolice.TabStop = false;
			this.grpApolice.Text = "Apólice";
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.Location = new System.Drawing.Point(3, 13);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.btnElminiarApolice);
			this.splitContainer4.Panel1.Controls.Add(this.btnAlterarApolice);
			this.splitContainer4.Panel1.Controls.Add(this.btnInserirApolice);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.checkJulho);
			this.splitContainer4.Panel2.Controls.Add(this.checkDezembro);
			this.splitContainer4.Panel2.Controls.Add(this.checkAgosto);
			this.splitContainer4.Panel2.Controls.Add(this.checkNovembro);
			this.splitContainer4.Panel2.Controls.Add(this.checkSetembro);
			this.splitContainer4.Panel2.Controls.Add(this.checkOutubro);
			this.splitContainer4.Panel2.Controls.Add(this.checkJunho);
			this.splitContainer4.Panel2.Controls.Add(this.checkMaio);
			this.splitContainer4.Panel2.Controls.Add(this.checkAbril);
			this.splitContainer4.Panel2.Controls.Add(this.checkMarco);
			this.splitContainer4.Panel2.Controls.Add(this.checkFevereiro);
			this.splitContainer4.Panel2.Controls.Add(this.checkJaneiro);
			this.splitContainer4.Panel2.Controls.Add(this.txtObs);
			this.splitContainer4.Panel2.Controls.Add(this.lblObs);
			this.splitContainer4.Panel2.Controls.Add(this.grpFormaCobranca);
			this.splitContainer4.Panel2.Controls.Add(this.txtFim);
			this.splitContainer4.Panel2.Controls.Add(this.lblFim);
			this.splitContainer4.Panel2.Controls.Add(this.txtInicio);
			this.splitContainer4.Panel2.Controls.Add(this.lblInicio);
			this.splitContainer4.Panel2.Controls.Add(this.txtNApolice);
			this.splitContainer4.Panel2.Controls.Add(this.lblNApolice);
			this.splitContainer4.Panel2.Controls.Add(this.txtCompanhia);
			this.splitContainer4.Panel2.Controls.Add(this.lblCompanhia);
			this.splitContainer4.Size = new System.Drawing.Size(354, 488);
			this.splitContainer4.SplitterDistance = 37;
			this.splitContainer4.TabIndex = 0;
			// 
			// btnElminiarApolice
			// 
			this.btnElminiarApolice.Location = new System.Drawing.Point(240, 8);
			this.btnElminiarApolice.Name = "btnElminiarApolice";
			this.btnElminiarApolice.Size = new System.Drawing.Size(104, 23);
			this.btnElminiarApolice.TabIndex = 52;
			this.btnElminiarApolice.Text = "Eliminar";
			this.btnElminiarApolice.UseVisualStyleBackColor = true;
			// 
			// btnAlterarApolice
			// 
			this.btnAlterarApolice.Location = new System.Drawing.Point(120, 8);
			this.btnAlterarApolice.Name = "btnAlterarApolice";
			this.btnAlterarApolice.Size = new System.Drawing.Size(112, 23);
			this.btnAlterarApolice.TabIndex = 51;
			this.btnAlterarApolice.Text = "Alterar";
			this.btnAlterarApolice.UseVisualStyleBackColor = true;
			// 
			// btnInserirApolice
			// 
			this.btnInserirApolice.Location = new System.Drawing.Point(8, 8);
			this.btnInserirApolice.Name = "btnInserirApolice";
			this.btnInserirApolice.Size = new System.Drawing.Size(104, 23);
			this.btnInserirApolice.TabIndex = 50;
			this.btnInserirApolice.Text = "Inserir";
			this.btnInserirApolice.UseVisualStyleBackColor = true;
			// 
			// checkJulho
			// 
			this.checkJulho.AutoSize = true;
			this.checkJulho.Location = new System.Drawing.Point(192, 188);
			this.checkJulho.Name = "checkJulho";
			this.checkJulho.Size = new System.Drawing.Size(51, 17);
			this.checkJulho.TabIndex = 48;
			this.checkJulho.Text = "Julho";
			this.checkJulho.UseVisualStyleBackColor = true;
			// 
			// checkDezembro
			// 
			this.checkDezembro.AutoSize = true;
			this.checkDezembro.Location = new System.Drawing.Point(272, 212);
			this.checkDezembro.Name = "checkDezembro";
			this.checkDezembro.Size = new System.Drawing.Size(74, 17);
			this.checkDezembro.TabIndex = 43;
			this.checkDezembro.Text = "Dezembro";
			this.checkDezembro.UseVisualStyleBackColor = true;
			// 
			// checkAgosto
			// 
			this.checkAgosto.AutoSize = true;
			this.checkAgosto.Location = new System.Drawing.Point(272, 188);
			this.checkAgosto.Name = "checkAgosto";
			this.checkAgosto.Size = new System.Drawing.Size(59, 17);
			this.checkAgosto.TabIndex = 47;
			this.checkAgosto.Text = "Agosto";
			this.checkAgosto.UseVisualStyleBackColor = true;
			// 
			// checkNovembro
			// 
			this.checkNovembro.AutoSize = true;
			this.checkNovembro.Location = new System.Drawing.Point(192, 212);
			this.checkNovembro.Name = "checkNovembro";
			this.checkNovembro.Size = new System.Drawing.Size(75, 17);
			this.checkNovembro.TabIndex = 44;
			this.checkNovembro.Text = "Novembro";
			this.checkNovembro.UseVisualStyleBackColor = true;
			// 
			// checkSetembro
			// 
			this.checkSetembro.AutoSize = true;
			this.checkSetembro.Location = new System.Drawing.Point(16, 212);
			this.checkSetembro.Name = "checkSetembro";
			this.checkSetembro.Size = new System.Drawing.Size(71, 17);
			this.checkSetembro.TabIndex = 46;
			this.checkSetembro.Text = "Setembro";
			this.checkSetembro.UseVisualStyleBackColor = true;
			// 
			// checkOutubro
			// 
			this.checkOutubro.AutoSize = true;
			this.checkOutubro.Location = new System.Drawing.Point(104, 212);
			this.checkOutubro.Name = "checkOutubro";
			this.checkOutubro.Size = new System.Drawing.Size(64, 17);
			this.checkOutubro.TabIndex = 45;
			this.checkOutubro.Text = "Outubro";
			this.checkOutubro.UseVisualStyleBackColor = true;
			// 
			// checkJunho
			// 
			this.checkJunho.AutoSize = true;
			this.checkJunho.Location = new System.Drawing.Point(104, 188);
			this.checkJunho.Name = "checkJunho";
			this.checkJunho.Size = new System.Drawing.Size(55, 17);
			this.checkJunho.TabIndex = 42;
			this.checkJunho.Text = "Junho";
			this.checkJunho.UseVisualStyleBackColor = true;
			// 
			// checkMaio
			// 
			this.checkMaio.AutoSize = true;
			this.checkMaio.Location = new System.Drawing.Point(16, 188);
			this.checkMaio.Name = "checkMaio";
			this.checkMaio.Size = new System.Drawing.Size(49, 17);
			this.checkMaio.TabIndex = 41;
			this.checkMaio.Text = "Maio";
			this.checkMaio.UseVisualStyleBackColor = true;
			// 
			// checkAbril
			// 
			this.checkAbril.AutoSize = true;
			this.checkAbril.Location = new System.Drawing.Point(272, 164);
			this.checkAbril.Name = "checkAbril";
			this.checkAbril.Size = new System.Drawing.Size(46, 17);
			this.checkAbril.TabIndex = 40;
			this.checkAbril.Text = "Abril";
			this.checkAbril.UseVisualStyleBackColor = true;
			// 
			// checkMarco
			// 
			this.checkMarco.AutoSize = true;
			this.checkMarco.Location = new System.Drawing.Point(192, 164);
			this.checkMarco.Name = "checkMarco";
			this.checkMarco.Size = new System.Drawing.Size(56, 17);
			this.checkMarco.TabIndex = 39;
			this.checkMarco.Text = "Março";
			this.checkMarco.UseVisualStyleBackColor = true;
			// 
			// checkFevereiro
			// 
			this.checkFevereiro.AutoSize = true;
			this.checkFevereiro.Location = new System.Drawing.Point(104, 164);
			this.checkFevereiro.Name = "checkFevereiro";
			this.checkFevereiro.Size = new System.Drawing.Size(70, 17);
			this.checkFevereiro.TabIndex = 38;
			this.checkFevereiro.Text = "Fevereiro";
			this.checkFevereiro.UseVisualStyleBackColor = true;
			// 
			// checkJaneiro
			// 
			this.checkJaneiro.AutoSize = true;
			this.checkJaneiro.Location = new System.Drawing.Point(16, 164);
			this.checkJaneiro.Name = "checkJaneiro";
			this.checkJaneiro.Size = new System.Drawing.Size(60, 17);
			this.checkJaneiro.TabIndex = 37;
			this.checkJaneiro.Text = "Janeiro";
			this.checkJaneiro.UseVisualStyleBackColor = true;
			// 
			// txtObs
			// 
			this.txtObs.Location = new System.Drawing.Point(8, 259);
			this.txtObs.Multiline = true;
			this.txtObs.Name = "txtObs";
			this.txtObs.Size = new System.Drawing.Size(336, 163);
			this.txtObs.TabIndex = 36;
			// 
			// lblObs
			// 
			this.lblObs.AutoSize = true;
			this.lblObs.Location = new System.Drawing.Point(8, 238);
			this.lblObs.Name = "lblObs";
			this.lblObs.Size = new System.Drawing.Size(70, 13);
			this.lblObs.TabIndex = 35;
			this.lblObs.Text = "Observações";
			// 
			// grpFormaCobranca
			// 
			this.grpFormaCobranca.Controls.Add(this.radioEquitativa);
			this.grpFormaCobranca.Controls.Add(this.radioProporcional);
			this.grpFormaCobranca.Location = new System.Drawing.Point(8, 92);
			this.grpFormaCobranca.Name = "grpFormaCobranca";
			this.grpFormaCobranca.Size = new System.Drawing.Size(344, 66);
			this.grpFormaCobranca.TabIndex = 34;
			this.grpFormaCobranca.TabStop = false;
			this.grpFormaCobranca.Text = "Forma de Cobrança";
			// 
			// radioEquitativa
			// 
			this.radioEquitativa.AutoSize = true;
			this.radioEquitativa.Location = new System.Drawing.Point(184, 30);
			this.radioEquitativa.Name = "radioEquitativa";
			this.radioEquitativa.Size = new System.Drawing.Size(72, 17);
			this.radioEquitativa.TabIndex = 1;
			this.radioEquitativa.TabStop = true;
			this.radioEquitativa.Text = "Equitativa";
			this.radioEquitativa.UseVisualStyleBackColor = true;
			// 
			// radioProporcional
			// 
			this.radioProporcional.AutoSize = true;
			this.radioProporcional.Location = new System.Drawing.Point(56, 30);
			this.radioProporcional.Name = "radioProporcional";
			this.radioProporcional.Size = new System.Drawing.Size(84, 17);
			this.radioProporcional.TabIndex = 0;
			this.radioProporcional.TabStop = true;
			this.radioProporcional.Text = "Proporcional";
			this.radioProporcional.UseVisualStyleBackColor = true;
			// 
			// txtFim
			// 
			this.txtFim.Location = new System.Drawing.Point(240, 64);
			this.txtFim.Name = "txtFim";
			this.txtFim.Size = new System.Drawing.Size(104, 20);
			this.txtFim.TabIndex = 33;
			// 
			// lblFim
			// 
			this.lblFim.AutoSize = true;
			this.lblFim.Location = new System.Drawing.Point(240, 46);
			this.lblFim.Name = "lblFim";
			this.lblFim.Size = new System.Drawing.Size(23, 13);
			this.lblFim.TabIndex = 32;
			this.lblFim.Text = "Fim";
			// 
			// txtInicio
			// 
			this.txtInicio.Location = new System.Drawing.Point(128, 64);
			this.txtInicio.Name = "txtInicio";
			this.txtInicio.Size = new System.Drawing.Size(104, 20);
			this.txtInicio.TabIndex = 31;
			// 
			// lblInicio
			// 
			this.lblInicio.AutoSize = true;
			this.lblInicio.Location = new System.Drawing.Point(128, 46);
			this.lblInicio.Name = "lblInicio";
			this.lblInicio.Size = new System.Drawing.Size(32, 13);
			this.lblInicio.TabIndex = 30;
			this.lblInicio.Text = "Inicio";
			// 
			// txtNApolice
			// 
			this.txtNApolice.Location = new System.Drawing.Point(8, 64);
			this.txtNApolice.Name = "txtNApolice";
			this.txtNApolice.Size = new System.Drawing.Size(112, 20);
			this.txtNApolice.TabIndex = 29;
			// 
			// lblNApolice
			// 
			this.lblNApolice.AutoSize = true;
			this.lblNApolice.Location = new System.Drawing.Point(8, 46);
			this.lblNApolice.Name = "lblNApolice";
			this.lblNApolice.Size = new System.Drawing.Size(57, 13);
			this.lblNApolice.TabIndex = 28;
			this.lblNApolice.Text = "Nº Apólice";
			// 
			// txtCompanhia
			// 
			this.txtCompanhia.Location = new System.Drawing.Point(8, 18);
			this.txtCompanhia.Name = "txtCompanhia";
			this.txtCompanhia.Size = new System.Drawing.Size(336, 20);
			this.txtCompanhia.TabIndex = 27;
			// 
			// lblCompanhia
			// 
			this.lblCompanhia.AutoSize = true;
			this.lblCompanhia.Location = new System.Drawing.Point(8, 0);
			this.lblCompanhia.Name = "lblCompanhia";
			this.lblCompanhia.Size = new System.Drawing.Size(60, 13);
			this.lblCompanhia.TabIndex = 26;
			this.lblCompanhia.Text = "Companhia";
			// 
			// tabPageBancos
			// 
			this.tabPageBancos.Controls.Add(this.groupBankList);
			this.tabPageBancos.Location = new System.Drawing.Point(4, 22);
			this.tabPageBancos.Name = "tabPageBancos";
			this.tabPageBancos.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBancos.Size = new System.Drawing.Size(1061, 503);
			this.tabPageBancos.TabIndex = 7;
			this.tabPageBancos.Text = "Bancos";
			this.tabPageBancos.UseVisualStyleBackColor = true;
			// 
			// groupBankList
			// 
			this.groupBankList.AutoSize = true;
			this.groupBankList.BackColor = System.Drawing.SystemColors.Control;
			this.groupBankList.Controls.Add(this.dgvBanks);
			this.groupBankList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBankList.Location = new System.Drawing.Point(3, 3);
			this.groupBankList.Name = "groupBankList";
			this.groupBankList.Size = new System.Drawing.Size(1055, 497);
			this.groupBankList.TabIndex = 0;
			this.groupBankList.TabStop = false;
			this.groupBankList.Text = "Contas bancárias";
			// 
			// dgvBanks
			// 
			this.dgvBanks.AllowUserToAddRows = false;
			this.dgvBanks.AllowUserToDeleteRows = false;
			this.dgvBanks.AllowUserToOrderColumns = true;
			this.dgvBanks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBanks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvBanks.Location = new System.Drawing.Point(3, 16);
			this.dgvBanks.Name = "dgvBanks";
			this.dgvBanks.ReadOnly = true;
			this.dgvBanks.Size = new System.Drawing.Size(1049, 478);
			this.dgvBanks.TabIndex = 0;
			this.dgvBanks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBanks_CellContentClick);
			this.dgvBanks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBanks_CellDoubleClick);
			this.dgvBanks.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvBanks_RowsAdded);
			// 
			// tabPageDocumentos
			// 
			this.tabPageDocumentos.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDocumentos.Controls.Add(this.splitContainer1);
			this.tabPageDocumentos.Location = new System.Drawing.Point(4, 22);
			this.tabPageDocumentos.Name = "tabPageDocumentos";
			this.tabPageDocumentos.Size = new System.Drawing.Size(1061, 503);
			this.tabPageDocumentos.TabIndex = 7;
			this.tabPageDocumentos.Text = "Documentos";
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.groupAvisos);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1061, 503);
			this.splitContainer1.SplitterDistance = 272;
			this.splitContainer1.TabIndex = 0;
			// 
			// groupAvisos
			// 
			this.groupAvisos.BackColor = System.Drawing.SystemColors.Control;
			this.groupAvisos.Controls.Add(this.numDiasVencimento);
			this.groupAvisos.Controls.Add(this.lblDiasVencimento);
			this.groupAvisos.Controls.Add(this.numDiaEmissao);
			this.groupAvisos.Controls.Add(this.lblDiaEmissao);
			this.groupAvisos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupAvisos.Location = new System.Drawing.Point(0, 0);
			this.groupAvisos.Margin = new System.Windows.Forms.Padding(0);
			this.groupAvisos.Name = "groupAvisos";
			this.groupAvisos.Padding = new System.Windows.Forms.Padding(0);
			this.groupAvisos.Size = new System.Drawing.Size(272, 503);
			this.groupAvisos.TabIndex = 2;
			this.groupAvisos.TabStop = false;
			this.groupAvisos.Text = "Avisos";
			// 
			// numDiasVencimento
			// 
			this.numDiasVencimento.Location = new System.Drawing.Point(112, 52);
			this.numDiasVencimento.Name = "numDiasVencimento";
			this.numDiasVencimento.Size = new System.Drawing.Size(56, 20);
			this.numDiasVencimento.TabIndex = 3;
			// 
			// lblDiasVencimento
			// 
			this.lblDiasVencimento.AutoSize = true;
			this.lblDiasVencimento.Location = new System.Drawing.Point(5, 53);
			this.lblDiasVencimento.Name = "lblDiasVencimento";
			this.lblDiasVencimento.Size = new System.Drawing.Size(101, 13);
			this.lblDiasVencimento.TabIndex = 2;
			this.lblDiasVencimento.Text = "Dias de vencimento";
			// 
			// numDiaEmissao
			// 
			this.numDiaEmissao.Location = new System.Drawing.Point(112, 20);
			this.numDiaEmissao.Name = "numDiaEmissao";
			this.numDiaEmissao.Size = new System.Drawing.Size(56, 20);
			this.numDiaEmissao.TabIndex = 1;
			// 
			// lblDiaEmissao
			// 
			this.lblDiaEmissao.AutoSize = true;
			this.lblDiaEmissao.Location = new System.Drawing.Point(5, 21);
			this.lblDiaEmissao.Name = "lblDiaEmissao";
			this.lblDiaEmissao.Size = new System.Drawing.Size(79, 13);
			this.lblDiaEmissao.TabIndex = 0;
			this.lblDiaEmissao.Text = "Dia de emissão";
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.groupDocumentos);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.Size = new System.Drawing.Size(785, 503);
			this.splitContainer2.SplitterDistance = 468;
			this.splitContainer2.TabIndex = 0;
			// 
			// groupDocumentos
			// 
			this.groupDocumentos.BackColor = System.Drawing.SystemColors.Control;
			this.groupDocumentos.Controls.Add(this.datePickerFimconstrucao);
			this.groupDocumentos.Controls.Add(this.lblFimEmissao);
			this.groupDocumentos.Controls.Add(this.txtProcConstrucao);
			this.groupDocumentos.Controls.Add(this.lblProcConstrucao);
			this.groupDocumentos.Controls.Add(this.txtCamara);
			this.groupDocumentos.Controls.Add(this.lblCamara);
			this.groupDocumentos.Controls.Add(this.datePickerEmissaoLicenca);
			this.groupDocumentos.Controls.Add(this.label1);
			this.groupDocumentos.Controls.Add(this.txtLicencaHabit);
			this.groupDocumentos.Controls.Add(this.lblLicencaHabitabilidade);
			this.groupDocumentos.Controls.Add(this.txtFreguesia);
			this.groupDocumentos.Controls.Add(this.lblFreguesia);
			this.groupDocumentos.Controls.Add(this.txtConservRegPredial);
			this.groupDocumentos.Controls.Add(this.lblConservatorioRegPredial);
			this.groupDocumentos.Controls.Add(this.txtFolhas);
			this.groupDocumentos.Controls.Add(this.lblFolhas);
			this.groupDocumentos.Controls.Add(this.txtDescPred);
			this.groupDocumentos.Controls.Add(this.lblDescPredial);
			this.groupDocumentos.Controls.Add(this.txtLivro);
			this.groupDocumentos.Controls.Add(this.lblLivro);
			this.groupDocumentos.Controls.Add(this.datePickerPropHorizontal);
			this.groupDocumentos.Controls.Add(this.lblPropHorizontal);
			this.groupDocumentos.Controls.Add(this.txtCartorioNotarial);
			this.groupDocumentos.Controls.Add(this.lblCartorioNotarial);
			this.groupDocumentos.Controls.Add(this.numValorMatricial);
			this.groupDocumentos.Controls.Add(this.lblValorMatricial);
			this.groupDocumentos.Controls.Add(this.txtSenhaFinancas);
			this.groupDocumentos.Controls.Add(this.lblSenhaFinancas);
			this.groupDocumentos.Controls.Add(this.txtReparticaoFinancas);
			this.groupDocumentos.Controls.Add(this.lblReparticaofinancas);
			this.groupDocumentos.Controls.Add(this.txtArtigoMatricial);
			this.groupDocumentos.Controls.Add(this.lblArtMatricial);
			this.groupDocumentos.Controls.Add(this.datePickerAdmissao);
			this.groupDocumentos.Controls.Add(this.lblDataAdmissao);
			this.groupDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupDocumentos.Location = new System.Drawing.Point(0, 0);
			this.groupDocumentos.Name = "groupDocumentos";
			this.groupDocumentos.Size = new System.Drawing.Size(468, 503);
			this.groupDocumentos.TabIndex = 0;
			this.groupDocumentos.TabStop = false;
			this.groupDocumentos.Text = "Documentos";
			// 
			// datePickerFimconstrucao
			// 
			this.datePickerFimconstrucao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerFimconstrucao.Location = new System.Drawing.Point(344, 342);
			this.datePickerFimconstrucao.Name = "datePickerFimconstrucao";
			this.datePickerFimconstrucao.Size = new System.Drawing.Size(120, 20);
			this.datePickerFimconstrucao.TabIndex = 55;
			this.datePickerFimconstrucao.ValueChanged += new System.EventHandler(this.datePickerFimconstrucao_ValueChanged);
			// 
			// lblFimEmissao
			// 
			this.lblFimEmissao.AutoSize = true;
			this.lblFimEmissao.Location = new System.Drawing.Point(264, 346);
			this.lblFimEmissao.Name = "lblFimEmissao";
			this.lblFimEmissao.Size = new System.Drawing.Size(79, 13);
			this.lblFimEmissao.TabIndex = 54;
			this.lblFimEmissao.Text = "Fim de emissão";
			// 
			// txtProcConstrucao
			// 
			this.txtProcConstrucao.Location = new System.Drawing.Point(112, 344);
			this.txtProcConstrucao.Name = "txtProcConstrucao";
			this.txtProcConstrucao.Size = new System.Drawing.Size(120, 20);
			this.txtProcConstrucao.TabIndex = 53;
			// 
			// lblProcConstrucao
			// 
			this.lblProcConstrucao.AutoSize = true;
			this.lblProcConstrucao.Location = new System.Drawing.Point(8, 346);
			this.lblProcConstrucao.Name = "lblProcConstrucao";
			this.lblProcConstrucao.Size = new System.Drawing.Size(107, 13);
			this.lblProcConstrucao.TabIndex = 52;
			this.lblProcConstrucao.Text = "Processo construção";
			// 
			// txtCamara
			// 
			this.txtCamara.Location = new System.Drawing.Point(112, 316);
			this.txtCamara.Name = "txtCamara";
			this.txtCamara.Size = new System.Drawing.Size(352, 20);
			this.txtCamara.TabIndex = 51;
			// 
			// lblCamara
			// 
			this.lblCamara.AutoSize = true;
			this.lblCamara.Location = new System.Drawing.Point(8, 318);
			this.lblCamara.Name = "lblCamara";
			this.lblCamara.Size = new System.Drawing.Size(43, 13);
			this.lblCamara.TabIndex = 50;
			this.lblCamara.Text = "Câmara";
			// 
			// datePickerEmissaoLicenca
			// 
			this.datePickerEmissaoLicenca.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerEmissaoLicenca.Location = new System.Drawing.Point(344, 290);
			this.datePickerEmissaoLicenca.Name = "datePickerEmissaoLicenca";
			this.datePickerEmissaoLicenca.Size = new System.Drawing.Size(120, 20);
			this.datePickerEmissaoLicenca.TabIndex = 49;
			this.datePickerEmissaoLicenca.ValueChanged += new System.EventHandler(this.datePickerEmissaoLicenca_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(288, 294);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 13);
			this.label1.TabIndex = 47;
			this.label1.Text = "Emissão";
			// 
			// txtLicencaHabit
			// 
			this.txtLicencaHabit.Location = new System.Drawing.Point(112, 292);
			this.txtLicencaHabit.Name = "txtLicencaHabit";
			this.txtLicencaHabit.Size = new System.Drawing.Size(120, 20);
			this.txtLicencaHabit.TabIndex = 46;
			// 
			// lblLicencaHabitabilidade
			// 
			this.lblLicencaHabitabilidade.AutoSize = true;
			this.lblLicencaHabitabilidade.Location = new System.Drawing.Point(8, 294);
			this.lblLicencaHabitabilidade.Name = "lblLicencaHabitabilidade";
			this.lblLicencaHabitabilidade.Size = new System.Drawing.Size(96, 13);
			this.lblLicencaHabitabilidade.TabIndex = 45;
			this.lblLicencaHabitabilidade.Text = "Licença habilidade";
			// 
			// txtFreguesia
			// 
			this.txtFreguesia.Location = new System.Drawing.Point(344, 254);
			this.txtFreguesia.Name = "txtFreguesia";
			this.txtFreguesia.Size = new System.Drawing.Size(120, 20);
			this.txtFreguesia.TabIndex = 44;
			// 
			// lblFreguesia
			// 
			this.lblFreguesia.AutoSize = true;
			this.lblFreguesia.Location = new System.Drawing.Point(288, 256);
			this.lblFreguesia.Name = "lblFreguesia";
			this.lblFreguesia.Size = new System.Drawing.Size(53, 13);
			this.lblFreguesia.TabIndex = 43;
			this.lblFreguesia.Text = "Freguesia";
			// 
			// txtConservRegPredial
			// 
			this.txtConservRegPredial.Location = new System.Drawing.Point(8, 226);
			this.txtConservRegPredial.Name = "txtConservRegPredial";
			this.txtConservRegPredial.Size = new System.Drawing.Size(456, 20);
			this.txtConservRegPredial.TabIndex = 42;
			// 
			// lblConservatorioRegPredial
			// 
			this.lblConservatorioRegPredial.AutoSize = true;
			this.lblConservatorioRegPredial.Location = new System.Drawing.Point(8, 212);
			this.lblConservatorioRegPredial.Name = "lblConservatorioRegPredial";
			this.lblConservatorioRegPredial.Size = new System.Drawing.Size(161, 13);
			this.lblConservatorioRegPredial.TabIndex = 41;
			this.lblConservatorioRegPredial.Text = "Conservatório de Registo Predial";
			// 
			// txtFolhas
			// 
			this.txtFolhas.Location = new System.Drawing.Point(344, 174);
			this.txtFolhas.Name = "txtFolhas";
			this.txtFolhas.Size = new System.Drawing.Size(120, 20);
			this.txtFolhas.TabIndex = 38;
			// 
			// lblFolhas
			// 
			this.lblFolhas.AutoSize = true;
			this.lblFolhas.Location = new System.Drawing.Point(296, 176);
			this.lblFolhas.Name = "lblFolhas";
			this.lblFolhas.Size = new System.Drawing.Size(38, 13);
			this.lblFolhas.TabIndex = 37;
			this.lblFolhas.Text = "Folhas";
			// 
			// txtDescPred
			// 
			this.txtDescPred.Location = new System.Drawing.Point(112, 254);
			this.txtDescPred.Name = "txtDescPred";
			this.txtDescPred.Size = new System.Drawing.Size(120, 20);
			this.txtDescPred.TabIndex = 34;
			// 
			// lblDescPredial
			// 
			this.lblDescPredial.AutoSize = true;
			this.lblDescPredial.Location = new System.Drawing.Point(8, 256);
			this.lblDescPredial.Name = "lblDescPredial";
			this.lblDescPredial.Size = new System.Drawing.Size(90, 13);
			this.lblDescPredial.TabIndex = 33;
			this.lblDescPredial.Text = "Descrição Predial";
			// 
			// txtLivro
			// 
			this.txtLivro.Location = new System.Drawing.Point(112, 174);
			this.txtLivro.Name = "txtLivro";
			this.txtLivro.Size = new System.Drawing.Size(120, 20);
			this.txtLivro.TabIndex = 30;
			// 
			// lblLivro
			// 
			this.lblLivro.AutoSize = true;
			this.lblLivro.Location = new System.Drawing.Point(5, 177);
			this.lblLivro.Name = "lblLivro";
			this.lblLivro.Size = new System.Drawing.Size(30, 13);
			this.lblLivro.TabIndex = 29;
			this.lblLivro.Text = "Livro";
			// 
			// datePickerPropHorizontal
			// 
			this.datePickerPropHorizontal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerPropHorizontal.Location = new System.Drawing.Point(344, 142);
			this.datePickerPropHorizontal.Name = "datePickerPropHorizontal";
			this.datePickerPropHorizontal.Size = new System.Drawing.Size(120, 20);
			this.datePickerPropHorizontal.TabIndex = 26;
			this.datePickerPropHorizontal.ValueChanged += new System.EventHandler(this.datePickerPropHorizontal_ValueChanged);
			// 
			// lblPropHorizontal
			// 
			this.lblPropHorizontal.AutoSize = true;
			this.lblPropHorizontal.Location = new System.Drawing.Point(240, 146);
			this.lblPropHorizontal.Name = "lblPropHorizontal";
			this.lblPropHorizontal.Size = new System.Drawing.Size(99, 13);
			this.lblPropHorizontal.TabIndex = 25;
			this.lblPropHorizontal.Text = "Dt. Prop. Horizontal";
			// 
			// txtCartorioNotarial
			// 
			this.txtCartorioNotarial.Location = new System.Drawing.Point(112, 146);
			this.txtCartorioNotarial.Name = "txtCartorioNotarial";
			this.txtCartorioNotarial.Size = new System.Drawing.Size(120, 20);
			this.txtCartorioNotarial.TabIndex = 24;
			// 
			// lblCartorioNotarial
			// 
			this.lblCartorioNotarial.AutoSize = true;
			this.lblCartorioNotarial.Location = new System.Drawing.Point(5, 149);
			this.lblCartorioNotarial.Name = "lblCartorioNotarial";
			this.lblCartorioNotarial.Size = new System.Drawing.Size(80, 13);
			this.lblCartorioNotarial.TabIndex = 23;
			this.lblCartorioNotarial.Text = "Cartório notarial";
			// 
			// numValorMatricial
			// 
			this.numValorMatricial.Location = new System.Drawing.Point(376, 50);
			this.numValorMatricial.Name = "numValorMatricial";
			this.numValorMatricial.Size = new System.Drawing.Size(88, 20);
			this.numValorMatricial.TabIndex = 13;
			// 
			// lblValorMatricial
			// 
			this.lblValorMatricial.AutoSize = true;
			this.lblValorMatricial.Location = new System.Drawing.Point(304, 52);
			this.lblValorMatricial.Name = "lblValorMatricial";
			this.lblValorMatricial.Size = new System.Drawing.Size(72, 13);
			this.lblValorMatricial.TabIndex = 22;
			this.lblValorMatricial.Text = "Valor matricial";
			// 
			// txtSenhaFinancas
			// 
			this.txtSenhaFinancas.Location = new System.Drawing.Point(112, 108);
			this.txtSenhaFinancas.Name = "txtSenhaFinancas";
			this.txtSenhaFinancas.Size = new System.Drawing.Size(352, 20);
			this.txtSenhaFinancas.TabIndex = 19;
			// 
			// lblSenhaFinancas
			// 
			this.lblSenhaFinancas.AutoSize = true;
			this.lblSenhaFinancas.Location = new System.Drawing.Point(8, 112);
			this.lblSenhaFinancas.Name = "lblSenhaFinancas";
			this.lblSenhaFinancas.Size = new System.Drawing.Size(101, 13);
			this.lblSenhaFinancas.TabIndex = 18;
			this.lblSenhaFinancas.Text = "Senha das finanças";
			// 
			// txtReparticaoFinancas
			// 
			this.txtReparticaoFinancas.Location = new System.Drawing.Point(112, 80);
			this.txtReparticaoFinancas.Name = "txtReparticaoFinancas";
			this.txtReparticaoFinancas.Size = new System.Drawing.Size(352, 20);
			this.txtReparticaoFinancas.TabIndex = 17;
			// 
			// lblReparticaofinancas
			// 
			this.lblReparticaofinancas.AutoSize = true;
			this.lblReparticaofinancas.Location = new System.Drawing.Point(5, 83);
			this.lblReparticaofinancas.Name = "lblReparticaofinancas";
			this.lblReparticaofinancas.Size = new System.Drawing.Size(102, 13);
			this.lblReparticaofinancas.TabIndex = 16;
			this.lblReparticaofinancas.Text = "Repartição finanças";
			// 
			// txtArtigoMatricial
			// 
			this.txtArtigoMatricial.Location = new System.Drawing.Point(112, 52);
			this.txtArtigoMatricial.Name = "txtArtigoMatricial";
			this.txtArtigoMatricial.Size = new System.Drawing.Size(120, 20);
			this.txtArtigoMatricial.TabIndex = 14;
			// 
			// lblArtMatricial
			// 
			this.lblArtMatricial.AutoSize = true;
			this.lblArtMatricial.Location = new System.Drawing.Point(5, 55);
			this.lblArtMatricial.Name = "lblArtMatricial";
			this.lblArtMatricial.Size = new System.Drawing.Size(76, 13);
			this.lblArtMatricial.TabIndex = 13;
			this.lblArtMatricial.Text = "Artigo Matricial";
			// 
			// datePickerAdmissao
			// 
			this.datePickerAdmissao.Location = new System.Drawing.Point(112, 20);
			this.datePickerAdmissao.Name = "datePickerAdmissao";
			this.datePickerAdmissao.Size = new System.Drawing.Size(200, 20);
			this.datePickerAdmissao.TabIndex = 15;
			this.datePickerAdmissao.ValueChanged += new System.EventHandler(this.datePickerAdmissao_ValueChanged);
			// 
			// lblDataAdmissao
			// 
			this.lblDataAdmissao.AutoSize = true;
			this.lblDataAdmissao.Location = new System.Drawing.Point(8, 22);
			this.lblDataAdmissao.Name = "lblDataAdmissao";
			this.lblDataAdmissao.Size = new System.Drawing.Size(92, 13);
			this.lblDataAdmissao.TabIndex = 13;
			this.lblDataAdmissao.Text = "Data de admissão";
			// 
			// tabPagePenalizacoes
			// 
			this.tabPagePenalizacoes.Controls.Add(this.groupPenalizacoes);
			this.tabPagePenalizacoes.Location = new System.Drawing.Point(4, 22);
			this.tabPagePenalizacoes.Name = "tabPagePenalizacoes";
			this.tabPagePenalizacoes.Size = new System.Drawing.Size(1061, 503);
			this.tabPagePenalizacoes.TabIndex = 7;
			this.tabPagePenalizacoes.Text = "Penalizacões";
			this.tabPagePenalizacoes.UseVisualStyleBackColor = true;
			// 
			// groupPenalizacoes
			// 
			this.groupPenalizacoes.BackColor = System.Drawing.SystemColors.Control;
			this.groupPenalizacoes.Controls.Add(this.numLimiteDias);
			this.groupPenalizacoes.Controls.Add(this.numTaxaCompensatorios);
			this.groupPenalizacoes.Controls.Add(this.numMora);
			this.groupPenalizacoes.Controls.Add(this.groupPecuniarias);
			this.groupPenalizacoes.Controls.Add(this.comboTipoPenalizacao);
			this.groupPenalizacoes.Controls.Add(this.lblDiaPenalizacao);
			this.groupPenalizacoes.Controls.Add(this.lblLimiteDiasAtraso);
			this.groupPenalizacoes.Controls.Add(this.checkPecuniarias);
			this.groupPenalizacoes.Controls.Add(this.checkTaxaCompensatorios);
			this.groupPenalizacoes.Controls.Add(this.checkTaxaMora);
			this.groupPenalizacoes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPenalizacoes.Location = new System.Drawing.Point(0, 0);
			this.groupPenalizacoes.Name = "groupPenalizacoes";
			this.groupPenalizacoes.Size = new System.Drawing.Size(1061, 503);
			this.groupPenalizacoes.TabIndex = 0;
			this.groupPenalizacoes.TabStop = false;
			this.groupPenalizacoes.Text = "Penalizações";
			// 
			// numLimiteDias
			// 
			this.numLimiteDias.Location = new System.Drawing.Point(560, 40);
			this.numLimiteDias.Name = "numLimiteDias";
			this.numLimiteDias.Size = new System.Drawing.Size(56, 20);
			this.numLimiteDias.TabIndex = 44;
			// 
			// numTaxaCompensatorios
			// 
			this.numTaxaCompensatorios.DecimalPlaces = 2;
			this.numTaxaCompensatorios.Location = new System.Drawing.Point(296, 76);
			this.numTaxaCompensatorios.Name = "numTaxaCompensatorios";
			this.numTaxaCompensatorios.Size = new System.Drawing.Size(56, 20);
			this.numTaxaCompensatorios.TabIndex = 43;
			this.numTaxaCompensatorios.Visible = false;
			// 
			// numMora
			// 
			this.numMora.DecimalPlaces = 2;
			this.numMora.Location = new System.Drawing.Point(296, 40);
			this.numMora.Name = "numMora";
			this.numMora.Size = new System.Drawing.Size(56, 20);
			this.numMora.TabIndex = 42;
			this.numMora.Visible = false;
			// 
			// groupPecuniarias
			// 
			this.groupPecuniarias.Controls.Add(this.numTaxaAnual);
			this.groupPecuniarias.Controls.Add(this.numValorFixo);
			this.groupPecuniarias.Controls.Add(this.checkTaxaMensal);
			this.groupPecuniarias.Controls.Add(this.checkValorFixo);
			this.groupPecuniarias.Controls.Add(this.checkTaxaAnual);
			this.groupPecuniarias.Controls.Add(this.groupMonths);
			this.groupPecuniarias.Location = new System.Drawing.Point(136, 136);
			this.groupPecuniarias.Name = "groupPecuniarias";
			this.groupPecuniarias.Size = new System.Drawing.Size(632, 238);
			this.groupPecuniarias.TabIndex = 41;
			this.groupPecuniarias.TabStop = false;
			this.groupPecuniarias.Visible = false;
			// 
			// numTaxaAnual
			// 
			this.numTaxaAnual.DecimalPlaces = 2;
			this.numTaxaAnual.Location = new System.Drawing.Point(152, 52);
			this.numTaxaAnual.Name = "numTaxaAnual";
			this.numTaxaAnual.Size = new System.Drawing.Size(56, 20);
			this.numTaxaAnual.TabIndex = 46;
			this.numTaxaAnual.Visible = false;
			// 
			// numValorFixo
			// 
			this.numValorFixo.DecimalPlaces = 2;
			this.numValorFixo.Location = new System.Drawing.Point(152, 20);
			this.numValorFixo.Name = "numValorFixo";
			this.numValorFixo.Size = new System.Drawing.Size(56, 20);
			this.numValorFixo.TabIndex = 45;
			this.numValorFixo.Visible = false;
			// 
			// checkTaxaMensal
			// 
			this.checkTaxaMensal.AutoSize = true;
			this.checkTaxaMensal.Location = new System.Drawing.Point(16, 84);
			this.checkTaxaMensal.Name = "checkTaxaMensal";
			this.checkTaxaMensal.Size = new System.Drawing.Size(86, 17);
			this.checkTaxaMensal.TabIndex = 44;
			this.checkTaxaMensal.Text = "Taxa mensal";
			this.checkTaxaMensal.UseVisualStyleBackColor = true;
			this.checkTaxaMensal.CheckedChanged += new System.EventHandler(this.checkTaxaMensal_CheckedChanged);
			// 
			// checkValorFixo
			// 
			this.checkValorFixo.AutoSize = true;
			this.checkValorFixo.Location = new System.Drawing.Point(16, 24);
			this.checkValorFixo.Name = "checkValorFixo";
			this.checkValorFixo.Size = new System.Drawing.Size(72, 17);
			this.checkValorFixo.TabIndex = 43;
			this.checkValorFixo.Text = "Valor Fixo";
			this.checkValorFixo.UseVisualStyleBackColor = true;
			this.checkValorFixo.CheckedChanged += new System.EventHandler(this.checkValorFixo_CheckedChanged);
			// 
			// checkTaxaAnual
			// 
			this.checkTaxaAnual.AutoSize = true;
			this.checkTaxaAnual.Location = new System.Drawing.Point(16, 54);
			this.checkTaxaAnual.Name = "checkTaxaAnual";
			this.checkTaxaAnual.Size = new System.Drawing.Size(79, 17);
			this.checkTaxaAnual.TabIndex = 42;
			this.checkTaxaAnual.Text = "Taxa anual";
			this.checkTaxaAnual.UseVisualStyleBackColor = true;
			this.checkTaxaAnual.CheckedChanged += new System.EventHandler(this.checkTaxaAnual_CheckedChanged);
			// 
			// groupMonths
			// 
			this.groupMonths.Controls.Add(this.numDezembro);
			this.groupMonths.Controls.Add(this.numNovembro);
			this.groupMonths.Controls.Add(this.numOutubro);
			this.groupMonths.Controls.Add(this.numSetembro);
			this.groupMonths.Controls.Add(this.numAgosto);
			this.groupMonths.Controls.Add(this.numJulho);
			this.groupMonths.Controls.Add(this.numJunho);
			this.groupMonths.Controls.Add(this.numMaio);
			this.groupMonths.Controls.Add(this.numAbril);
			this.groupMonths.Controls.Add(this.numMarco);
			this.groupMonths.Controls.Add(this.numFevereiro);
			this.groupMonths.Controls.Add(this.numJaneiro);
			this.groupMonths.Controls.Add(this.lblDezembro);
			this.groupMonths.Controls.Add(this.lblNovembro);
			this.groupMonths.Controls.Add(this.lblOutubro);
			this.groupMonths.Controls.Add(this.lblSetembro);
			this.groupMonths.Controls.Add(this.lblAgosto);
			this.groupMonths.Controls.Add(this.lblJulho);
			this.groupMonths.Controls.Add(this.lblJunho);
			this.groupMonths.Controls.Add(this.lblMaio);
			this.groupMonths.Controls.Add(this.lblAbril);
			this.groupMonths.Controls.Add(this.lblMarco);
			this.groupMonths.Controls.Add(this.lblFevereiro);
			this.groupMonths.Controls.Add(this.lblJaneiro);
			this.groupMonths.Location = new System.Drawing.Point(40, 108);
			this.groupMonths.Name = "groupMonths";
			this.groupMonths.Size = new System.Drawing.Size(576, 108);
			this.groupMonths.TabIndex = 41;
			this.groupMonths.TabStop = false;
			this.groupMonths.Text = "Meses";
			this.groupMonths.Visible = false;
			// 
			// numDezembro
			// 
			this.numDezembro.DecimalPlaces = 2;
			this.numDezembro.Location = new System.Drawing.Point(504, 72);
			this.numDezembro.Name = "numDezembro";
			this.numDezembro.Size = new System.Drawing.Size(56, 20);
			this.numDezembro.TabIndex = 71;
			// 
			// numNovembro
			// 
			this.numNovembro.DecimalPlaces = 2;
			this.numNovembro.Location = new System.Drawing.Point(504, 48);
			this.numNovembro.Name = "numNovembro";
			this.numNovembro.Size = new System.Drawing.Size(56, 20);
			this.numNovembro.TabIndex = 69;
			// 
			// numOutubro
			// 
			this.numOutubro.DecimalPlaces = 2;
			this.numOutubro.Location = new System.Drawing.Point(504, 24);
			this.numOutubro.Name = "numOutubro";
			this.numOutubro.Size = new System.Drawing.Size(56, 20);
			this.numOutubro.TabIndex = 70;
			// 
			// numSetembro
			// 
			this.numSetembro.DecimalPlaces = 2;
			this.numSetembro.Location = new System.Drawing.Point(360, 72);
			this.numSetembro.Name = "numSetembro";
			this.numSetembro.Size = new System.Drawing.Size(56, 20);
			this.numSetembro.TabIndex = 68;
			// 
			// numAgosto
			// 
			this.numAgosto.DecimalPlaces = 2;
			this.numAgosto.Location = new System.Drawing.Point(360, 48);
			this.numAgosto.Name = "numAgosto";
			this.numAgosto.Size = new System.Drawing.Size(56, 20);
			this.numAgosto.TabIndex = 66;
			// 
			// numJulho
			// 
			this.numJulho.DecimalPlaces = 2;
			this.numJulho.Location = new System.Drawing.Point(360, 24);
			this.numJulho.Name = "numJulho";
			this.numJulho.Size = new System.Drawing.Size(56, 20);
			this.numJulho.TabIndex = 67;
			// 
			// numJunho
			// 
			this.numJunho.DecimalPlaces = 2;
			this.numJunho.Location = new System.Drawing.Point(200, 72);
			this.numJunho.Name = "numJunho";
			this.numJunho.Size = new System.Drawing.Size(56, 20);
			this.numJunho.TabIndex = 65;
			// 
			// numMaio
			// 
			this.numMaio.DecimalPlaces = 2;
			this.numMaio.Location = new System.Drawing.Point(200, 48);
			this.numMaio.Name = "numMaio";
			this.numMaio.Size = new System.Drawing.Size(56, 20);
			this.numMaio.TabIndex = 63;
			// 
			// numAbril
			// 
			this.numAbril.DecimalPlaces = 2;
			this.numAbril.Location = new System.Drawing.Point(200, 24);
			this.numAbril.Name = "numAbril";
			this.numAbril.Size = new System.Drawing.Size(56, 20);
			this.numAbril.TabIndex = 64;
			// 
			// numMarco
			// 
			this.numMarco.DecimalPlaces = 2;
			this.numMarco.Location = new System.Drawing.Point(72, 72);
			this.numMarco.Name = "numMarco";
			this.numMarco.Size = new System.Drawing.Size(56, 20);
			this.numMarco.TabIndex = 62;
			// 
			// numFevereiro
			// 
			this.numFevereiro.DecimalPlaces = 2;
			this.numFevereiro.Location = new System.Drawing.Point(72, 48);
			this.numFevereiro.Name = "numFevereiro";
			this.numFevereiro.Size = new System.Drawing.Size(56, 20);
			this.numFevereiro.TabIndex = 45;
			// 
			// numJaneiro
			// 
			this.numJaneiro.DecimalPlaces = 2;
			this.numJaneiro.Location = new System.Drawing.Point(72, 24);
			this.numJaneiro.Name = "numJaneiro";
			this.numJaneiro.Size = new System.Drawing.Size(56, 20);
			this.numJaneiro.TabIndex = 61;
			// 
			// lblDezembro
			// 
			this.lblDezembro.AutoSize = true;
			this.lblDezembro.Location = new System.Drawing.Point(448, 76);
			this.lblDezembro.Name = "lblDezembro";
			this.lblDezembro.Size = new System.Drawing.Size(55, 13);
			this.lblDezembro.TabIndex = 60;
			this.lblDezembro.Text = "Dezembro";
			// 
			// lblNovembro
			// 
			this.lblNovembro.AutoSize = true;
			this.lblNovembro.Location = new System.Drawing.Point(448, 52);
			this.lblNovembro.Name = "lblNovembro";
			this.lblNovembro.Size = new System.Drawing.Size(56, 13);
			this.lblNovembro.TabIndex = 59;
			this.lblNovembro.Text = "Novembro";
			// 
			// lblOutubro
			// 
			this.lblOutubro.AutoSize = true;
			this.lblOutubro.Location = new System.Drawing.Point(448, 28);
			this.lblOutubro.Name = "lblOutubro";
			this.lblOutubro.Size = new System.Drawing.Size(45, 13);
			this.lblOutubro.TabIndex = 58;
			this.lblOutubro.Text = "Outubro";
			// 
			// lblSetembro
			// 
			this.lblSetembro.AutoSize = true;
			this.lblSetembro.Location = new System.Drawing.Point(304, 76);
			this.lblSetembro.Name = "lblSetembro";
			this.lblSetembro.Size = new System.Drawing.Size(52, 13);
			this.lblSetembro.TabIndex = 57;
			this.lblSetembro.Text = "Setembro";
			// 
			// lblAgosto
			// 
			this.lblAgosto.AutoSize = true;
			this.lblAgosto.Location = new System.Drawing.Point(304, 52);
			this.lblAgosto.Name = "lblAgosto";
			this.lblAgosto.Size = new System.Drawing.Size(40, 13);
			this.lblAgosto.TabIndex = 56;
			this.lblAgosto.Text = "Agosto";
			// 
			// lblJulho
			// 
			this.lblJulho.AutoSize = true;
			this.lblJulho.Location = new System.Drawing.Point(304, 28);
			this.lblJulho.Name = "lblJulho";
			this.lblJulho.Size = new System.Drawing.Size(32, 13);
			this.lblJulho.TabIndex = 55;
			this.lblJulho.Text = "Julho";
			// 
			// lblJunho
			// 
			this.lblJunho.AutoSize = true;
			this.lblJunho.Location = new System.Drawing.Point(160, 76);
			this.lblJunho.Name = "lblJunho";
			this.lblJunho.Size = new System.Drawing.Size(36, 13);
			this.lblJunho.TabIndex = 54;
			this.lblJunho.Text = "Junho";
			// 
			// lblMaio
			// 
			this.lblMaio.AutoSize = true;
			this.lblMaio.Location = new System.Drawing.Point(160, 52);
			this.lblMaio.Name = "lblMaio";
			this.lblMaio.Size = new System.Drawing.Size(30, 13);
			this.lblMaio.TabIndex = 53;
			this.lblMaio.Text = "Maio";
			// 
			// lblAbril
			// 
			this.lblAbril.AutoSize = true;
			this.lblAbril.Location = new System.Drawing.Point(160, 28);
			this.lblAbril.Name = "lblAbril";
			this.lblAbril.Size = new System.Drawing.Size(27, 13);
			this.lblAbril.TabIndex = 52;
			this.lblAbril.Text = "Abril";
			// 
			// lblMarco
			// 
			this.lblMarco.AutoSize = true;
			this.lblMarco.Location = new System.Drawing.Point(16, 76);
			this.lblMarco.Name = "lblMarco";
			this.lblMarco.Size = new System.Drawing.Size(37, 13);
			this.lblMarco.TabIndex = 51;
			this.lblMarco.Text = "Março";
			// 
			// lblFevereiro
			// 
			this.lblFevereiro.AutoSize = true;
			this.lblFevereiro.Location = new System.Drawing.Point(16, 52);
			this.lblFevereiro.Name = "lblFevereiro";
			this.lblFevereiro.Size = new System.Drawing.Size(51, 13);
			this.lblFevereiro.TabIndex = 50;
			this.lblFevereiro.Text = "Fevereiro";
			// 
			// lblJaneiro
			// 
			this.lblJaneiro.AutoSize = true;
			this.lblJaneiro.Location = new System.Drawing.Point(16, 28);
			this.lblJaneiro.Name = "lblJaneiro";
			this.lblJaneiro.Size = new System.Drawing.Size(41, 13);
			this.lblJaneiro.TabIndex = 42;
			this.lblJaneiro.Text = "Janeiro";
			// 
			// comboTipoPenalizacao
			// 
			this.comboTipoPenalizacao.FormattingEnabled = true;
			this.comboTipoPenalizacao.Items.AddRange(new object[] {
            "",
            "Vencimento",
            "Emissão"});
			this.comboTipoPenalizacao.Location = new System.Drawing.Point(560, 82);
			this.comboTipoPenalizacao.Name = "comboTipoPenalizacao";
			this.comboTipoPenalizacao.Size = new System.Drawing.Size(121, 21);
			this.comboTipoPenalizacao.TabIndex = 6;
			// 
			// lblDiaPenalizacao
			// 
			this.lblDiaPenalizacao.AutoSize = true;
			this.lblDiaPenalizacao.Location = new System.Drawing.Point(448, 82);
			this.lblDiaPenalizacao.Name = "lblDiaPenalizacao";
			this.lblDiaPenalizacao.Size = new System.Drawing.Size(83, 13);
			this.lblDiaPenalizacao.TabIndex = 5;
			this.lblDiaPenalizacao.Text = "Dia penalização";
			// 
			// lblLimiteDiasAtraso
			// 
			this.lblLimiteDiasAtraso.AutoSize = true;
			this.lblLimiteDiasAtraso.Location = new System.Drawing.Point(448, 40);
			this.lblLimiteDiasAtraso.Name = "lblLimiteDiasAtraso";
			this.lblLimiteDiasAtraso.Size = new System.Drawing.Size(101, 13);
			this.lblLimiteDiasAtraso.TabIndex = 3;
			this.lblLimiteDiasAtraso.Text = "Limite nº dias atraso";
			// 
			// checkPecuniarias
			// 
			this.checkPecuniarias.AutoSize = true;
			this.checkPecuniarias.Location = new System.Drawing.Point(112, 112);
			this.checkPecuniarias.Name = "checkPecuniarias";
			this.checkPecuniarias.Size = new System.Drawing.Size(113, 17);
			this.checkPecuniarias.TabIndex = 2;
			this.checkPecuniarias.Text = "Penas pecuniárias";
			this.checkPecuniarias.UseVisualStyleBackColor = true;
			this.checkPecuniarias.CheckedChanged += new System.EventHandler(this.checkPecuniarias_CheckedChanged);
			// 
			// checkTaxaCompensatorios
			// 
			this.checkTaxaCompensatorios.AutoSize = true;
			this.checkTaxaCompensatorios.Location = new System.Drawing.Point(112, 76);
			this.checkTaxaCompensatorios.Name = "checkTaxaCompensatorios";
			this.checkTaxaCompensatorios.Size = new System.Drawing.Size(181, 17);
			this.checkTaxaCompensatorios.TabIndex = 1;
			this.checkTaxaCompensatorios.Text = "Taxa anual juros compensatórios";
			this.checkTaxaCompensatorios.UseVisualStyleBackColor = true;
			this.checkTaxaCompensatorios.CheckedChanged += new System.EventHandler(this.checkTaxaCompensatorios_CheckedChanged);
			// 
			// checkTaxaMora
			// 
			this.checkTaxaMora.AutoSize = true;
			this.checkTaxaMora.Location = new System.Drawing.Point(112, 40);
			this.checkTaxaMora.Name = "checkTaxaMora";
			this.checkTaxaMora.Size = new System.Drawing.Size(145, 17);
			this.checkTaxaMora.TabIndex = 0;
			this.checkTaxaMora.Text = "Taxa anual juros de mora";
			this.checkTaxaMora.UseVisualStyleBackColor = true;
			this.checkTaxaMora.CheckedChanged += new System.EventHandler(this.checkTaxaMora_CheckedChanged);
			// 
			// tabPageNumeracao
			// 
			this.tabPageNumeracao.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageNumeracao.Controls.Add(this.groupMainNumeracao);
			this.tabPageNumeracao.Location = new System.Drawing.Point(4, 22);
			this.tabPageNumeracao.Name = "tabPageNumeracao";
			this.tabPageNumeracao.Size = new System.Drawing.Size(1061, 503);
			this.tabPageNumeracao.TabIndex = 8;
			this.tabPageNumeracao.Text = "Numeração";
			// 
			// groupMainNumeracao
			// 
			this.groupMainNumeracao.Controls.Add(this.groupNumeracaoDocumentos);
			this.groupMainNumeracao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupMainNumeracao.Location = new System.Drawing.Point(0, 0);
			this.groupMainNumeracao.Name = "groupMainNumeracao";
			this.groupMainNumeracao.Size = new System.Drawing.Size(1061, 503);
			this.groupMainNumeracao.TabIndex = 0;
			this.groupMainNumeracao.TabStop = false;
			// 
			// groupNumeracaoDocumentos
			// 
			this.groupNumeracaoDocumentos.Controls.Add(this.txtNCreditos);
			this.groupNumeracaoDocumentos.Controls.Add(this.txtNReceita);
			this.groupNumeracaoDocumentos.Controls.Add(this.lblNAvisos);
			this.groupNumeracaoDocumentos.Controls.Add(this.lblNReceita);
			this.groupNumeracaoDocumentos.Controls.Add(this.txtNAvisos);
			this.groupNumeracaoDocumentos.Controls.Add(this.txtNDespesa);
			this.groupNumeracaoDocumentos.Controls.Add(this.lblNRecibo);
			this.groupNumeracaoDocumentos.Controls.Add(this.lblNDespesa);
			this.groupNumeracaoDocumentos.Controls.Add(this.txtNRecibos);
			this.groupNumeracaoDocumentos.Controls.Add(this.lblNCredito);
			this.groupNumeracaoDocumentos.Location = new System.Drawing.Point(88, 42);
			this.groupNumeracaoDocumentos.Name = "groupNumeracaoDocumentos";
			this.groupNumeracaoDocumentos.Size = new System.Drawing.Size(864, 172);
			this.groupNumeracaoDocumentos.TabIndex = 10;
			this.groupNumeracaoDocumentos.TabStop = false;
			this.groupNumeracaoDocumentos.Text = "Numeração dos documentos";
			// 
			// txtNCreditos
			// 
			this.txtNCreditos.Location = new System.Drawing.Point(416, 42);
			this.txtNCreditos.Name = "txtNCreditos";
			this.txtNCreditos.ReadOnly = true;
			this.txtNCreditos.Size = new System.Drawing.Size(100, 20);
			this.txtNCreditos.TabIndex = 5;
			// 
			// txtNReceita
			// 
			this.txtNReceita.Location = new System.Drawing.Point(664, 42);
			this.txtNReceita.Name = "txtNReceita";
			this.txtNReceita.ReadOnly = true;
			this.txtNReceita.Size = new System.Drawing.Size(100, 20);
			this.txtNReceita.TabIndex = 9;
			// 
			// lblNAvisos
			// 
			this.lblNAvisos.AutoSize = true;
			this.lblNAvisos.Location = new System.Drawing.Point(72, 44);
			this.lblNAvisos.Name = "lblNAvisos";
			this.lblNAvisos.Size = new System.Drawing.Size(68, 13);
			this.lblNAvisos.TabIndex = 0;
			this.lblNAvisos.Text = "Nº de Avisos";
			// 
			// lblNReceita
			// 
			this.lblNReceita.AutoSize = true;
			this.lblNReceita.Location = new System.Drawing.Point(584, 46);
			this.lblNReceita.Name = "lblNReceita";
			this.lblNReceita.Size = new System.Drawing.Size(74, 13);
			this.lblNReceita.TabIndex = 8;
			this.lblNReceita.Text = "Nº de Receita";
			// 
			// txtNAvisos
			// 
			this.txtNAvisos.Location = new System.Drawing.Point(152, 40);
			this.txtNAvisos.Name = "txtNAvisos";
			this.txtNAvisos.ReadOnly = true;
			this.txtNAvisos.Size = new System.Drawing.Size(100, 20);
			this.txtNAvisos.TabIndex = 1;
			// 
			// txtNDespesa
			// 
			this.txtNDespesa.Location = new System.Drawing.Point(416, 82);
			this.txtNDespesa.Name = "txtNDespesa";
			this.txtNDespesa.ReadOnly = true;
			this.txtNDespesa.Size = new System.Drawing.Size(100, 20);
			this.txtNDespesa.TabIndex = 7;
			// 
			// lblNRecibo
			// 
			this.lblNRecibo.AutoSize = true;
			this.lblNRecibo.Location = new System.Drawing.Point(72, 88);
			this.lblNRecibo.Name = "lblNRecibo";
			this.lblNRecibo.Size = new System.Drawing.Size(71, 13);
			this.lblNRecibo.TabIndex = 2;
			this.lblNRecibo.Text = "Nº de Recibo";
			// 
			// lblNDespesa
			// 
			this.lblNDespesa.AutoSize = true;
			this.lblNDespesa.Location = new System.Drawing.Point(336, 86);
			this.lblNDespesa.Name = "lblNDespesa";
			this.lblNDespesa.Size = new System.Drawing.Size(79, 13);
			this.lblNDespesa.TabIndex = 6;
			this.lblNDespesa.Text = "Nº de Despesa";
			// 
			// txtNRecibos
			// 
			this.txtNRecibos.Location = new System.Drawing.Point(152, 84);
			this.txtNRecibos.Name = "txtNRecibos";
			this.txtNRecibos.ReadOnly = true;
			this.txtNRecibos.Size = new System.Drawing.Size(100, 20);
			this.txtNRecibos.TabIndex = 3;
			// 
			// lblNCredito
			// 
			this.lblNCredito.AutoSize = true;
			this.lblNCredito.Location = new System.Drawing.Point(336, 44);
			this.lblNCredito.Name = "lblNCredito";
			this.lblNCredito.Size = new System.Drawing.Size(70, 13);
			this.lblNCredito.TabIndex = 4;
			this.lblNCredito.Text = "Nº de Crédito";
			// 
			// contextMenuStripFracoes
			// 
			this.contextMenuStripFracoes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarRPClipboardToolStripMenuItem});
			this.contextMenuStripFracoes.Name = "contextMenuStrip1";
			this.contextMenuStripFracoes.Size = new System.Drawing.Size(265, 26);
			// 
			// copiarRPClipboardToolStripMenuItem
			// 
			this.copiarRPClipboardToolStripMenuItem.Name = "copiarRPClipboardToolStripMenuItem";
			this.copiarRPClipboardToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
			this.copiarRPClipboardToolStripMenuItem.Text = "Copiar RP para área de transferência";
			this.copiarRPClipboardToolStripMenuItem.Click += new System.EventHandler(this.copiarRPClipboardToolStripMenuItem_Click);
			// 
			// txtSufixoGC
			// 
			this.txtSufixoGC.Location = new System.Drawing.Point(112, 108);
			this.txtSufixoGC.Name = "txtSufixoGC";
			this.txtSufixoGC.Size = new System.Drawing.Size(56, 20);
			this.txtSufixoGC.TabIndex = 13;
			// 
			// lblSMAS
			// 
			this.lblSMAS.AutoSize = true;
			this.lblSMAS.Location = new System.Drawing.Point(8, 244);
			this.lblSMAS.Name = "lblSMAS";
			this.lblSMAS.Size = new System.Drawing.Size(101, 13);
			this.lblSMAS.TabIndex = 12;
			this.lblSMAS.Text = "S.M.A.S - Nº cliente";
			// 
			// txtSMASCliente
			// 
			this.txtSMASCliente.Location = new System.Drawing.Point(8, 260);
			this.txtSMASCliente.Name = "txtSMASCliente";
			this.txtSMASCliente.Size = new System.Drawing.Size(248, 20);
			this.txtSMASCliente.TabIndex = 11;
			// 
			// lblEDPIdentificaoLocal
			// 
			this.lblEDPIdentificaoLocal.AutoSize = true;
			this.lblEDPIdentificaoLocal.Location = new System.Drawing.Point(8, 192);
			this.lblEDPIdentificaoLocal.Name = "lblEDPIdentificaoLocal";
			this.lblEDPIdentificaoLocal.Size = new System.Drawing.Size(162, 13);
			this.lblEDPIdentificaoLocal.TabIndex = 10;
			this.lblEDPIdentificaoLocal.Text = "E.D.P. - Nº de identificação local";
			// 
			// txtEDPNIdentificaoLocal
			// 
			this.txtEDPNIdentificaoLocal.Location = new System.Drawing.Point(8, 208);
			this.txtEDPNIdentificaoLocal.Name = "txtEDPNIdentificaoLocal";
			this.txtEDPNIdentificaoLocal.Size = new System.Drawing.Size(248, 20);
			this.txtEDPNIdentificaoLocal.TabIndex = 9;
			// 
			// lblExplicacaoGC
			// 
			this.lblExplicacaoGC.AutoSize = true;
			this.lblExplicacaoGC.Location = new System.Drawing.Point(8, 148);
			this.lblExplicacaoGC.Name = "lblExplicacaoGC";
			this.lblExplicacaoGC.Size = new System.Drawing.Size(203, 26);
			this.lblExplicacaoGC.TabIndex = 8;
			this.lblExplicacaoGC.Text = "Este campo é utilizado par gerar a chave \r\nde ativação do GC+";
			// 
			// lblSufixoGC
			// 
			this.lblSufixoGC.AutoSize = true;
			this.lblSufixoGC.Location = new System.Drawing.Point(5, 113);
			this.lblSufixoGC.Name = "lblSufixoGC";
			this.lblSufixoGC.Size = new System.Drawing.Size(60, 13);
			this.lblSufixoGC.TabIndex = 6;
			this.lblSufixoGC.Text = "Sufixo GC+";
			// 
			// txtNumcontribuinte
			// 
			this.txtNumcontribuinte.Location = new System.Drawing.Point(112, 78);
			this.txtNumcontribuinte.Name = "txtNumcontribuinte";
			this.txtNumcontribuinte.Size = new System.Drawing.Size(120, 20);
			this.txtNumcontribuinte.TabIndex = 5;
			// 
			// lblNContribuinte
			// 
			this.lblNContribuinte.AutoSize = true;
			this.lblNContribuinte.Location = new System.Drawing.Point(5, 81);
			this.lblNContribuinte.Name = "lblNContribuinte";
			this.lblNContribuinte.Size = new System.Drawing.Size(92, 13);
			this.lblNContribuinte.TabIndex = 4;
			this.lblNContribuinte.Text = "Nº de contribuinte";
			// 
			// iDDataGridViewTextBoxColumn
			// 
			this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
			this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
			this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
			this.iDDataGridViewTextBoxColumn.Visible = false;
			// 
			// nomeDataGridViewTextBoxColumn
			// 
			this.nomeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nomeDataGridViewTextBoxColumn.DataPropertyName = "Nome";
			this.nomeDataGridViewTextBoxColumn.HeaderText = "Nome";
			this.nomeDataGridViewTextBoxColumn.Name = "nomeDataGridViewTextBoxColumn";
			// 
			// tipoDataGridViewTextBoxColumn
			// 
			this.tipoDataGridViewTextBoxColumn.DataPropertyName = "Tipo";
			this.tipoDataGridViewTextBoxColumn.HeaderText = "Tipo";
			this.tipoDataGridViewTextBoxColumn.Name = "tipoDataGridViewTextBoxColumn";
			this.tipoDataGridViewTextBoxColumn.Visible = false;
			// 
			// tagDataGridViewTextBoxColumn
			// 
			this.tagDataGridViewTextBoxColumn.DataPropertyName = "Tag";
			this.tagDataGridViewTextBoxColumn.HeaderText = "Tag";
			this.tagDataGridViewTextBoxColumn.Name = "tagDataGridViewTextBoxColumn";
			this.tagDataGridViewTextBoxColumn.Visible = false;
			// 
			// BtnAbrirIRSDataGridViewButtonColumn
			// 
			this.BtnAbrirIRSDataGridViewButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.BtnAbrirIRSDataGridViewButtonColumn.HeaderText = "Declaração IRS";
			this.BtnAbrirIRSDataGridViewButtonColumn.Name = "BtnAbrirIRSDataGridViewButtonColumn";
			this.BtnAbrirIRSDataGridViewButtonColumn.Text = "Abrir";
			this.BtnAbrirIRSDataGridViewButtonColumn.UseColumnTextForButtonValue = true;
			this.BtnAbrirIRSDataGridViewButtonColumn.Width = 80;
			// 
			// BtnAbrirNaoDividaDataGridViewButtonColumn
			// 
			this.BtnAbrirNaoDividaDataGridViewButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.BtnAbrirNaoDividaDataGridViewButtonColumn.HeaderText = "Declaração Dívida";
			this.BtnAbrirNaoDividaDataGridViewButtonColumn.Name = "BtnAbrirNaoDividaDataGridViewButtonColumn";
			this.BtnAbrirNaoDividaDataGridViewButtonColumn.Text = "Abrir";
			this.BtnAbrirNaoDividaDataGridViewButtonColumn.UseColumnTextForButtonValue = true;
			this.BtnAbrirNaoDividaDataGridViewButtonColumn.Width = 93;
			// 
			// BtnAbrirAlienacaoDataGridViewButtonColumn
			// 
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.HeaderText = "Declaração Alienação";
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.Name = "BtnAbrirAlienacaoDataGridViewButtonColumn";
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.Text = "Abrir";
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.UseColumnTextForButtonValue = true;
			this.BtnAbrirAlienacaoDataGridViewButtonColumn.Width = 106;
			// 
			// frmCondominio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1093, 582);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.cbCondominio);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "frmCondominio";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Condominios";
			this.Load += new System.EventHandler(this.frmCondominio_Load);
			((System.ComponentModel.ISupportInitialize)(this.pagadorViewBindingSource)).EndInit();
			this.contextMenuStripEquipamentos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.documentByAssembleiaBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.documentoViewBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.assembleiaBindingSource)).EndInit();
			this.contextMenuStripDocumentos.ResumeLayout(false);
			this.tabPageContencioso.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPageAssembleias.ResumeLayout(false);
			this.tlpDocumentos.ResumeLayout(false);
			this.gbDigitalizacoes.ResumeLayout(false);
			this.gbDigitalizacoes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDocumentosExternos)).EndInit();
			this.toolStripAtas.ResumeLayout(false);
			this.toolStripAtas.PerformLayout();
			this.gbCorrespondencia.ResumeLayout(false);
			this.gbCorrespondencia.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).EndInit();
			this.toolStripCorrespondencia.ResumeLayout(false);
			this.toolStripCorrespondencia.PerformLayout();
			this.tabPageEquipamentos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvEquipamentos)).EndInit();
			this.tabPageFracoes.ResumeLayout(false);
			this.tabPageFracoes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvFracoes)).EndInit();
			this.tabPageCondominos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvPagadores)).EndInit();
			this.tabPageCondominio2.ResumeLayout(false);
			this.tabPageCondominio2.PerformLayout();
			this.tabPageCondominio1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.gbDocumentos.ResumeLayout(false);
			this.gbRegra500.ResumeLayout(false);
			this.gbNomeacao.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageSeguro.ResumeLayout(false);
			this.groupAtualizacoes.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvInsuranceUpdates)).EndInit();
			this.grpApolice.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.grpFormaCobranca.ResumeLayout(false);
			this.grpFormaCobranca.PerformLayout();
			this.tabPageBancos.ResumeLayout(false);
			this.tabPageBancos.PerformLayout();
			this.groupBankList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvBanks)).EndInit();
			this.tabPageDocumentos.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.groupAvisos.ResumeLayout(false);
			this.groupAvisos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDiasVencimento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiaEmissao)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.groupDocumentos.ResumeLayout(false);
			this.groupDocumentos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numValorMatricial)).EndInit();
			this.tabPagePenalizacoes.ResumeLayout(false);
			this.groupPenalizacoes.ResumeLayout(false);
			this.groupPenalizacoes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLimiteDias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTaxaCompensatorios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMora)).EndInit();
			this.groupPecuniarias.ResumeLayout(false);
			this.groupPecuniarias.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTaxaAnual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numValorFixo)).EndInit();
			this.groupMonths.ResumeLayout(false);
			this.groupMonths.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDezembro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNovembro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutubro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSetembro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAgosto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numJulho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numJunho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAbril)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMarco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFevereiro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numJaneiro)).EndInit();
			this.tabPageNumeracao.ResumeLayout(false);
			this.groupMainNumeracao.ResumeLayout(false);
			this.groupNumeracaoDocumentos.ResumeLayout(false);
			this.groupNumeracaoDocumentos.PerformLayout();
			this.contextMenuStripFracoes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}

namespace VELTADEX.Views.FinancialMovements.Expenses
{
    partial class frmExpenses
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.btnGravarImprimir = new System.Windows.Forms.Button();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.comboFornecedores = new System.Windows.Forms.ComboBox();
            this.groupZonas = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnFornecedores = new System.Windows.Forms.Button();
            this.checkRubricasOrcamentadas = new System.Windows.Forms.CheckBox();
            this.lblRubrica = new System.Windows.Forms.Label();
            this.comboRubricas = new System.Windows.Forms.ComboBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.groupDocFornecedor = new System.Windows.Forms.GroupBox();
            this.txtPaymentValue = new System.Windows.Forms.TextBox();
            this.datePickerdueDate = new System.Windows.Forms.DateTimePicker();
            this.lblVencimento = new System.Windows.Forms.Label();
            this.checkDueDate = new System.Windows.Forms.CheckBox();
            this.checkTemFatura = new System.Windows.Forms.CheckBox();
            this.lblValor = new System.Windows.Forms.Label();
            this.datePickerExpenseDate = new System.Windows.Forms.DateTimePicker();
            this.lblDocData = new System.Windows.Forms.Label();
            this.txtSupplierNdoc = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.groupReparticaoZonas = new System.Windows.Forms.GroupBox();
            this.radioManual = new System.Windows.Forms.RadioButton();
            this.radioProporOrcamento = new System.Windows.Forms.RadioButton();
            this.radioProporcional = new System.Windows.Forms.RadioButton();
            this.radioEquitativa = new System.Windows.Forms.RadioButton();
            this.btnInserirPagamento = new System.Windows.Forms.Button();
            this.groupPagamentos = new System.Windows.Forms.GroupBox();
            this.txtTotalInDue = new System.Windows.Forms.TextBox();
            this.lblValorEmFalta = new System.Windows.Forms.Label();
            this.txtTotalPaid = new System.Windows.Forms.TextBox();
            this.lblTotalPaid = new System.Windows.Forms.Label();
            this.dataGridPayments = new System.Windows.Forms.DataGridView();
            this.btnEditarPagamento = new System.Windows.Forms.Button();
            this.btnEliminarPagamento = new System.Windows.Forms.Button();
            this.btnEliminarDespesa = new System.Windows.Forms.Button();
            this.ctlCommonholdAutoComplete = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.groupZonas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupDocFornecedor.SuspendLayout();
            this.groupReparticaoZonas.SuspendLayout();
            this.groupPagamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPayments)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGravar
            // 
            this.btnGravar.Enabled = false;
            this.btnGravar.Location = new System.Drawing.Point(0, 0);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new System.Drawing.Point(200, 0);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(75, 23);
            this.btnLimpar.TabIndex = 3;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // btnGravarImprimir
            // 
            this.btnGravarImprimir.Enabled = false;
            this.btnGravarImprimir.Location = new System.Drawing.Point(688, 0);
            this.btnGravarImprimir.Name = "btnGravarImprimir";
            this.btnGravarImprimir.Size = new System.Drawing.Size(88, 23);
            this.btnGravarImprimir.TabIndex = 7;
            this.btnGravarImprimir.Text = "Gravar/Imprimir";
            this.btnGravarImprimir.UseVisualStyleBackColor = true;
            this.btnGravarImprimir.Click += new System.EventHandler(this.btnGravarImprimir_Click);
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(8, 32);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Size = new System.Drawing.Size(64, 13);
            this.lblCondominio.TabIndex = 4;
            this.lblCondominio.Text = "Condomínio";
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Location = new System.Drawing.Point(8, 60);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(61, 13);
            this.lblFornecedor.TabIndex = 6;
            this.lblFornecedor.Text = "Fornecedor";
            // 
            // comboFornecedores
            // 
            this.comboFornecedores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFornecedores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFornecedores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFornecedores.FormattingEnabled = true;
            this.comboFornecedores.Location = new System.Drawing.Point(80, 56);
            this.comboFornecedores.Name = "comboFornecedores";
            this.comboFornecedores.Size = new System.Drawing.Size(344, 21);
            this.comboFornecedores.TabIndex = 9;
            this.comboFornecedores.SelectedIndexChanged += new System.EventHandler(this.comboFornecedores_SelectedIndexChanged);
            // 
            // groupZonas
            // 
            this.groupZonas.Controls.Add(this.dataGridView1);
            this.groupZonas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupZonas.Location = new System.Drawing.Point(0, 326);
            this.groupZonas.Name = "groupZonas";
            this.groupZonas.Size = new System.Drawing.Size(935, 342);
            this.groupZonas.TabIndex = 17;
            this.groupZonas.TabStop = false;
            this.groupZonas.Text = "Zonas";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 16);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(929, 323);
            this.dataGridView1.TabIndex = 22;
            // 
            // btnFornecedores
            // 
            this.btnFornecedores.BackgroundImage = global::VELTADEX.Properties.Resources.edit;
            this.btnFornecedores.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFornecedores.Location = new System.Drawing.Point(432, 54);
            this.btnFornecedores.Name = "btnFornecedores";
            this.btnFornecedores.Size = new System.Drawing.Size(24, 23);
            this.btnFornecedores.TabIndex = 10;
            this.btnFornecedores.UseVisualStyleBackColor = true;
            this.btnFornecedores.Click += new System.EventHandler(this.btnFornecedores_Click);
            // 
            // checkRubricasOrcamentadas
            // 
            this.checkRubricasOrcamentadas.AutoSize = true;
            this.checkRubricasOrcamentadas.Location = new System.Drawing.Point(432, 30);
            this.checkRubricasOrcamentadas.Name = "checkRubricasOrcamentadas";
            this.checkRubricasOrcamentadas.Size = new System.Drawing.Size(177, 17);
            this.checkRubricasOrcamentadas.TabIndex = 11;
            this.checkRubricasOrcamentadas.Text = "Apenas Rubricas orçamentadas";
            this.checkRubricasOrcamentadas.UseVisualStyleBackColor = true;
            // 
            // lblRubrica
            // 
            this.lblRubrica.AutoSize = true;
            this.lblRubrica.Location = new System.Drawing.Point(8, 88);
            this.lblRubrica.Name = "lblRubrica";
            this.lblRubrica.Size = new System.Drawing.Size(44, 13);
            this.lblRubrica.TabIndex = 21;
            this.lblRubrica.Text = "Rúbrica";
            // 
            // comboRubricas
            // 
            this.comboRubricas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboRubricas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboRubricas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRubricas.FormattingEnabled = true;
            this.comboRubricas.Location = new System.Drawing.Point(80, 84);
            this.comboRubricas.Name = "comboRubricas";
            this.comboRubricas.Size = new System.Drawing.Size(344, 21);
            this.comboRubricas.TabIndex = 12;
            this.comboRubricas.SelectedIndexChanged += new System.EventHandler(this.comboRubricas_SelectedIndexChanged);
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(432, 88);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(55, 13);
            this.lblDescricao.TabIndex = 22;
            this.lblDescricao.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(504, 84);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(344, 20);
            this.txtDescricao.TabIndex = 13;
            // 
            // groupDocFornecedor
            // 
            this.groupDocFornecedor.Controls.Add(this.txtPaymentValue);
            this.groupDocFornecedor.Controls.Add(this.datePickerdueDate);
            this.groupDocFornecedor.Controls.Add(this.lblVencimento);
            this.groupDocFornecedor.Controls.Add(this.checkDueDate);
            this.groupDocFornecedor.Controls.Add(this.checkTemFatura);
            this.groupDocFornecedor.Controls.Add(this.lblValor);
            this.groupDocFornecedor.Controls.Add(this.datePickerExpenseDate);
            this.groupDocFornecedor.Controls.Add(this.lblDocData);
            this.groupDocFornecedor.Controls.Add(this.txtSupplierNdoc);
            this.groupDocFornecedor.Controls.Add(this.lblNumero);
            this.groupDocFornecedor.Enabled = false;
            this.groupDocFornecedor.Location = new System.Drawing.Point(8, 122);
            this.groupDocFornecedor.Name = "groupDocFornecedor";
            this.groupDocFornecedor.Size = new System.Drawing.Size(232, 202);
            this.groupDocFornecedor.TabIndex = 24;
            this.groupDocFornecedor.TabStop = false;
            this.groupDocFornecedor.Text = "Documento do fornecedor";
            // 
            // txtPaymentValue
            // 
            this.txtPaymentValue.Location = new System.Drawing.Point(80, 98);
            this.txtPaymentValue.Name = "txtPaymentValue";
            this.txtPaymentValue.Size = new System.Drawing.Size(120, 20);
            this.txtPaymentValue.TabIndex = 18;
            this.txtPaymentValue.TextChanged += new System.EventHandler(this.txtPaymentValue_TextChanged);
            // 
            // datePickerdueDate
            // 
            this.datePickerdueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerdueDate.Location = new System.Drawing.Point(80, 72);
            this.datePickerdueDate.Name = "datePickerdueDate";
            this.datePickerdueDate.Size = new System.Drawing.Size(120, 20);
            this.datePickerdueDate.TabIndex = 16;
            // 
            // lblVencimento
            // 
            this.lblVencimento.AutoSize = true;
            this.lblVencimento.Location = new System.Drawing.Point(16, 78);
            this.lblVencimento.Name = "lblVencimento";
            this.lblVencimento.Size = new System.Drawing.Size(63, 13);
            this.lblVencimento.TabIndex = 8;
            this.lblVencimento.Text = "Vencimento";
            // 
            // checkDueDate
            // 
            this.checkDueDate.AutoSize = true;
            this.checkDueDate.Location = new System.Drawing.Point(208, 76);
            this.checkDueDate.Name = "checkDueDate";
            this.checkDueDate.Size = new System.Drawing.Size(15, 14);
            this.checkDueDate.TabIndex = 17;
            this.checkDueDate.UseVisualStyleBackColor = true;
            this.checkDueDate.CheckedChanged += new System.EventHandler(this.checkDueDate_CheckedChanged);
            // 
            // checkTemFatura
            // 
            this.checkTemFatura.AutoSize = true;
            this.checkTemFatura.Checked = true;
            this.checkTemFatura.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTemFatura.Location = new System.Drawing.Point(16, 136);
            this.checkTemFatura.Name = "checkTemFatura";
            this.checkTemFatura.Size = new System.Drawing.Size(77, 17);
            this.checkTemFatura.TabIndex = 19;
            this.checkTemFatura.Text = "Tem fatura";
            this.checkTemFatura.UseVisualStyleBackColor = true;
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(16, 102);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(31, 13);
            this.lblValor.TabIndex = 4;
            this.lblValor.Text = "Valor";
            // 
            // datePickerExpenseDate
            // 
            this.datePickerExpenseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerExpenseDate.Location = new System.Drawing.Point(80, 46);
            this.datePickerExpenseDate.Name = "datePickerExpenseDate";
            this.datePickerExpenseDate.Size = new System.Drawing.Size(120, 20);
            this.datePickerExpenseDate.TabIndex = 15;
            // 
            // lblDocData
            // 
            this.lblDocData.AutoSize = true;
            this.lblDocData.Location = new System.Drawing.Point(16, 50);
            this.lblDocData.Name = "lblDocData";
            this.lblDocData.Size = new System.Drawing.Size(30, 13);
            this.lblDocData.TabIndex = 2;
            this.lblDocData.Text = "Data";
            // 
            // txtSupplierNdoc
            // 
            this.txtSupplierNdoc.Location = new System.Drawing.Point(80, 20);
            this.txtSupplierNdoc.Name = "txtSupplierNdoc";
            this.txtSupplierNdoc.Size = new System.Drawing.Size(120, 20);
            this.txtSupplierNdoc.TabIndex = 14;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Location = new System.Drawing.Point(16, 24);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(44, 13);
            this.lblNumero.TabIndex = 0;
            this.lblNumero.Text = "Número";
            // 
            // groupReparticaoZonas
            // 
            this.groupReparticaoZonas.Controls.Add(this.radioManual);
            this.groupReparticaoZonas.Controls.Add(this.radioProporOrcamento);
            this.groupReparticaoZonas.Controls.Add(this.radioProporcional);
            this.groupReparticaoZonas.Controls.Add(this.radioEquitativa);
            this.groupReparticaoZonas.Enabled = false;
            this.groupReparticaoZonas.Location = new System.Drawing.Point(240, 122);
            this.groupReparticaoZonas.Name = "groupReparticaoZonas";
            this.groupReparticaoZonas.Size = new System.Drawing.Size(176, 202);
            this.groupReparticaoZonas.TabIndex = 25;
            this.groupReparticaoZonas.TabStop = false;
            this.groupReparticaoZonas.Text = "Repartição entre as zonas";
            // 
            // radioManual
            // 
            this.radioManual.AutoSize = true;
            this.radioManual.Location = new System.Drawing.Point(16, 100);
            this.radioManual.Name = "radioManual";
            this.radioManual.Size = new System.Drawing.Size(60, 17);
            this.radioManual.TabIndex = 23;
            this.radioManual.TabStop = true;
            this.radioManual.Text = "Manual";
            this.radioManual.UseVisualStyleBackColor = true;
            // 
            // radioProporOrcamento
            // 
            this.radioProporOrcamento.AutoSize = true;
            this.radioProporOrcamento.Checked = true;
            this.radioProporOrcamento.Location = new System.Drawing.Point(16, 22);
            this.radioProporOrcamento.Name = "radioProporOrcamento";
            this.radioProporOrcamento.Size = new System.Drawing.Size(129, 17);
            this.radioProporOrcamento.TabIndex = 20;
            this.radioProporOrcamento.TabStop = true;
            this.radioProporOrcamento.Text = "Proporção Orçamento";
            this.radioProporOrcamento.UseVisualStyleBackColor = true;
            // 
            // radioProporcional
            // 
            this.radioProporcional.AutoSize = true;
            this.radioProporcional.Location = new System.Drawing.Point(16, 48);
            this.radioProporcional.Name = "radioProporcional";
            this.radioProporcional.Size = new System.Drawing.Size(84, 17);
            this.radioProporcional.TabIndex = 21;
            this.radioProporcional.TabStop = true;
            this.radioProporcional.Text = "Proporcional";
            this.radioProporcional.UseVisualStyleBackColor = true;
            // 
            // radioEquitativa
            // 
            this.radioEquitativa.AutoSize = true;
            this.radioEquitativa.Location = new System.Drawing.Point(16, 74);
            this.radioEquitativa.Name = "radioEquitativa";
            this.radioEquitativa.Size = new System.Drawing.Size(72, 17);
            this.radioEquitativa.TabIndex = 22;
            this.radioEquitativa.TabStop = true;
            this.radioEquitativa.Text = "Equitativa";
            this.radioEquitativa.UseVisualStyleBackColor = true;
            // 
            // btnInserirPagamento
            // 
            this.btnInserirPagamento.Enabled = false;
            this.btnInserirPagamento.Location = new System.Drawing.Point(280, 0);
            this.btnInserirPagamento.Name = "btnInserirPagamento";
            this.btnInserirPagamento.Size = new System.Drawing.Size(120, 23);
            this.btnInserirPagamento.TabIndex = 4;
            this.btnInserirPagamento.Text = "Inserir pagamento";
            this.btnInserirPagamento.UseVisualStyleBackColor = true;
            this.btnInserirPagamento.Click += new System.EventHandler(this.btnInserirPagamento_Click);
            // 
            // groupPagamentos
            // 
            this.groupPagamentos.Controls.Add(this.txtTotalInDue);
            this.groupPagamentos.Controls.Add(this.lblValorEmFalta);
            this.groupPagamentos.Controls.Add(this.txtTotalPaid);
            this.groupPagamentos.Controls.Add(this.lblTotalPaid);
            this.groupPagamentos.Controls.Add(this.dataGridPayments);
            this.groupPagamentos.Location = new System.Drawing.Point(416, 122);
            this.groupPagamentos.Name = "groupPagamentos";
            this.groupPagamentos.Size = new System.Drawing.Size(512, 202);
            this.groupPagamentos.TabIndex = 28;
            this.groupPagamentos.TabStop = false;
            this.groupPagamentos.Text = "Pagamentos";
            // 
            // txtTotalInDue
            // 
            this.txtTotalInDue.Location = new System.Drawing.Point(192, 178);
            this.txtTotalInDue.Name = "txtTotalInDue";
            this.txtTotalInDue.ReadOnly = true;
            this.txtTotalInDue.Size = new System.Drawing.Size(120, 20);
            this.txtTotalInDue.TabIndex = 25;
            // 
            // lblValorEmFalta
            // 
            this.lblValorEmFalta.AutoSize = true;
            this.lblValorEmFalta.Location = new System.Drawing.Point(116, 182);
            this.lblValorEmFalta.Name = "lblValorEmFalta";
            this.lblValorEmFalta.Size = new System.Drawing.Size(74, 13);
            this.lblValorEmFalta.TabIndex = 20;
            this.lblValorEmFalta.Text = "Valor em falta:";
            // 
            // txtTotalPaid
            // 
            this.txtTotalPaid.Location = new System.Drawing.Point(388, 176);
            this.txtTotalPaid.Name = "txtTotalPaid";
            this.txtTotalPaid.ReadOnly = true;
            this.txtTotalPaid.Size = new System.Drawing.Size(120, 20);
            this.txtTotalPaid.TabIndex = 26;
            // 
            // lblTotalPaid
            // 
            this.lblTotalPaid.AutoSize = true;
            this.lblTotalPaid.Location = new System.Drawing.Point(324, 180);
            this.lblTotalPaid.Name = "lblTotalPaid";
            this.lblTotalPaid.Size = new System.Drawing.Size(61, 13);
            this.lblTotalPaid.TabIndex = 18;
            this.lblTotalPaid.Text = "Total pago:";
            // 
            // dataGridPayments
            // 
            this.dataGridPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPayments.Location = new System.Drawing.Point(3, 16);
            this.dataGridPayments.Name = "dataGridPayments";
            this.dataGridPayments.Size = new System.Drawing.Size(506, 156);
            this.dataGridPayments.TabIndex = 24;
            this.dataGridPayments.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPayments_CellContentDoubleClick);
            this.dataGridPayments.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridPayments_RowsAdded);
            // 
            // btnEditarPagamento
            // 
            this.btnEditarPagamento.Enabled = false;
            this.btnEditarPagamento.Location = new System.Drawing.Point(408, 0);
            this.btnEditarPagamento.Name = "btnEditarPagamento";
            this.btnEditarPagamento.Size = new System.Drawing.Size(120, 23);
            this.btnEditarPagamento.TabIndex = 5;
            this.btnEditarPagamento.Text = "Editar pagamento";
            this.btnEditarPagamento.UseVisualStyleBackColor = true;
            this.btnEditarPagamento.Click += new System.EventHandler(this.btnEditarPagamento_Click);
            // 
            // btnEliminarPagamento
            // 
            this.btnEliminarPagamento.Location = new System.Drawing.Point(536, 0);
            this.btnEliminarPagamento.Name = "btnEliminarPagamento";
            this.btnEliminarPagamento.Size = new System.Drawing.Size(144, 23);
            this.btnEliminarPagamento.TabIndex = 6;
            this.btnEliminarPagamento.Text = "Eliminar pagemento";
            this.btnEliminarPagamento.UseVisualStyleBackColor = true;
            this.btnEliminarPagamento.Click += new System.EventHandler(this.btnEliminarPagamento_Click);
            // 
            // btnEliminarDespesa
            // 
            this.btnEliminarDespesa.Location = new System.Drawing.Point(80, 0);
            this.btnEliminarDespesa.Name = "btnEliminarDespesa";
            this.btnEliminarDespesa.Size = new System.Drawing.Size(112, 23);
            this.btnEliminarDespesa.TabIndex = 2;
            this.btnEliminarDespesa.Text = "Apagar despesa";
            this.btnEliminarDespesa.UseVisualStyleBackColor = true;
            this.btnEliminarDespesa.Click += new System.EventHandler(this.btnEliminarDespesa_Click);
            // 
            // ctlCommonholdAutoComplete
            // 
            this.ctlCommonholdAutoComplete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctlCommonholdAutoComplete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ctlCommonholdAutoComplete.Location = new System.Drawing.Point(80, 28);
            this.ctlCommonholdAutoComplete.MaximumSize = new System.Drawing.Size(687, 21);
            this.ctlCommonholdAutoComplete.MinimumSize = new System.Drawing.Size(87, 21);
            this.ctlCommonholdAutoComplete.Name = "ctlCommonholdAutoComplete";
            this.ctlCommonholdAutoComplete.SelectedItem = null;
            this.ctlCommonholdAutoComplete.Size = new System.Drawing.Size(344, 21);
            this.ctlCommonholdAutoComplete.TabIndex = 8;
            this.ctlCommonholdAutoComplete.Selected += new System.EventHandler<System.EventArgs>(this.ctlCommonholdAutoComplete_Selected);
            // 
            // frmExpenses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 668);
            this.Controls.Add(this.ctlCommonholdAutoComplete);
            this.Controls.Add(this.btnEliminarDespesa);
            this.Controls.Add(this.btnEliminarPagamento);
            this.Controls.Add(this.btnEditarPagamento);
            this.Controls.Add(this.groupPagamentos);
            this.Controls.Add(this.btnInserirPagamento);
            this.Controls.Add(this.groupReparticaoZonas);
            this.Controls.Add(this.groupDocFornecedor);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.lblRubrica);
            this.Controls.Add(this.comboRubricas);
            this.Controls.Add(this.checkRubricasOrcamentadas);
            this.Controls.Add(this.btnFornecedores);
            this.Controls.Add(this.groupZonas);
            this.Controls.Add(this.lblFornecedor);
            this.Controls.Add(this.comboFornecedores);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.btnGravarImprimir);
            this.Controls.Add(this.btnLimpar);
            this.Controls.Add(this.btnGravar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(951, 669);
            this.Name = "frmExpenses";
            this.Text = "Despesas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExpenses_FormClosing);
            this.groupZonas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupDocFornecedor.ResumeLayout(false);
            this.groupDocFornecedor.PerformLayout();
            this.groupReparticaoZonas.ResumeLayout(false);
            this.groupReparticaoZonas.PerformLayout();
            this.groupPagamentos.ResumeLayout(false);
            this.groupPagamentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPayments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.Button btnGravarImprimir;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.ComboBox comboFornecedores;
        private System.Windows.Forms.GroupBox groupZonas;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnFornecedores;
        private System.Windows.Forms.CheckBox checkRubricasOrcamentadas;
        private System.Windows.Forms.Label lblRubrica;
        private System.Windows.Forms.ComboBox comboRubricas;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.GroupBox groupDocFornecedor;
        private System.Windows.Forms.Label lblValor;
        private System.Windows.Forms.DateTimePicker datePickerExpenseDate;
        private System.Windows.Forms.Label lblDocData;
        private System.Windows.Forms.TextBox txtSupplierNdoc;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.GroupBox groupReparticaoZonas;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.RadioButton radioProporOrcamento;
        private System.Windows.Forms.RadioButton radioProporcional;
        private System.Windows.Forms.RadioButton radioEquitativa;
        private System.Windows.Forms.CheckBox checkTemFatura;
        private System.Windows.Forms.CheckBox checkDueDate;
        private System.Windows.Forms.DateTimePicker datePickerdueDate;
        private System.Windows.Forms.Label lblVencimento;
        private System.Windows.Forms.TextBox txtPaymentValue;
        private System.Windows.Forms.Button btnInserirPagamento;
        private System.Windows.Forms.GroupBox groupPagamentos;
        private System.Windows.Forms.DataGridView dataGridPayments;
        private System.Windows.Forms.Button btnEditarPagamento;
        private System.Windows.Forms.Button btnEliminarPagamento;
        private System.Windows.Forms.Button btnEliminarDespesa;
        private System.Windows.Forms.TextBox txtTotalInDue;
        private System.Windows.Forms.Label lblValorEmFalta;
        private System.Windows.Forms.TextBox txtTotalPaid;
        private System.Windows.Forms.Label lblTotalPaid;
        private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCommonholdAutoComplete;
    }
}

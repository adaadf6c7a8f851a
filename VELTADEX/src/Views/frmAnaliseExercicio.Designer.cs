namespace VELTADEX.Views
{
    partial class frmAnaliseExercicio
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaliseExercicio));
            this.grpPesquisa = new System.Windows.Forms.GroupBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.labelMax = new System.Windows.Forms.Label();
            this.dtMax = new System.Windows.Forms.DateTimePicker();
            this.btnGerar = new System.Windows.Forms.Button();
            this.labelMin = new System.Windows.Forms.Label();
            this.dtMin = new System.Windows.Forms.DateTimePicker();
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.labelCondominio = new System.Windows.Forms.Label();
            this.dgvDespesas = new System.Windows.Forms.DataGridView();
            this.nomeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.despesasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupDespesas = new System.Windows.Forms.GroupBox();
            this.labelTotalDespesasValor = new System.Windows.Forms.Label();
            this.labelTotalDespesas = new System.Windows.Forms.Label();
            this.groupReceitas = new System.Windows.Forms.GroupBox();
            this.labelExerciciosAnteriores = new System.Windows.Forms.Label();
            this.labelExercicioAtual = new System.Windows.Forms.Label();
            this.dgvReceitasAtuais = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receitasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelTotalReceitasValor = new System.Windows.Forms.Label();
            this.labelTotalReceitas = new System.Windows.Forms.Label();
            this.dgvReceitasAnteriores = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupSaldos = new System.Windows.Forms.GroupBox();
            this.labelTotalTotalInicial = new System.Windows.Forms.Label();
            this.labelTotalBancosInicial = new System.Windows.Forms.Label();
            this.labelTotalTotalFinal = new System.Windows.Forms.Label();
            this.labelTotalTotal = new System.Windows.Forms.Label();
            this.labelTotalBancosFinal = new System.Windows.Forms.Label();
            this.labelTotalBancos = new System.Windows.Forms.Label();
            this.dgvSaldos = new System.Windows.Forms.DataGridView();
            this.nomeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inicialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.finalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saldosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelSaldo = new System.Windows.Forms.Label();
            this.labelSaldoValor = new System.Windows.Forms.Label();
            this.grpPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDespesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.despesasBindingSource)).BeginInit();
            this.groupDespesas.SuspendLayout();
            this.groupReceitas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceitasAtuais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receitasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceitasAnteriores)).BeginInit();
            this.groupSaldos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saldosBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPesquisa
            // 
            this.grpPesquisa.Controls.Add(this.btnGravar);
            this.grpPesquisa.Controls.Add(this.labelMax);
            this.grpPesquisa.Controls.Add(this.dtMax);
            this.grpPesquisa.Controls.Add(this.btnGerar);
            this.grpPesquisa.Controls.Add(this.labelMin);
            this.grpPesquisa.Controls.Add(this.dtMin);
            this.grpPesquisa.Controls.Add(this.cbCondominio);
            this.grpPesquisa.Controls.Add(this.labelCondominio);
            this.grpPesquisa.Location = new System.Drawing.Point(12, 12);
            this.grpPesquisa.Name = "grpPesquisa";
            this.grpPesquisa.Size = new System.Drawing.Size(778, 83);
            this.grpPesquisa.TabIndex = 0;
            this.grpPesquisa.TabStop = false;
            this.grpPesquisa.Text = "Dados Principais";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(525, 51);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(87, 23);
            this.btnGravar.TabIndex = 7;
            this.btnGravar.Text = "Gravar PDF";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Visible = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(202, 51);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(26, 13);
            this.labelMax.TabIndex = 6;
            this.labelMax.Text = "Até:";
            // 
            // dtMax
            // 
            this.dtMax.CustomFormat = "";
            this.dtMax.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtMax.Location = new System.Drawing.Point(234, 48);
            this.dtMax.Name = "dtMax";
            this.dtMax.Size = new System.Drawing.Size(99, 20);
            this.dtMax.TabIndex = 5;
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(525, 20);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(87, 23);
            this.btnGerar.TabIndex = 4;
            this.btnGerar.Text = "Gerar Relatório";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Visible = false;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(35, 51);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(41, 13);
            this.labelMin.TabIndex = 1;
            this.labelMin.Text = "Desde:";
            // 
            // dtMin
            // 
            this.dtMin.CustomFormat = "";
            this.dtMin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtMin.Location = new System.Drawing.Point(82, 48);
            this.dtMin.Name = "dtMin";
            this.dtMin.Size = new System.Drawing.Size(99, 20);
            this.dtMin.TabIndex = 0;
            // 
            // cbCondominio
            // 
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.FormattingEnabled = true;
            this.cbCondominio.Location = new System.Drawing.Point(82, 22);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(437, 21);
            this.cbCondominio.TabIndex = 2;
            this.cbCondominio.SelectedIndexChanged += new System.EventHandler(this.cbCondominio_SelectedIndexChanged);
            // 
            // labelCondominio
            // 
            this.labelCondominio.AutoSize = true;
            this.labelCondominio.Location = new System.Drawing.Point(6, 25);
            this.labelCondominio.Name = "labelCondominio";
            this.labelCondominio.Size = new System.Drawing.Size(70, 13);
            this.labelCondominio.TabIndex = 0;
            this.labelCondominio.Text = "Condomínio: ";
            // 
            // dgvDespesas
            // 
            this.dgvDespesas.AllowUserToAddRows = false;
            this.dgvDespesas.AllowUserToDeleteRows = false;
            this.dgvDespesas.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvDespesas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDespesas.AutoGenerateColumns = false;
            this.dgvDespesas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDespesas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDespesas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nomeDataGridViewTextBoxColumn,
            this.totalDataGridViewTextBoxColumn});
            this.dgvDespesas.DataSource = this.despesasBindingSource;
            this.dgvDespesas.Location = new System.Drawing.Point(6, 35);
            this.dgvDespesas.Name = "dgvDespesas";
            this.dgvDespesas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDespesas.ShowCellErrors = false;
            this.dgvDespesas.ShowEditingIcon = false;
            this.dgvDespesas.ShowRowErrors = false;
            this.dgvDespesas.Size = new System.Drawing.Size(373, 309);
            this.dgvDespesas.TabIndex = 1;
            this.dgvDespesas.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDespesas_CellValueChanged);
            // 
            // nomeDataGridViewTextBoxColumn
            // 
            this.nomeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nomeDataGridViewTextBoxColumn.DataPropertyName = "Nome";
            this.nomeDataGridViewTextBoxColumn.HeaderText = "Rubricas";
            this.nomeDataGridViewTextBoxColumn.Name = "nomeDataGridViewTextBoxColumn";
            this.nomeDataGridViewTextBoxColumn.Width = 74;
            // 
            // totalDataGridViewTextBoxColumn
            // 
            this.totalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.totalDataGridViewTextBoxColumn.DataPropertyName = "Total";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.totalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.totalDataGridViewTextBoxColumn.HeaderText = "Despesas";
            this.totalDataGridViewTextBoxColumn.Name = "totalDataGridViewTextBoxColumn";
            this.totalDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // despesasBindingSource
            // 
            this.despesasBindingSource.DataSource = typeof(VELTADEX.DTO.DespesaView);
            // 
            // groupDespesas
            // 
            this.groupDespesas.Controls.Add(this.labelTotalDespesasValor);
            this.groupDespesas.Controls.Add(this.labelTotalDespesas);
            this.groupDespesas.Controls.Add(this.dgvDespesas);
            this.groupDespesas.Location = new System.Drawing.Point(12, 101);
            this.groupDespesas.Name = "groupDespesas";
            this.groupDespesas.Size = new System.Drawing.Size(386, 382);
            this.groupDespesas.TabIndex = 2;
            this.groupDespesas.TabStop = false;
            this.groupDespesas.Text = "Despesas Ordinárias";
            // 
            // labelTotalDespesasValor
            // 
            this.labelTotalDespesasValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalDespesasValor.Location = new System.Drawing.Point(234, 345);
            this.labelTotalDespesasValor.Name = "labelTotalDespesasValor";
            this.labelTotalDespesasValor.Size = new System.Drawing.Size(145, 13);
            this.labelTotalDespesasValor.TabIndex = 3;
            this.labelTotalDespesasValor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelTotalDespesasValor.TextChanged += new System.EventHandler(this.labelTotalDespesasValor_TextChanged);
            // 
            // labelTotalDespesas
            // 
            this.labelTotalDespesas.AutoSize = true;
            this.labelTotalDespesas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalDespesas.Location = new System.Drawing.Point(3, 347);
            this.labelTotalDespesas.Name = "labelTotalDespesas";
            this.labelTotalDespesas.Size = new System.Drawing.Size(170, 13);
            this.labelTotalDespesas.TabIndex = 2;
            this.labelTotalDespesas.Text = "Total de despesas ordinárias";
            // 
            // groupReceitas
            // 
            this.groupReceitas.Controls.Add(this.labelExerciciosAnteriores);
            this.groupReceitas.Controls.Add(this.labelExercicioAtual);
            this.groupReceitas.Controls.Add(this.dgvReceitasAtuais);
            this.groupReceitas.Controls.Add(this.labelTotalReceitasValor);
            this.groupReceitas.Controls.Add(this.labelTotalReceitas);
            this.groupReceitas.Controls.Add(this.dgvReceitasAnteriores);
            this.groupReceitas.Location = new System.Drawing.Point(404, 101);
            this.groupReceitas.Name = "groupReceitas";
            this.groupReceitas.Size = new System.Drawing.Size(386, 366);
            this.groupReceitas.TabIndex = 4;
            this.groupReceitas.TabStop = false;
            this.groupReceitas.Text = "Receitas";
            // 
            // labelExerciciosAnteriores
            // 
            this.labelExerciciosAnteriores.AutoSize = true;
            this.labelExerciciosAnteriores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExerciciosAnteriores.Location = new System.Drawing.Point(3, 19);
            this.labelExerciciosAnteriores.Name = "labelExerciciosAnteriores";
            this.labelExerciciosAnteriores.Size = new System.Drawing.Size(127, 13);
            this.labelExerciciosAnteriores.TabIndex = 6;
            this.labelExerciciosAnteriores.Text = "Exercícios anteriores";
            // 
            // labelExercicioAtual
            // 
            this.labelExercicioAtual.AutoSize = true;
            this.labelExercicioAtual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExercicioAtual.Location = new System.Drawing.Point(6, 183);
            this.labelExercicioAtual.Name = "labelExercicioAtual";
            this.labelExercicioAtual.Size = new System.Drawing.Size(93, 13);
            this.labelExercicioAtual.TabIndex = 5;
            this.labelExercicioAtual.Text = "Exercício atual";
            // 
            // dgvReceitasAtuais
            // 
            this.dgvReceitasAtuais.AllowUserToAddRows = false;
            this.dgvReceitasAtuais.AllowUserToDeleteRows = false;
            this.dgvReceitasAtuais.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dgvReceitasAtuais.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReceitasAtuais.AutoGenerateColumns = false;
            this.dgvReceitasAtuais.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReceitasAtuais.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReceitasAtuais.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvReceitasAtuais.DataSource = this.receitasBindingSource;
            this.dgvReceitasAtuais.Location = new System.Drawing.Point(6, 199);
            this.dgvReceitasAtuais.Name = "dgvReceitasAtuais";
            this.dgvReceitasAtuais.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvReceitasAtuais.ShowCellErrors = false;
            this.dgvReceitasAtuais.ShowEditingIcon = false;
            this.dgvReceitasAtuais.ShowRowErrors = false;
            this.dgvReceitasAtuais.Size = new System.Drawing.Size(373, 145);
            this.dgvReceitasAtuais.TabIndex = 4;
            this.dgvReceitasAtuais.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReceitasAtuais_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn3.HeaderText = "Processamentos";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 110;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Total";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "Receitas";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // receitasBindingSource
            // 
            this.receitasBindingSource.DataSource = typeof(VELTADEX.DTO.ReceitaView);
            // 
            // labelTotalReceitasValor
            // 
            this.labelTotalReceitasValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalReceitasValor.Location = new System.Drawing.Point(234, 345);
            this.labelTotalReceitasValor.Name = "labelTotalReceitasValor";
            this.labelTotalReceitasValor.Size = new System.Drawing.Size(145, 13);
            this.labelTotalReceitasValor.TabIndex = 3;
            this.labelTotalReceitasValor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelTotalReceitasValor.TextChanged += new System.EventHandler(this.labelTotalReceitasValor_TextChanged);
            // 
            // labelTotalReceitas
            // 
            this.labelTotalReceitas.AutoSize = true;
            this.labelTotalReceitas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalReceitas.Location = new System.Drawing.Point(3, 347);
            this.labelTotalReceitas.Name = "labelTotalReceitas";
            this.labelTotalReceitas.Size = new System.Drawing.Size(103, 13);
            this.labelTotalReceitas.TabIndex = 2;
            this.labelTotalReceitas.Text = "Total de receitas";
            // 
            // dgvReceitasAnteriores
            // 
            this.dgvReceitasAnteriores.AllowUserToAddRows = false;
            this.dgvReceitasAnteriores.AllowUserToDeleteRows = false;
            this.dgvReceitasAnteriores.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            this.dgvReceitasAnteriores.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvReceitasAnteriores.AutoGenerateColumns = false;
            this.dgvReceitasAnteriores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReceitasAnteriores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReceitasAnteriores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgvReceitasAnteriores.DataSource = this.receitasBindingSource;
            this.dgvReceitasAnteriores.Location = new System.Drawing.Point(6, 35);
            this.dgvReceitasAnteriores.Name = "dgvReceitasAnteriores";
            this.dgvReceitasAnteriores.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvReceitasAnteriores.ShowCellErrors = false;
            this.dgvReceitasAnteriores.ShowEditingIcon = false;
            this.dgvReceitasAnteriores.ShowRowErrors = false;
            this.dgvReceitasAnteriores.Size = new System.Drawing.Size(373, 145);
            this.dgvReceitasAnteriores.TabIndex = 1;
            this.dgvReceitasAnteriores.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReceitasAnteriores_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Nome";
            this.dataGridViewTextBoxColumn1.HeaderText = "Processamentos";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 110;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Total";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn2.HeaderText = "Receitas";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupSaldos
            // 
            this.groupSaldos.Controls.Add(this.labelTotalTotalInicial);
            this.groupSaldos.Controls.Add(this.labelTotalBancosInicial);
            this.groupSaldos.Controls.Add(this.labelTotalTotalFinal);
            this.groupSaldos.Controls.Add(this.labelTotalTotal);
            this.groupSaldos.Controls.Add(this.labelTotalBancosFinal);
            this.groupSaldos.Controls.Add(this.labelTotalBancos);
            this.groupSaldos.Controls.Add(this.dgvSaldos);
            this.groupSaldos.Location = new System.Drawing.Point(796, 101);
            this.groupSaldos.Name = "groupSaldos";
            this.groupSaldos.Size = new System.Drawing.Size(540, 382);
            this.groupSaldos.TabIndex = 5;
            this.groupSaldos.TabStop = false;
            this.groupSaldos.Text = "Saldos do exercício";
            // 
            // labelTotalTotalInicial
            // 
            this.labelTotalTotalInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalTotalInicial.Location = new System.Drawing.Point(213, 358);
            this.labelTotalTotalInicial.Name = "labelTotalTotalInicial";
            this.labelTotalTotalInicial.Size = new System.Drawing.Size(145, 13);
            this.labelTotalTotalInicial.TabIndex = 7;
            this.labelTotalTotalInicial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotalBancosInicial
            // 
            this.labelTotalBancosInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalBancosInicial.Location = new System.Drawing.Point(213, 345);
            this.labelTotalBancosInicial.Name = "labelTotalBancosInicial";
            this.labelTotalBancosInicial.Size = new System.Drawing.Size(145, 13);
            this.labelTotalBancosInicial.TabIndex = 6;
            this.labelTotalBancosInicial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotalTotalFinal
            // 
            this.labelTotalTotalFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalTotalFinal.Location = new System.Drawing.Point(389, 358);
            this.labelTotalTotalFinal.Name = "labelTotalTotalFinal";
            this.labelTotalTotalFinal.Size = new System.Drawing.Size(145, 13);
            this.labelTotalTotalFinal.TabIndex = 5;
            this.labelTotalTotalFinal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotalTotal
            // 
            this.labelTotalTotal.AutoSize = true;
            this.labelTotalTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalTotal.Location = new System.Drawing.Point(3, 360);
            this.labelTotalTotal.Name = "labelTotalTotal";
            this.labelTotalTotal.Size = new System.Drawing.Size(36, 13);
            this.labelTotalTotal.TabIndex = 4;
            this.labelTotalTotal.Text = "Total";
            // 
            // labelTotalBancosFinal
            // 
            this.labelTotalBancosFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalBancosFinal.Location = new System.Drawing.Point(389, 345);
            this.labelTotalBancosFinal.Name = "labelTotalBancosFinal";
            this.labelTotalBancosFinal.Size = new System.Drawing.Size(145, 13);
            this.labelTotalBancosFinal.TabIndex = 3;
            this.labelTotalBancosFinal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotalBancos
            // 
            this.labelTotalBancos.AutoSize = true;
            this.labelTotalBancos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalBancos.Location = new System.Drawing.Point(3, 347);
            this.labelTotalBancos.Name = "labelTotalBancos";
            this.labelTotalBancos.Size = new System.Drawing.Size(100, 13);
            this.labelTotalBancos.TabIndex = 2;
            this.labelTotalBancos.Text = "Total de Bancos";
            // 
            // dgvSaldos
            // 
            this.dgvSaldos.AllowUserToAddRows = false;
            this.dgvSaldos.AllowUserToDeleteRows = false;
            this.dgvSaldos.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSaldos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSaldos.AutoGenerateColumns = false;
            this.dgvSaldos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSaldos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSaldos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nomeDataGridViewTextBoxColumn1,
            this.inicialDataGridViewTextBoxColumn,
            this.finalDataGridViewTextBoxColumn});
            this.dgvSaldos.DataSource = this.saldosBindingSource;
            this.dgvSaldos.Location = new System.Drawing.Point(6, 35);
            this.dgvSaldos.Name = "dgvSaldos";
            this.dgvSaldos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSaldos.ShowCellErrors = false;
            this.dgvSaldos.ShowRowErrors = false;
            this.dgvSaldos.Size = new System.Drawing.Size(528, 309);
            this.dgvSaldos.TabIndex = 1;
            this.dgvSaldos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSaldos_CellValueChanged);
            // 
            // nomeDataGridViewTextBoxColumn1
            // 
            this.nomeDataGridViewTextBoxColumn1.DataPropertyName = "Nome";
            this.nomeDataGridViewTextBoxColumn1.HeaderText = "Nome";
            this.nomeDataGridViewTextBoxColumn1.Name = "nomeDataGridViewTextBoxColumn1";
            this.nomeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nomeDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.nomeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // inicialDataGridViewTextBoxColumn
            // 
            this.inicialDataGridViewTextBoxColumn.DataPropertyName = "Inicial";
            dataGridViewCellStyle8.Format = "C2";
            dataGridViewCellStyle8.NullValue = null;
            this.inicialDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.inicialDataGridViewTextBoxColumn.HeaderText = "Inicial";
            this.inicialDataGridViewTextBoxColumn.MaxInputLength = 11;
            this.inicialDataGridViewTextBoxColumn.Name = "inicialDataGridViewTextBoxColumn";
            this.inicialDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.inicialDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // finalDataGridViewTextBoxColumn
            // 
            this.finalDataGridViewTextBoxColumn.DataPropertyName = "Final";
            dataGridViewCellStyle9.Format = "C2";
            this.finalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.finalDataGridViewTextBoxColumn.HeaderText = "Final";
            this.finalDataGridViewTextBoxColumn.MaxInputLength = 11;
            this.finalDataGridViewTextBoxColumn.Name = "finalDataGridViewTextBoxColumn";
            this.finalDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.finalDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // saldosBindingSource
            // 
            this.saldosBindingSource.DataSource = typeof(VELTADEX.DTO.SaldoView);
            // 
            // labelSaldo
            // 
            this.labelSaldo.AutoSize = true;
            this.labelSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaldo.Location = new System.Drawing.Point(407, 470);
            this.labelSaldo.Name = "labelSaldo";
            this.labelSaldo.Size = new System.Drawing.Size(164, 13);
            this.labelSaldo.TabIndex = 8;
            this.labelSaldo.Text = "Saldo (Receitas-Despesas):";
            // 
            // labelSaldoValor
            // 
            this.labelSaldoValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSaldoValor.Location = new System.Drawing.Point(638, 470);
            this.labelSaldoValor.Name = "labelSaldoValor";
            this.labelSaldoValor.Size = new System.Drawing.Size(145, 13);
            this.labelSaldoValor.TabIndex = 8;
            this.labelSaldoValor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmAnaliseExercicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 488);
            this.Controls.Add(this.labelSaldoValor);
            this.Controls.Add(this.labelSaldo);
            this.Controls.Add(this.groupSaldos);
            this.Controls.Add(this.groupReceitas);
            this.Controls.Add(this.groupDespesas);
            this.Controls.Add(this.grpPesquisa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAnaliseExercicio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Análise do Exercício";
            this.Load += new System.EventHandler(this.frmAnaliseExercicio_Load);
            this.grpPesquisa.ResumeLayout(false);
            this.grpPesquisa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDespesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.despesasBindingSource)).EndInit();
            this.groupDespesas.ResumeLayout(false);
            this.groupDespesas.PerformLayout();
            this.groupReceitas.ResumeLayout(false);
            this.groupReceitas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceitasAtuais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receitasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceitasAnteriores)).EndInit();
            this.groupSaldos.ResumeLayout(false);
            this.groupSaldos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saldosBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpPesquisa;
        private System.Windows.Forms.Label labelCondominio;
        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.DateTimePicker dtMin;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.DateTimePicker dtMax;
        private System.Windows.Forms.DataGridView dgvDespesas;
        private System.Windows.Forms.BindingSource despesasBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox groupDespesas;
        private System.Windows.Forms.Label labelTotalDespesasValor;
        private System.Windows.Forms.Label labelTotalDespesas;
        private System.Windows.Forms.GroupBox groupReceitas;
        private System.Windows.Forms.Label labelTotalReceitasValor;
        private System.Windows.Forms.Label labelTotalReceitas;
        private System.Windows.Forms.DataGridView dgvReceitasAnteriores;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.BindingSource receitasBindingSource;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.DataGridView dgvReceitasAtuais;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Label labelExerciciosAnteriores;
        private System.Windows.Forms.Label labelExercicioAtual;
        private System.Windows.Forms.GroupBox groupSaldos;
        private System.Windows.Forms.Label labelTotalBancosFinal;
        private System.Windows.Forms.Label labelTotalBancos;
        private System.Windows.Forms.DataGridView dgvSaldos;
        private System.Windows.Forms.BindingSource saldosBindingSource;
        private System.Windows.Forms.Label labelTotalTotalFinal;
        private System.Windows.Forms.Label labelTotalTotal;
        private System.Windows.Forms.Label labelTotalTotalInicial;
        private System.Windows.Forms.Label labelTotalBancosInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn inicialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn finalDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label labelSaldo;
        private System.Windows.Forms.Label labelSaldoValor;
    }
}

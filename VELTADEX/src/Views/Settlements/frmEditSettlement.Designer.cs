namespace VELTADEX.Views.Settlements
{
    partial class frmEditSettlement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The instalments stay tracked by the services' context; Mono's disposed grid would still follow them.
                // The grid lets go of them (emptying the binding source under it fails in Mono's currency manager).
                dgvDetalhes.DataSource = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSettlement));
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTotalCalculado = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDocument = new System.Windows.Forms.Button();
            this.lblEstados = new System.Windows.Forms.Label();
            this.cbEstados = new System.Windows.Forms.ComboBox();
            this.txtPrestacoes = new System.Windows.Forms.NumericUpDown();
            this.txtValorMensal = new System.Windows.Forms.NumericUpDown();
            this.txtValorTotal = new System.Windows.Forms.NumericUpDown();
            this.btnDetalhes = new System.Windows.Forms.Button();
            this.txtNotas = new System.Windows.Forms.TextBox();
            this.lblNotas = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAcordos = new System.Windows.Forms.ComboBox();
            this.lblPrestacoes = new System.Windows.Forms.Label();
            this.lblPagador = new System.Windows.Forms.Label();
            this.cbPagadores = new System.Windows.Forms.ComboBox();
            this.lblDataInicio = new System.Windows.Forms.Label();
            this.dtInicio = new System.Windows.Forms.DateTimePicker();
            this.lblValorTotal = new System.Windows.Forms.Label();
            this.dgvDetalhes = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ammountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.settlementDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.contextDgv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.apagarPrestaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.chkIncludeFutures = new System.Windows.Forms.CheckBox();
            this.tlpBase.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrestacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorMensal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.contextDgv.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(302, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 11;
            this.btOK.Text = "Gravar";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(383, 3);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 24);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Cancelar";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBase.Controls.Add(this.panel2, 0, 2);
            this.tlpBase.Controls.Add(this.panel1, 0, 0);
            this.tlpBase.Controls.Add(this.dgvDetalhes, 0, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 3;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Size = new System.Drawing.Size(473, 519);
            this.tlpBase.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btCancel);
            this.panel2.Controls.Add(this.btOK);
            this.panel2.Controls.Add(this.lblTotalCalculado);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 490);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(467, 26);
            this.panel2.TabIndex = 34;
            // 
            // lblTotalCalculado
            // 
            this.lblTotalCalculado.Location = new System.Drawing.Point(0, 3);
            this.lblTotalCalculado.Name = "lblTotalCalculado";
            this.lblTotalCalculado.Size = new System.Drawing.Size(109, 23);
            this.lblTotalCalculado.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkIncludeFutures);
            this.panel1.Controls.Add(this.btnDocument);
            this.panel1.Controls.Add(this.lblEstados);
            this.panel1.Controls.Add(this.cbEstados);
            this.panel1.Controls.Add(this.txtPrestacoes);
            this.panel1.Controls.Add(this.txtValorMensal);
            this.panel1.Controls.Add(this.txtValorTotal);
            this.panel1.Controls.Add(this.btnDetalhes);
            this.panel1.Controls.Add(this.txtNotas);
            this.panel1.Controls.Add(this.lblNotas);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbAcordos);
            this.panel1.Controls.Add(this.lblPrestacoes);
            this.panel1.Controls.Add(this.lblPagador);
            this.panel1.Controls.Add(this.cbPagadores);
            this.panel1.Controls.Add(this.lblDataInicio);
            this.panel1.Controls.Add(this.dtInicio);
            this.panel1.Controls.Add(this.lblValorTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(467, 224);
            this.panel1.TabIndex = 0;
            // 
            // btnDocument
            // 
            this.btnDocument.Location = new System.Drawing.Point(9, 169);
            this.btnDocument.Name = "btnDocument";
            this.btnDocument.Size = new System.Drawing.Size(132, 23);
            this.btnDocument.TabIndex = 52;
            this.btnDocument.Text = "Associar Documento";
            this.btnDocument.UseVisualStyleBackColor = true;
            this.btnDocument.Click += new System.EventHandler(this.btnDocument_Click);
            // 
            // lblEstados
            // 
            this.lblEstados.Location = new System.Drawing.Point(271, 110);
            this.lblEstados.Name = "lblEstados";
            this.lblEstados.Size = new System.Drawing.Size(75, 20);
            this.lblEstados.TabIndex = 51;
            this.lblEstados.Text = "Estado:";
            this.lblEstados.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEstados
            // 
            this.cbEstados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEstados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEstados.FormattingEnabled = true;
            this.cbEstados.Location = new System.Drawing.Point(352, 111);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.Size = new System.Drawing.Size(106, 21);
            this.cbEstados.TabIndex = 50;
            // 
            // txtPrestacoes
            // 
            this.txtPrestacoes.Location = new System.Drawing.Point(147, 85);
            this.txtPrestacoes.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtPrestacoes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPrestacoes.Name = "txtPrestacoes";
            this.txtPrestacoes.Size = new System.Drawing.Size(106, 20);
            this.txtPrestacoes.TabIndex = 49;
            this.txtPrestacoes.ThousandsSeparator = true;
            this.txtPrestacoes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtValorMensal
            // 
            this.txtValorMensal.DecimalPlaces = 2;
            this.txtValorMensal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtValorMensal.Location = new System.Drawing.Point(352, 57);
            this.txtValorMensal.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtValorMensal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtValorMensal.Name = "txtValorMensal";
            this.txtValorMensal.Size = new System.Drawing.Size(106, 20);
            this.txtValorMensal.TabIndex = 48;
            this.txtValorMensal.ThousandsSeparator = true;
            this.txtValorMensal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtValorTotal
            // 
            this.txtValorTotal.DecimalPlaces = 2;
            this.txtValorTotal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtValorTotal.Location = new System.Drawing.Point(147, 57);
            this.txtValorTotal.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtValorTotal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtValorTotal.Name = "txtValorTotal";
            this.txtValorTotal.Size = new System.Drawing.Size(106, 20);
            this.txtValorTotal.TabIndex = 47;
            this.txtValorTotal.ThousandsSeparator = true;
            this.txtValorTotal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnDetalhes
            // 
            this.btnDetalhes.Location = new System.Drawing.Point(9, 198);
            this.btnDetalhes.Name = "btnDetalhes";
            this.btnDetalhes.Size = new System.Drawing.Size(132, 23);
            this.btnDetalhes.TabIndex = 12;
            this.btnDetalhes.Text = "Atualizar Detalhes";
            this.btnDetalhes.UseVisualStyleBackColor = true;
            this.btnDetalhes.Click += new System.EventHandler(this.btnDetalhes_Click);
            // 
            // txtNotas
            // 
            this.txtNotas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotas.Location = new System.Drawing.Point(147, 136);
            this.txtNotas.MaxLength = 5000;
            this.txtNotas.Multiline = true;
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.Size = new System.Drawing.Size(313, 85);
            this.txtNotas.TabIndex = 46;
            // 
            // lblNotas
            // 
            this.lblNotas.Location = new System.Drawing.Point(22, 136);
            this.lblNotas.Name = "lblNotas";
            this.lblNotas.Size = new System.Drawing.Size(119, 20);
            this.lblNotas.TabIndex = 45;
            this.lblNotas.Text = "Notas:";
            this.lblNotas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(271, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 43;
            this.label2.Text = "Valor Mensal:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 21);
            this.label1.TabIndex = 42;
            this.label1.Text = "Tipo de acordo:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAcordos
            // 
            this.cbAcordos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAcordos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAcordos.FormattingEnabled = true;
            this.cbAcordos.Location = new System.Drawing.Point(147, 30);
            this.cbAcordos.Name = "cbAcordos";
            this.cbAcordos.Size = new System.Drawing.Size(313, 21);
            this.cbAcordos.TabIndex = 41;
            // 
            // lblPrestacoes
            // 
            this.lblPrestacoes.Location = new System.Drawing.Point(22, 83);
            this.lblPrestacoes.Name = "lblPrestacoes";
            this.lblPrestacoes.Size = new System.Drawing.Size(119, 20);
            this.lblPrestacoes.TabIndex = 39;
            this.lblPrestacoes.Text = "Prestações:";
            this.lblPrestacoes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPagador
            // 
            this.lblPagador.Location = new System.Drawing.Point(22, 3);
            this.lblPagador.Name = "lblPagador";
            this.lblPagador.Size = new System.Drawing.Size(119, 21);
            this.lblPagador.TabIndex = 38;
            this.lblPagador.Text = "Pagador:";
            this.lblPagador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPagadores
            // 
            this.cbPagadores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPagadores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPagadores.FormattingEnabled = true;
            this.cbPagadores.Location = new System.Drawing.Point(147, 3);
            this.cbPagadores.Name = "cbPagadores";
            this.cbPagadores.Size = new System.Drawing.Size(313, 21);
            this.cbPagadores.TabIndex = 37;
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.Location = new System.Drawing.Point(22, 110);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(119, 20);
            this.lblDataInicio.TabIndex = 36;
            this.lblDataInicio.Text = "Inicio Acordo:";
            this.lblDataInicio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtInicio
            // 
            this.dtInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicio.Location = new System.Drawing.Point(147, 110);
            this.dtInicio.Name = "dtInicio";
            this.dtInicio.Size = new System.Drawing.Size(106, 20);
            this.dtInicio.TabIndex = 35;
            // 
            // lblValorTotal
            // 
            this.lblValorTotal.Location = new System.Drawing.Point(22, 57);
            this.lblValorTotal.Name = "lblValorTotal";
            this.lblValorTotal.Size = new System.Drawing.Size(119, 20);
            this.lblValorTotal.TabIndex = 33;
            this.lblValorTotal.Text = "Valor Total:";
            this.lblValorTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvDetalhes
            // 
            this.dgvDetalhes.AllowUserToResizeRows = false;
            this.dgvDetalhes.AutoGenerateColumns = false;
            this.dgvDetalhes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalhes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.Order,
            this.paymentDateDataGridViewTextBoxColumn,
            this.ammountDataGridViewTextBoxColumn});
            this.dgvDetalhes.DataSource = this.settlementDetailBindingSource;
            this.dgvDetalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetalhes.Location = new System.Drawing.Point(3, 233);
            this.dgvDetalhes.MultiSelect = false;
            this.dgvDetalhes.Name = "dgvDetalhes";
            this.dgvDetalhes.Size = new System.Drawing.Size(467, 251);
            this.dgvDetalhes.TabIndex = 35;
            this.dgvDetalhes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetalhes_CellEndEdit);
            this.dgvDetalhes.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dgvDetalhes_RowContextMenuStripNeeded);
            this.dgvDetalhes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDetalhes_RowsAdded);
            this.dgvDetalhes.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvDetalhes_UserDeletedRow);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // Order
            // 
            this.Order.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Order.DataPropertyName = "Order";
            this.Order.HeaderText = "Prestação";
            this.Order.MaxInputLength = 3;
            this.Order.Name = "Order";
            this.Order.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Order.Width = 80;
            // 
            // paymentDateDataGridViewTextBoxColumn
            // 
            this.paymentDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.paymentDateDataGridViewTextBoxColumn.DataPropertyName = "PaymentDate";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.paymentDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.paymentDateDataGridViewTextBoxColumn.HeaderText = "Data Pagamento";
            this.paymentDateDataGridViewTextBoxColumn.Name = "paymentDateDataGridViewTextBoxColumn";
            // 
            // ammountDataGridViewTextBoxColumn
            // 
            this.ammountDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ammountDataGridViewTextBoxColumn.DataPropertyName = "Ammount";
            dataGridViewCellStyle2.Format = "C2";
            this.ammountDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.ammountDataGridViewTextBoxColumn.HeaderText = "Valor";
            this.ammountDataGridViewTextBoxColumn.MaxInputLength = 9;
            this.ammountDataGridViewTextBoxColumn.Name = "ammountDataGridViewTextBoxColumn";
            // 
            // settlementDetailBindingSource
            // 
            this.settlementDetailBindingSource.DataSource = typeof(VELTADEX.Entities.Settlements.SettlementDetail);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // contextDgv
            // 
            this.contextDgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apagarPrestaçãoToolStripMenuItem});
            this.contextDgv.Name = "contextDgv";
            this.contextDgv.Size = new System.Drawing.Size(167, 26);
            // 
            // apagarPrestaçãoToolStripMenuItem
            // 
            this.apagarPrestaçãoToolStripMenuItem.Name = "apagarPrestaçãoToolStripMenuItem";
            this.apagarPrestaçãoToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.apagarPrestaçãoToolStripMenuItem.Text = "Apagar Prestação";
            this.apagarPrestaçãoToolStripMenuItem.Click += new System.EventHandler(this.tsApagarPrestacao);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Associar acordo";
            // 
            // chkIncludeFutures
            // 
            this.chkIncludeFutures.AutoSize = true;
            this.chkIncludeFutures.Location = new System.Drawing.Point(352, 88);
            this.chkIncludeFutures.Name = "chkIncludeFutures";
            this.chkIncludeFutures.Size = new System.Drawing.Size(107, 17);
            this.chkIncludeFutures.TabIndex = 53;
            this.chkIncludeFutures.Text = "Incluir Vincendas";
            this.chkIncludeFutures.UseVisualStyleBackColor = true;
            // 
            // frmEditSettlement
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(473, 519);
            this.Controls.Add(this.tlpBase);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEditSettlement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acordos";
            this.Load += new System.EventHandler(this.frmEditSettlement_Load);
            this.tlpBase.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrestacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorMensal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.contextDgv.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtNotas;
        private System.Windows.Forms.Label lblNotas;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAcordos;
        private System.Windows.Forms.Label lblPrestacoes;
        private System.Windows.Forms.Label lblPagador;
        private System.Windows.Forms.ComboBox cbPagadores;
        private System.Windows.Forms.Label lblDataInicio;
        private System.Windows.Forms.DateTimePicker dtInicio;
        private System.Windows.Forms.Label lblValorTotal;
        private System.Windows.Forms.DataGridView dgvDetalhes;
        private System.Windows.Forms.Button btnDetalhes;
        private System.Windows.Forms.BindingSource settlementDetailBindingSource;
        private System.Windows.Forms.Label lblTotalCalculado;
        private System.Windows.Forms.NumericUpDown txtPrestacoes;
        private System.Windows.Forms.NumericUpDown txtValorMensal;
        private System.Windows.Forms.NumericUpDown txtValorTotal;
        private System.Windows.Forms.ContextMenuStrip contextDgv;
        private System.Windows.Forms.ToolStripMenuItem apagarPrestaçãoToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ammountDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label lblEstados;
        private System.Windows.Forms.ComboBox cbEstados;
        private System.Windows.Forms.Button btnDocument;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox chkIncludeFutures;
    }
}

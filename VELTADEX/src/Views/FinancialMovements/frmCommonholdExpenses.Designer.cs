namespace VELTADEX.Views.FinancialMovements
{
	partial class frmCommonholdExpenses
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
			this.btnInserir = new System.Windows.Forms.Button();
			this.btnAlterar = new System.Windows.Forms.Button();
			this.btnEliminar = new System.Windows.Forms.Button();
			this.btnImprimir = new System.Windows.Forms.Button();
			this.groupExpenses = new System.Windows.Forms.GroupBox();
			this.comboPageSize = new System.Windows.Forms.ComboBox();
			this.lblPaginator = new System.Windows.Forms.Label();
			this.btnProxima = new System.Windows.Forms.Button();
			this.btnAnterior = new System.Windows.Forms.Button();
			this.txtDisplayTotal = new System.Windows.Forms.TextBox();
			this.lblTotal = new System.Windows.Forms.Label();
			this.dataGridExpenses = new System.Windows.Forms.DataGridView();
			this.lblFornecedor = new System.Windows.Forms.Label();
			this.comboSuppliers = new System.Windows.Forms.ComboBox();
			this.lblCondominio = new System.Windows.Forms.Label();
			this.lblSelection = new System.Windows.Forms.Label();
			this.comboLiquidationState = new System.Windows.Forms.ComboBox();
			this.btnShowExpenses = new System.Windows.Forms.Button();
			this.checkUseDates = new System.Windows.Forms.CheckBox();
			this.datePickerUntil = new System.Windows.Forms.DateTimePicker();
			this.datePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.lblAte = new System.Windows.Forms.Label();
			this.lblDe = new System.Windows.Forms.Label();
			this.btnLimpar = new System.Windows.Forms.Button();
			this.ctlCommonholdAutoComplete = new VELTADEX.Controls.ctlCommonholdAutoComplete();
			this.groupExpenses.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).BeginInit();
			this.SuspendLayout();
			// 
			// btnInserir
			// 
			this.btnInserir.Location = new System.Drawing.Point(0, 0);
			this.btnInserir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnInserir.Name = "btnInserir";
			this.btnInserir.Size = new System.Drawing.Size(100, 28);
			this.btnInserir.TabIndex = 0;
			this.btnInserir.Text = "Inserir";
			this.btnInserir.UseVisualStyleBackColor = true;
			this.btnInserir.Click += new System.EventHandler(this.btnInserir_Click);
			// 
			// btnAlterar
			// 
			this.btnAlterar.Location = new System.Drawing.Point(107, 0);
			this.btnAlterar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnAlterar.Name = "btnAlterar";
			this.btnAlterar.Size = new System.Drawing.Size(100, 28);
			this.btnAlterar.TabIndex = 1;
			this.btnAlterar.Text = "Alterar";
			this.btnAlterar.UseVisualStyleBackColor = true;
			this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
			// 
			// btnEliminar
			// 
			this.btnEliminar.Location = new System.Drawing.Point(213, 0);
			this.btnEliminar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnEliminar.Name = "btnEliminar";
			this.btnEliminar.Size = new System.Drawing.Size(100, 28);
			this.btnEliminar.TabIndex = 2;
			this.btnEliminar.Text = "Eliminar";
			this.btnEliminar.UseVisualStyleBackColor = true;
			this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
			// 
			// btnImprimir
			// 
			this.btnImprimir.Location = new System.Drawing.Point(320, 0);
			this.btnImprimir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnImprimir.Name = "btnImprimir";
			this.btnImprimir.Size = new System.Drawing.Size(100, 28);
			this.btnImprimir.TabIndex = 4;
			this.btnImprimir.Text = "Imprimir";
			this.btnImprimir.UseVisualStyleBackColor = true;
			this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
			// 
			// groupExpenses
			// 
			this.groupExpenses.Controls.Add(this.comboPageSize);
			this.groupExpenses.Controls.Add(this.lblPaginator);
			this.groupExpenses.Controls.Add(this.btnProxima);
			this.groupExpenses.Controls.Add(this.btnAnterior);
			this.groupExpenses.Controls.Add(this.txtDisplayTotal);
			this.groupExpenses.Controls.Add(this.lblTotal);
			this.groupExpenses.Controls.Add(this.dataGridExpenses);
			this.groupExpenses.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupExpenses.Location = new System.Drawing.Point(0, 99);
			this.groupExpenses.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupExpenses.Name = "groupExpenses";
			this.groupExpenses.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupExpenses.Size = new System.Drawing.Size(1629, 625);
			this.groupExpenses.TabIndex = 14;
			this.groupExpenses.TabStop = false;
			// 
			// comboPageSize
			// 
			this.comboPageSize.FormattingEnabled = true;
			this.comboPageSize.Location = new System.Drawing.Point(5, 591);
			this.comboPageSize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboPageSize.Name = "comboPageSize";
			this.comboPageSize.Size = new System.Drawing.Size(160, 24);
			this.comboPageSize.TabIndex = 12;
			this.comboPageSize.SelectedIndexChanged += new System.EventHandler(this.comboPageSize_SelectedIndexChanged);
			// 
			// lblPaginator
			// 
			this.lblPaginator.AutoSize = true;
			this.lblPaginator.Location = new System.Drawing.Point(773, 598);
			this.lblPaginator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPaginator.Name = "lblPaginator";
			this.lblPaginator.Size = new System.Drawing.Size(89, 16);
			this.lblPaginator.TabIndex = 19;
			this.lblPaginator.Text = "Página 0 de 0";
			// 
			// btnProxima
			// 
			this.btnProxima.Location = new System.Drawing.Point(971, 591);
			this.btnProxima.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnProxima.Name = "btnProxima";
			this.btnProxima.Size = new System.Drawing.Size(100, 28);
			this.btnProxima.TabIndex = 15;
			this.btnProxima.Text = "Próxima";
			this.btnProxima.UseVisualStyleBackColor = true;
			this.btnProxima.Click += new System.EventHandler(this.btnProxima_Click);
			// 
			// btnAnterior
			// 
			this.btnAnterior.Location = new System.Drawing.Point(597, 591);
			this.btnAnterior.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnAnterior.Name = "btnAnterior";
			this.btnAnterior.Size = new System.Drawing.Size(100, 28);
			this.btnAnterior.TabIndex = 13;
			this.btnAnterior.Text = "Anterior";
			this.btnAnterior.UseVisualStyleBackColor = true;
			this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
			// 
			// txtDisplayTotal
			// 
			this.txtDisplayTotal.Location = new System.Drawing.Point(1493, 593);
			this.txtDisplayTotal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtDisplayTotal.Name = "txtDisplayTotal";
			this.txtDisplayTotal.ReadOnly = true;
			this.txtDisplayTotal.Size = new System.Drawing.Size(132, 22);
			this.txtDisplayTotal.TabIndex = 16;
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(1440, 598);
			this.lblTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(44, 16);
			this.lblTotal.TabIndex = 21;
			this.lblTotal.Text = "Total: ";
			// 
			// dataGridExpenses
			// 
			this.dataGridExpenses.AllowUserToAddRows = false;
			this.dataGridExpenses.AllowUserToDeleteRows = false;
			this.dataGridExpenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridExpenses.Location = new System.Drawing.Point(4, 20);
			this.dataGridExpenses.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.dataGridExpenses.Name = "dataGridExpenses";
			this.dataGridExpenses.ReadOnly = true;
			this.dataGridExpenses.RowHeadersWidth = 51;
			this.dataGridExpenses.Size = new System.Drawing.Size(1624, 566);
			this.dataGridExpenses.TabIndex = 17;
			this.dataGridExpenses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridExpenses_CellContentClick);
			this.dataGridExpenses.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridExpenses_CellDoubleClick);
			this.dataGridExpenses.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridExpenses_RowsAdded);
			// 
			// lblFornecedor
			// 
			this.lblFornecedor.AutoSize = true;
			this.lblFornecedor.Location = new System.Drawing.Point(5, 79);
			this.lblFornecedor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFornecedor.Name = "lblFornecedor";
			this.lblFornecedor.Size = new System.Drawing.Size(77, 16);
			this.lblFornecedor.TabIndex = 23;
			this.lblFornecedor.Text = "Fornecedor";
			// 
			// comboSuppliers
			// 
			this.comboSuppliers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboSuppliers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboSuppliers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSuppliers.FormattingEnabled = true;
			this.comboSuppliers.Location = new System.Drawing.Point(101, 74);
			this.comboSuppliers.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboSuppliers.MaxDropDownItems = 6;
			this.comboSuppliers.Name = "comboSuppliers";
			this.comboSuppliers.Size = new System.Drawing.Size(457, 24);
			this.comboSuppliers.TabIndex = 5;
			// 
			// lblCondominio
			// 
			this.lblCondominio.AutoSize = true;
			this.lblCondominio.Location = new System.Drawing.Point(5, 44);
			this.lblCondominio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCondominio.Name = "lblCondominio";
			this.lblCondominio.Size = new System.Drawing.Size(79, 16);
			this.lblCondominio.TabIndex = 22;
			this.lblCondominio.Text = "Condomínio";
			// 
			// lblSelection
			// 
			this.lblSelection.AutoSize = true;
			this.lblSelection.Location = new System.Drawing.Point(1397, 20);
			this.lblSelection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSelection.Name = "lblSelection";
			this.lblSelection.Size = new System.Drawing.Size(58, 16);
			this.lblSelection.TabIndex = 20;
			this.lblSelection.Text = "Seleção";
			// 
			// comboLiquidationState
			// 
			this.comboLiquidationState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLiquidationState.FormattingEnabled = true;
			this.comboLiquidationState.Location = new System.Drawing.Point(1461, 15);
			this.comboLiquidationState.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboLiquidationState.Name = "comboLiquidationState";
			this.comboLiquidationState.Size = new System.Drawing.Size(160, 24);
			this.comboLiquidationState.TabIndex = 9;
			// 
			// btnShowExpenses
			// 
			this.btnShowExpenses.Location = new System.Drawing.Point(1397, 74);
			this.btnShowExpenses.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnShowExpenses.Name = "btnShowExpenses";
			this.btnShowExpenses.Size = new System.Drawing.Size(228, 28);
			this.btnShowExpenses.TabIndex = 11;
			this.btnShowExpenses.Text = "Pesquisar";
			this.btnShowExpenses.UseVisualStyleBackColor = true;
			this.btnShowExpenses.Click += new System.EventHandler(this.btnShowExpenses_Click);
			// 
			// checkUseDates
			// 
			this.checkUseDates.AutoSize = true;
			this.checkUseDates.Location = new System.Drawing.Point(811, 10);
			this.checkUseDates.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.checkUseDates.Name = "checkUseDates";
			this.checkUseDates.Size = new System.Drawing.Size(150, 20);
			this.checkUseDates.TabIndex = 6;
			this.checkUseDates.Text = "Pesquisar por datas";
			this.checkUseDates.UseVisualStyleBackColor = true;
			this.checkUseDates.CheckedChanged += new System.EventHandler(this.checkUseDates_CheckedChanged);
			// 
			// datePickerUntil
			// 
			this.datePickerUntil.Enabled = false;
			this.datePickerUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerUntil.Location = new System.Drawing.Point(843, 74);
			this.datePickerUntil.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.datePickerUntil.Name = "datePickerUntil";
			this.datePickerUntil.Size = new System.Drawing.Size(137, 22);
			this.datePickerUntil.TabIndex = 8;
			// 
			// datePickerFrom
			// 
			this.datePickerFrom.Enabled = false;
			this.datePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePickerFrom.Location = new System.Drawing.Point(843, 39);
			this.datePickerFrom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.datePickerFrom.Name = "datePickerFrom";
			this.datePickerFrom.Size = new System.Drawing.Size(137, 22);
			this.datePickerFrom.TabIndex = 7;
			// 
			// lblAte
			// 
			this.lblAte.AutoSize = true;
			this.lblAte.Location = new System.Drawing.Point(811, 79);
			this.lblAte.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblAte.Name = "lblAte";
			this.lblAte.Size = new System.Drawing.Size(27, 16);
			this.lblAte.TabIndex = 27;
			this.lblAte.Text = "Ate";
			// 
			// lblDe
			// 
			this.lblDe.AutoSize = true;
			this.lblDe.Location = new System.Drawing.Point(811, 44);
			this.lblDe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblDe.Name = "lblDe";
			this.lblDe.Size = new System.Drawing.Size(25, 16);
			this.lblDe.TabIndex = 26;
			this.lblDe.Text = "De";
			// 
			// btnLimpar
			// 
			this.btnLimpar.Location = new System.Drawing.Point(1397, 44);
			this.btnLimpar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnLimpar.Name = "btnLimpar";
			this.btnLimpar.Size = new System.Drawing.Size(228, 28);
			this.btnLimpar.TabIndex = 10;
			this.btnLimpar.Text = "Limpar";
			this.btnLimpar.UseVisualStyleBackColor = true;
			this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
			// 
			// ctlCommonholdAutoComplete
			// 
			this.ctlCommonholdAutoComplete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctlCommonholdAutoComplete.BackColor = System.Drawing.SystemColors.Control;
			this.ctlCommonholdAutoComplete.Location = new System.Drawing.Point(101, 39);
			this.ctlCommonholdAutoComplete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ctlCommonholdAutoComplete.MaximumSize = new System.Drawing.Size(916, 26);
			this.ctlCommonholdAutoComplete.MinimumSize = new System.Drawing.Size(116, 26);
			this.ctlCommonholdAutoComplete.Name = "ctlCommonholdAutoComplete";
			this.ctlCommonholdAutoComplete.SelectedItem = null;
			this.ctlCommonholdAutoComplete.Size = new System.Drawing.Size(459, 26);
			this.ctlCommonholdAutoComplete.TabIndex = 4;
			// 
			// frmCommonholdExpenses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1629, 724);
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
			this.Controls.Add(this.groupExpenses);
			this.Controls.Add(this.btnImprimir);
			this.Controls.Add(this.btnEliminar);
			this.Controls.Add(this.btnAlterar);
			this.Controls.Add(this.btnInserir);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximumSize = new System.Drawing.Size(1647, 771);
			this.MinimumSize = new System.Drawing.Size(1647, 771);
			this.Name = "frmCommonholdExpenses";
			this.Text = "Despesas";
			this.groupExpenses.ResumeLayout(false);
			this.groupExpenses.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnInserir;
		private System.Windows.Forms.Button btnAlterar;
		private System.Windows.Forms.Button btnEliminar;
		private System.Windows.Forms.Button btnImprimir;
		private System.Windows.Forms.GroupBox groupExpenses;
		private System.Windows.Forms.DataGridView dataGridExpenses;
		private System.Windows.Forms.Label lblFornecedor;
		private System.Windows.Forms.ComboBox comboSuppliers;
		private System.Windows.Forms.Label lblCondominio;
		private System.Windows.Forms.Label lblSelection;
		private System.Windows.Forms.ComboBox comboLiquidationState;
		private System.Windows.Forms.Button btnShowExpenses;
		private System.Windows.Forms.CheckBox checkUseDates;
		private System.Windows.Forms.DateTimePicker datePickerUntil;
		private System.Windows.Forms.DateTimePicker datePickerFrom;
		private System.Windows.Forms.Label lblAte;
		private System.Windows.Forms.Label lblDe;
		private System.Windows.Forms.Button btnLimpar;
		private System.Windows.Forms.TextBox txtDisplayTotal;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblPaginator;
		private System.Windows.Forms.Button btnProxima;
		private System.Windows.Forms.Button btnAnterior;
		private System.Windows.Forms.ComboBox comboPageSize;
		private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCommonholdAutoComplete;
	}
}

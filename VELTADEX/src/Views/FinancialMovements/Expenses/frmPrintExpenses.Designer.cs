namespace VELTADEX.Views.FinancialMovements.Expenses
{
  partial class frmPrintExpenses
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
      this.lblCondominio = new System.Windows.Forms.Label();
      this.comboSuppliers = new System.Windows.Forms.ComboBox();
      this.lblTerceiro = new System.Windows.Forms.Label();
      this.comboRubrics = new System.Windows.Forms.ComboBox();
      this.lblRubrica = new System.Windows.Forms.Label();
      this.comboLiquidationState = new System.Windows.Forms.ComboBox();
      this.lblLiquidacao = new System.Windows.Forms.Label();
      this.lblTipoProcessamento = new System.Windows.Forms.Label();
      this.comboProcessualType = new System.Windows.Forms.ComboBox();
      this.lblTipoListagem = new System.Windows.Forms.Label();
      this.comboListingType = new System.Windows.Forms.ComboBox();
      this.lblsortBy = new System.Windows.Forms.Label();
      this.comboSortBy = new System.Windows.Forms.ComboBox();
      this.btnPrint = new System.Windows.Forms.Button();
      this.btnExit = new System.Windows.Forms.Button();
      this.groupDates = new System.Windows.Forms.GroupBox();
      this.checkAssemblies = new System.Windows.Forms.CheckBox();
      this.checkPriorToEndDate = new System.Windows.Forms.CheckBox();
      this.checkFilterByDates = new System.Windows.Forms.CheckBox();
      this.datePickerUntil = new System.Windows.Forms.DateTimePicker();
      this.lblAteDia = new System.Windows.Forms.Label();
      this.datePickerFrom = new System.Windows.Forms.DateTimePicker();
      this.lblDesdeDia = new System.Windows.Forms.Label();
      this.groupAssemblies = new System.Windows.Forms.GroupBox();
      this.dataGridAssemblies = new System.Windows.Forms.DataGridView();
      this.checkPriorToAccountApproval = new System.Windows.Forms.CheckBox();
      this.checkAccountApproval = new System.Windows.Forms.CheckBox();
      this.ctlCommonholdAutoComplete = new VELTADEX.Controls.ctlCommonholdAutoComplete();
      this.groupDates.SuspendLayout();
      this.groupAssemblies.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridAssemblies)).BeginInit();
      this.SuspendLayout();
      // 
      // lblCondominio
      // 
      this.lblCondominio.AutoSize = true;
      this.lblCondominio.Location = new System.Drawing.Point(8, 16);
      this.lblCondominio.Name = "lblCondominio";
      this.lblCondominio.Size = new System.Drawing.Size(62, 13);
      this.lblCondominio.TabIndex = 0;
      this.lblCondominio.Text = "Condominio";
      // 
      // comboSuppliers
      // 
      this.comboSuppliers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboSuppliers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboSuppliers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboSuppliers.FormattingEnabled = true;
      this.comboSuppliers.Location = new System.Drawing.Point(136, 40);
      this.comboSuppliers.Name = "comboSuppliers";
      this.comboSuppliers.Size = new System.Drawing.Size(352, 21);
      this.comboSuppliers.TabIndex = 3;
      // 
      // lblTerceiro
      // 
      this.lblTerceiro.AutoSize = true;
      this.lblTerceiro.Location = new System.Drawing.Point(8, 44);
      this.lblTerceiro.Name = "lblTerceiro";
      this.lblTerceiro.Size = new System.Drawing.Size(46, 13);
      this.lblTerceiro.TabIndex = 2;
      this.lblTerceiro.Text = "Terceiro";
      // 
      // comboRubrics
      // 
      this.comboRubrics.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboRubrics.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboRubrics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboRubrics.FormattingEnabled = true;
      this.comboRubrics.Location = new System.Drawing.Point(136, 68);
      this.comboRubrics.Name = "comboRubrics";
      this.comboRubrics.Size = new System.Drawing.Size(352, 21);
      this.comboRubrics.TabIndex = 5;
      // 
      // lblRubrica
      // 
      this.lblRubrica.AutoSize = true;
      this.lblRubrica.Location = new System.Drawing.Point(8, 72);
      this.lblRubrica.Name = "lblRubrica";
      this.lblRubrica.Size = new System.Drawing.Size(44, 13);
      this.lblRubrica.TabIndex = 4;
      this.lblRubrica.Text = "Rubrica";
      // 
      // comboLiquidationState
      // 
      this.comboLiquidationState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboLiquidationState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboLiquidationState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboLiquidationState.FormattingEnabled = true;
      this.comboLiquidationState.Location = new System.Drawing.Point(136, 96);
      this.comboLiquidationState.Name = "comboLiquidationState";
      this.comboLiquidationState.Size = new System.Drawing.Size(352, 21);
      this.comboLiquidationState.TabIndex = 7;
      // 
      // lblLiquidacao
      // 
      this.lblLiquidacao.AutoSize = true;
      this.lblLiquidacao.Location = new System.Drawing.Point(8, 100);
      this.lblLiquidacao.Name = "lblLiquidacao";
      this.lblLiquidacao.Size = new System.Drawing.Size(59, 13);
      this.lblLiquidacao.TabIndex = 6;
      this.lblLiquidacao.Text = "Liquidação";
      // 
      // lblTipoProcessamento
      // 
      this.lblTipoProcessamento.AutoSize = true;
      this.lblTipoProcessamento.Location = new System.Drawing.Point(8, 152);
      this.lblTipoProcessamento.Name = "lblTipoProcessamento";
      this.lblTipoProcessamento.Size = new System.Drawing.Size(119, 13);
      this.lblTipoProcessamento.TabIndex = 8;
      this.lblTipoProcessamento.Text = "Tipo de Processamento";
      // 
      // comboProcessualType
      // 
      this.comboProcessualType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboProcessualType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboProcessualType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboProcessualType.Enabled = false;
      this.comboProcessualType.FormattingEnabled = true;
      this.comboProcessualType.Location = new System.Drawing.Point(136, 148);
      this.comboProcessualType.Name = "comboProcessualType";
      this.comboProcessualType.Size = new System.Drawing.Size(200, 21);
      this.comboProcessualType.TabIndex = 9;
      // 
      // lblTipoListagem
      // 
      this.lblTipoListagem.AutoSize = true;
      this.lblTipoListagem.Location = new System.Drawing.Point(8, 180);
      this.lblTipoListagem.Name = "lblTipoListagem";
      this.lblTipoListagem.Size = new System.Drawing.Size(84, 13);
      this.lblTipoListagem.TabIndex = 10;
      this.lblTipoListagem.Text = "Tipo de listagem";
      // 
      // comboListingType
      // 
      this.comboListingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboListingType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboListingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboListingType.FormattingEnabled = true;
      this.comboListingType.Location = new System.Drawing.Point(136, 176);
      this.comboListingType.Name = "comboListingType";
      this.comboListingType.Size = new System.Drawing.Size(144, 21);
      this.comboListingType.TabIndex = 11;
      // 
      // lblsortBy
      // 
      this.lblsortBy.AutoSize = true;
      this.lblsortBy.Location = new System.Drawing.Point(8, 208);
      this.lblsortBy.Name = "lblsortBy";
      this.lblsortBy.Size = new System.Drawing.Size(63, 13);
      this.lblsortBy.TabIndex = 12;
      this.lblsortBy.Text = "Ordenar por";
      // 
      // comboSortBy
      // 
      this.comboSortBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboSortBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboSortBy.FormattingEnabled = true;
      this.comboSortBy.Location = new System.Drawing.Point(136, 204);
      this.comboSortBy.Name = "comboSortBy";
      this.comboSortBy.Size = new System.Drawing.Size(144, 21);
      this.comboSortBy.TabIndex = 13;
      // 
      // btnPrint
      // 
      this.btnPrint.Location = new System.Drawing.Point(336, 324);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(75, 23);
      this.btnPrint.TabIndex = 19;
      this.btnPrint.Text = "Imprimir";
      this.btnPrint.UseVisualStyleBackColor = true;
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
      // 
      // btnExit
      // 
      this.btnExit.Location = new System.Drawing.Point(416, 324);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(75, 23);
      this.btnExit.TabIndex = 20;
      this.btnExit.Text = "Sair";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // groupDates
      // 
      this.groupDates.Controls.Add(this.checkAssemblies);
      this.groupDates.Controls.Add(this.checkPriorToEndDate);
      this.groupDates.Controls.Add(this.checkFilterByDates);
      this.groupDates.Controls.Add(this.datePickerUntil);
      this.groupDates.Controls.Add(this.lblAteDia);
      this.groupDates.Controls.Add(this.datePickerFrom);
      this.groupDates.Controls.Add(this.lblDesdeDia);
      this.groupDates.Location = new System.Drawing.Point(8, 232);
      this.groupDates.Name = "groupDates";
      this.groupDates.Size = new System.Drawing.Size(480, 84);
      this.groupDates.TabIndex = 21;
      this.groupDates.TabStop = false;
      // 
      // checkAssemblies
      // 
      this.checkAssemblies.AutoSize = true;
      this.checkAssemblies.Location = new System.Drawing.Point(304, 12);
      this.checkAssemblies.Name = "checkAssemblies";
      this.checkAssemblies.Size = new System.Drawing.Size(84, 17);
      this.checkAssemblies.TabIndex = 20;
      this.checkAssemblies.Text = "Assembleias";
      this.checkAssemblies.UseVisualStyleBackColor = true;
      this.checkAssemblies.CheckStateChanged += new System.EventHandler(this.checkAssembleias_CheckStateChanged);
      // 
      // checkPriorToEndDate
      // 
      this.checkPriorToEndDate.AutoSize = true;
      this.checkPriorToEndDate.Enabled = false;
      this.checkPriorToEndDate.Location = new System.Drawing.Point(136, 12);
      this.checkPriorToEndDate.Name = "checkPriorToEndDate";
      this.checkPriorToEndDate.Size = new System.Drawing.Size(125, 17);
      this.checkPriorToEndDate.TabIndex = 19;
      this.checkPriorToEndDate.Text = "Posterior  a data final";
      this.checkPriorToEndDate.UseVisualStyleBackColor = true;
      this.checkPriorToEndDate.CheckedChanged += new System.EventHandler(this.checkPriorToEndDate_CheckedChanged);
      // 
      // checkFilterByDates
      // 
      this.checkFilterByDates.AutoSize = true;
      this.checkFilterByDates.Location = new System.Drawing.Point(8, 12);
      this.checkFilterByDates.Name = "checkFilterByDates";
      this.checkFilterByDates.Size = new System.Drawing.Size(98, 17);
      this.checkFilterByDates.TabIndex = 14;
      this.checkFilterByDates.Text = "Filtrar por datas";
      this.checkFilterByDates.UseVisualStyleBackColor = true;
      this.checkFilterByDates.CheckedChanged += new System.EventHandler(this.checkFilterByDates_CheckedChanged);
      // 
      // datePickerUntil
      // 
      this.datePickerUntil.Enabled = false;
      this.datePickerUntil.Location = new System.Drawing.Point(136, 56);
      this.datePickerUntil.Name = "datePickerUntil";
      this.datePickerUntil.Size = new System.Drawing.Size(144, 20);
      this.datePickerUntil.TabIndex = 18;
      // 
      // lblAteDia
      // 
      this.lblAteDia.AutoSize = true;
      this.lblAteDia.Location = new System.Drawing.Point(8, 60);
      this.lblAteDia.Name = "lblAteDia";
      this.lblAteDia.Size = new System.Drawing.Size(55, 13);
      this.lblAteDia.TabIndex = 17;
      this.lblAteDia.Text = "Até ao dia";
      // 
      // datePickerFrom
      // 
      this.datePickerFrom.Enabled = false;
      this.datePickerFrom.Location = new System.Drawing.Point(136, 32);
      this.datePickerFrom.Name = "datePickerFrom";
      this.datePickerFrom.Size = new System.Drawing.Size(144, 20);
      this.datePickerFrom.TabIndex = 16;
      // 
      // lblDesdeDia
      // 
      this.lblDesdeDia.AutoSize = true;
      this.lblDesdeDia.Location = new System.Drawing.Point(8, 36);
      this.lblDesdeDia.Name = "lblDesdeDia";
      this.lblDesdeDia.Size = new System.Drawing.Size(64, 13);
      this.lblDesdeDia.TabIndex = 15;
      this.lblDesdeDia.Text = "Desde o dia";
      // 
      // groupAssemblies
      // 
      this.groupAssemblies.Controls.Add(this.dataGridAssemblies);
      this.groupAssemblies.Controls.Add(this.checkPriorToAccountApproval);
      this.groupAssemblies.Controls.Add(this.checkAccountApproval);
      this.groupAssemblies.Location = new System.Drawing.Point(496, 2);
      this.groupAssemblies.Name = "groupAssemblies";
      this.groupAssemblies.Size = new System.Drawing.Size(456, 350);
      this.groupAssemblies.TabIndex = 22;
      this.groupAssemblies.TabStop = false;
      this.groupAssemblies.Text = "Assembleias";
      // 
      // dataGridAssemblies
      // 
      this.dataGridAssemblies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridAssemblies.Location = new System.Drawing.Point(8, 16);
      this.dataGridAssemblies.MultiSelect = false;
      this.dataGridAssemblies.Name = "dataGridAssemblies";
      this.dataGridAssemblies.ReadOnly = true;
      this.dataGridAssemblies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridAssemblies.Size = new System.Drawing.Size(440, 298);
      this.dataGridAssemblies.TabIndex = 24;
      this.dataGridAssemblies.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridAssemblies_CellContentClick);
      // 
      // checkPriorToAccountApproval
      // 
      this.checkPriorToAccountApproval.AutoSize = true;
      this.checkPriorToAccountApproval.Checked = true;
      this.checkPriorToAccountApproval.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkPriorToAccountApproval.Location = new System.Drawing.Point(144, 324);
      this.checkPriorToAccountApproval.Name = "checkPriorToAccountApproval";
      this.checkPriorToAccountApproval.Size = new System.Drawing.Size(178, 17);
      this.checkPriorToAccountApproval.TabIndex = 23;
      this.checkPriorToAccountApproval.Text = "Depois da aprovação de contas";
      this.checkPriorToAccountApproval.UseVisualStyleBackColor = true;
      this.checkPriorToAccountApproval.CheckStateChanged += new System.EventHandler(this.checkPriorToAccountApproval_CheckStateChanged);
      // 
      // checkAccountApproval
      // 
      this.checkAccountApproval.AutoSize = true;
      this.checkAccountApproval.Location = new System.Drawing.Point(8, 324);
      this.checkAccountApproval.Name = "checkAccountApproval";
      this.checkAccountApproval.Size = new System.Drawing.Size(128, 17);
      this.checkAccountApproval.TabIndex = 22;
      this.checkAccountApproval.Text = "Aprovação de contas";
      this.checkAccountApproval.UseVisualStyleBackColor = true;
      this.checkAccountApproval.CheckedChanged += new System.EventHandler(this.checkAprovacaoDecontas_CheckedChanged);
      // 
      // ctlCommonholdAutoComplete
      // 
      this.ctlCommonholdAutoComplete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ctlCommonholdAutoComplete.Location = new System.Drawing.Point(136, 12);
      this.ctlCommonholdAutoComplete.MaximumSize = new System.Drawing.Size(687, 21);
      this.ctlCommonholdAutoComplete.MinimumSize = new System.Drawing.Size(87, 21);
      this.ctlCommonholdAutoComplete.Name = "ctlCommonholdAutoComplete";
      this.ctlCommonholdAutoComplete.SelectedItem = null;
      this.ctlCommonholdAutoComplete.Size = new System.Drawing.Size(352, 21);
      this.ctlCommonholdAutoComplete.TabIndex = 1;
      this.ctlCommonholdAutoComplete.Selected += new System.EventHandler<System.EventArgs>(this.ctlCommonholdAutoComplete_Selected);
      // 
      // frmPrintExpenses
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(959, 352);
      this.Controls.Add(this.groupAssemblies);
      this.Controls.Add(this.groupDates);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.lblsortBy);
      this.Controls.Add(this.comboSortBy);
      this.Controls.Add(this.lblTipoListagem);
      this.Controls.Add(this.comboListingType);
      this.Controls.Add(this.lblTipoProcessamento);
      this.Controls.Add(this.comboProcessualType);
      this.Controls.Add(this.lblLiquidacao);
      this.Controls.Add(this.comboLiquidationState);
      this.Controls.Add(this.lblRubrica);
      this.Controls.Add(this.comboRubrics);
      this.Controls.Add(this.lblTerceiro);
      this.Controls.Add(this.comboSuppliers);
      this.Controls.Add(this.lblCondominio);
      this.Controls.Add(this.ctlCommonholdAutoComplete);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmPrintExpenses";
      this.Text = "Imprimir despesas";
      this.groupDates.ResumeLayout(false);
      this.groupDates.PerformLayout();
      this.groupAssemblies.ResumeLayout(false);
      this.groupAssemblies.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridAssemblies)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCommonholdAutoComplete;
    private System.Windows.Forms.Label lblCondominio;
    private System.Windows.Forms.ComboBox comboSuppliers;
    private System.Windows.Forms.Label lblTerceiro;
    private System.Windows.Forms.ComboBox comboRubrics;
    private System.Windows.Forms.Label lblRubrica;
    private System.Windows.Forms.ComboBox comboLiquidationState;
    private System.Windows.Forms.Label lblLiquidacao;
    private System.Windows.Forms.Label lblTipoProcessamento;
    private System.Windows.Forms.ComboBox comboProcessualType;
    private System.Windows.Forms.Label lblTipoListagem;
    private System.Windows.Forms.ComboBox comboListingType;
    private System.Windows.Forms.Label lblsortBy;
    private System.Windows.Forms.ComboBox comboSortBy;
    private System.Windows.Forms.Button btnPrint;
    private System.Windows.Forms.Button btnExit;
    private System.Windows.Forms.GroupBox groupDates;
    private System.Windows.Forms.CheckBox checkFilterByDates;
    private System.Windows.Forms.DateTimePicker datePickerUntil;
    private System.Windows.Forms.Label lblAteDia;
    private System.Windows.Forms.DateTimePicker datePickerFrom;
    private System.Windows.Forms.Label lblDesdeDia;
    private System.Windows.Forms.CheckBox checkPriorToEndDate;
    private System.Windows.Forms.GroupBox groupAssemblies;
    private System.Windows.Forms.CheckBox checkAssemblies;
    private System.Windows.Forms.CheckBox checkAccountApproval;
    private System.Windows.Forms.CheckBox checkPriorToAccountApproval;
    private System.Windows.Forms.DataGridView dataGridAssemblies;
  }
}

namespace VELTADEX.Views.Maintenance {
    partial class frmInterventionPayment {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterventionPayment));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.panelActions = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblInitialObservations = new System.Windows.Forms.Label();
            this.lblInitialObservationsLabel = new System.Windows.Forms.Label();
            this.tabControlReports = new System.Windows.Forms.TabControl();
            this.tabPageTotal = new System.Windows.Forms.TabPage();
            this.lblTotalUnlistedMaterialCalculado = new System.Windows.Forms.Label();
            this.lblTotalUnlistedMaterialLabel = new System.Windows.Forms.Label();
            this.lblTotalCalculado = new System.Windows.Forms.Label();
            this.lblTotalMaoObraCalculado = new System.Windows.Forms.Label();
            this.lblTotalMaterialCalculado = new System.Windows.Forms.Label();
            this.lblTotalLabel = new System.Windows.Forms.Label();
            this.lblTotalMaoObraLabel = new System.Windows.Forms.Label();
            this.lblTotalMaterialLabel = new System.Windows.Forms.Label();
            this.gbObsPag = new System.Windows.Forms.GroupBox();
            this.txtObsPag = new System.Windows.Forms.TextBox();
            this.gbMaterials = new System.Windows.Forms.GroupBox();
            this.txtDuration = new System.Windows.Forms.MaskedTextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.dgvMaterials = new System.Windows.Forms.DataGridView();
            this.materialNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Quantity = new CSUST.Data.TNumEditDataGridViewColumn();
            this.interventionAdjustmentMaterialEntityModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblCommonhold = new System.Windows.Forms.Label();
            this.lblTechnician = new System.Windows.Forms.Label();
            this.lblIntervention = new System.Windows.Forms.Label();
            this.lblInterventionLabel = new System.Windows.Forms.Label();
            this.lblTechnicianLabel = new System.Windows.Forms.Label();
            this.lblCommonholdLabel = new System.Windows.Forms.Label();
            this.docListView = new Manina.Windows.Forms.ImageListView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tNumEditDataGridViewColumn1 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewNumericUpDownColumn1 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewNumericUpDownColumn2 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewNumericUpDownColumn3 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewNumericUpDownColumn4 = new CSUST.Data.TNumEditDataGridViewColumn();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpBase.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tabControlReports.SuspendLayout();
            this.tabPageTotal.SuspendLayout();
            this.gbObsPag.SuspendLayout();
            this.gbMaterials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionAdjustmentMaterialEntityModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tlpBase
            // 
            this.tlpBase.AutoSize = true;
            this.tlpBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBase.Controls.Add(this.panelActions, 0, 1);
            this.tlpBase.Controls.Add(this.panelTop, 0, 0);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Size = new System.Drawing.Size(846, 446);
            this.tlpBase.TabIndex = 34;
            // 
            // panelActions
            // 
            this.panelActions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelActions.Controls.Add(this.btnCancel);
            this.panelActions.Controls.Add(this.btnOK);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActions.Location = new System.Drawing.Point(3, 417);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(840, 26);
            this.panelActions.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(755, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOK.Location = new System.Drawing.Point(674, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "Gravar";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelTop
            // 
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.lblInitialObservations);
            this.panelTop.Controls.Add(this.lblInitialObservationsLabel);
            this.panelTop.Controls.Add(this.tabControlReports);
            this.panelTop.Controls.Add(this.lblCommonhold);
            this.panelTop.Controls.Add(this.lblTechnician);
            this.panelTop.Controls.Add(this.lblIntervention);
            this.panelTop.Controls.Add(this.lblInterventionLabel);
            this.panelTop.Controls.Add(this.lblTechnicianLabel);
            this.panelTop.Controls.Add(this.lblCommonholdLabel);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(831, 408);
            this.panelTop.TabIndex = 0;
            // 
            // lblInitialObservations
            // 
            this.lblInitialObservations.AutoEllipsis = true;
            this.lblInitialObservations.Location = new System.Drawing.Point(102, 48);
            this.lblInitialObservations.Name = "lblInitialObservations";
            this.lblInitialObservations.Size = new System.Drawing.Size(637, 46);
            this.lblInitialObservations.TabIndex = 49;
            // 
            // lblInitialObservationsLabel
            // 
            this.lblInitialObservationsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialObservationsLabel.Location = new System.Drawing.Point(9, 48);
            this.lblInitialObservationsLabel.Name = "lblInitialObservationsLabel";
            this.lblInitialObservationsLabel.Size = new System.Drawing.Size(87, 21);
            this.lblInitialObservationsLabel.TabIndex = 48;
            this.lblInitialObservationsLabel.Text = "Observações:";
            this.lblInitialObservationsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControlReports
            // 
            this.tabControlReports.Controls.Add(this.tabPageTotal);
            this.tabControlReports.Location = new System.Drawing.Point(9, 97);
            this.tabControlReports.MinimumSize = new System.Drawing.Size(822, 308);
            this.tabControlReports.Name = "tabControlReports";
            this.tabControlReports.SelectedIndex = 0;
            this.tabControlReports.Size = new System.Drawing.Size(822, 308);
            this.tabControlReports.TabIndex = 47;
            this.tabControlReports.SelectedIndexChanged += new System.EventHandler(this.tabControlReports_SelectedIndexChanged);
            // 
            // tabPageTotal
            // 
            this.tabPageTotal.Controls.Add(this.lblTotalUnlistedMaterialCalculado);
            this.tabPageTotal.Controls.Add(this.lblTotalUnlistedMaterialLabel);
            this.tabPageTotal.Controls.Add(this.lblTotalCalculado);
            this.tabPageTotal.Controls.Add(this.lblTotalMaoObraCalculado);
            this.tabPageTotal.Controls.Add(this.lblTotalMaterialCalculado);
            this.tabPageTotal.Controls.Add(this.lblTotalLabel);
            this.tabPageTotal.Controls.Add(this.lblTotalMaoObraLabel);
            this.tabPageTotal.Controls.Add(this.lblTotalMaterialLabel);
            this.tabPageTotal.Controls.Add(this.gbObsPag);
            this.tabPageTotal.Controls.Add(this.gbMaterials);
            this.tabPageTotal.Location = new System.Drawing.Point(4, 22);
            this.tabPageTotal.Name = "tabPageTotal";
            this.tabPageTotal.Size = new System.Drawing.Size(814, 282);
            this.tabPageTotal.TabIndex = 0;
            this.tabPageTotal.Text = "Total";
            this.tabPageTotal.UseVisualStyleBackColor = true;
            // 
            // lblTotalUnlistedMaterialCalculado
            // 
            this.lblTotalUnlistedMaterialCalculado.Location = new System.Drawing.Point(670, 66);
            this.lblTotalUnlistedMaterialCalculado.Name = "lblTotalUnlistedMaterialCalculado";
            this.lblTotalUnlistedMaterialCalculado.Size = new System.Drawing.Size(141, 21);
            this.lblTotalUnlistedMaterialCalculado.TabIndex = 58;
            this.lblTotalUnlistedMaterialCalculado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalUnlistedMaterialLabel
            // 
            this.lblTotalUnlistedMaterialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalUnlistedMaterialLabel.Location = new System.Drawing.Point(670, 45);
            this.lblTotalUnlistedMaterialLabel.Name = "lblTotalUnlistedMaterialLabel";
            this.lblTotalUnlistedMaterialLabel.Size = new System.Drawing.Size(141, 21);
            this.lblTotalUnlistedMaterialLabel.TabIndex = 57;
            this.lblTotalUnlistedMaterialLabel.Text = "Total Material Novo:";
            this.lblTotalUnlistedMaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalCalculado
            // 
            this.lblTotalCalculado.Location = new System.Drawing.Point(670, 150);
            this.lblTotalCalculado.Name = "lblTotalCalculado";
            this.lblTotalCalculado.Size = new System.Drawing.Size(141, 21);
            this.lblTotalCalculado.TabIndex = 49;
            this.lblTotalCalculado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalMaoObraCalculado
            // 
            this.lblTotalMaoObraCalculado.Location = new System.Drawing.Point(670, 108);
            this.lblTotalMaoObraCalculado.Name = "lblTotalMaoObraCalculado";
            this.lblTotalMaoObraCalculado.Size = new System.Drawing.Size(141, 21);
            this.lblTotalMaoObraCalculado.TabIndex = 48;
            this.lblTotalMaoObraCalculado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalMaterialCalculado
            // 
            this.lblTotalMaterialCalculado.Location = new System.Drawing.Point(670, 24);
            this.lblTotalMaterialCalculado.Name = "lblTotalMaterialCalculado";
            this.lblTotalMaterialCalculado.Size = new System.Drawing.Size(141, 21);
            this.lblTotalMaterialCalculado.TabIndex = 47;
            this.lblTotalMaterialCalculado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalLabel
            // 
            this.lblTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalLabel.Location = new System.Drawing.Point(670, 129);
            this.lblTotalLabel.Name = "lblTotalLabel";
            this.lblTotalLabel.Size = new System.Drawing.Size(141, 21);
            this.lblTotalLabel.TabIndex = 46;
            this.lblTotalLabel.Text = "Total:";
            this.lblTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalMaoObraLabel
            // 
            this.lblTotalMaoObraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalMaoObraLabel.Location = new System.Drawing.Point(670, 87);
            this.lblTotalMaoObraLabel.Name = "lblTotalMaoObraLabel";
            this.lblTotalMaoObraLabel.Size = new System.Drawing.Size(141, 21);
            this.lblTotalMaoObraLabel.TabIndex = 45;
            this.lblTotalMaoObraLabel.Text = "Total Mão de Obra:";
            this.lblTotalMaoObraLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalMaterialLabel
            // 
            this.lblTotalMaterialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalMaterialLabel.Location = new System.Drawing.Point(670, 3);
            this.lblTotalMaterialLabel.Name = "lblTotalMaterialLabel";
            this.lblTotalMaterialLabel.Size = new System.Drawing.Size(141, 21);
            this.lblTotalMaterialLabel.TabIndex = 44;
            this.lblTotalMaterialLabel.Text = "Total Material:";
            this.lblTotalMaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbObsPag
            // 
            this.gbObsPag.Controls.Add(this.txtObsPag);
            this.gbObsPag.Location = new System.Drawing.Point(3, 174);
            this.gbObsPag.Name = "gbObsPag";
            this.gbObsPag.Size = new System.Drawing.Size(808, 105);
            this.gbObsPag.TabIndex = 11;
            this.gbObsPag.TabStop = false;
            this.gbObsPag.Text = "Observações de Pagamento";
            // 
            // txtObsPag
            // 
            this.txtObsPag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtObsPag.Location = new System.Drawing.Point(3, 16);
            this.txtObsPag.Multiline = true;
            this.txtObsPag.Name = "txtObsPag";
            this.txtObsPag.Size = new System.Drawing.Size(802, 86);
            this.txtObsPag.TabIndex = 10;
            // 
            // gbMaterials
            // 
            this.gbMaterials.Controls.Add(this.txtDuration);
            this.gbMaterials.Controls.Add(this.lblDuration);
            this.gbMaterials.Controls.Add(this.dgvMaterials);
            this.gbMaterials.Location = new System.Drawing.Point(3, 3);
            this.gbMaterials.Name = "gbMaterials";
            this.gbMaterials.Size = new System.Drawing.Size(661, 165);
            this.gbMaterials.TabIndex = 9;
            this.gbMaterials.TabStop = false;
            this.gbMaterials.Text = "Ajuste de valor de Intervenção";
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new System.Drawing.Point(89, 139);
            this.txtDuration.Mask = "00:00";
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new System.Drawing.Size(36, 20);
            this.txtDuration.TabIndex = 7;
            this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration.ValidatingType = typeof(System.DateTime);
            this.txtDuration.Leave += new System.EventHandler(this.txtDuration_Leave);
            // 
            // lblDuration
            // 
            this.lblDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDuration.Location = new System.Drawing.Point(9, 142);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(74, 15);
            this.lblDuration.TabIndex = 6;
            this.lblDuration.Text = "Duração:";
            this.lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvMaterials
            // 
            this.dgvMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMaterials.AutoGenerateColumns = false;
            this.dgvMaterials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.materialNameDataGridViewTextBoxColumn,
            this.Quantity});
            this.dgvMaterials.DataSource = this.interventionAdjustmentMaterialEntityModelBindingSource;
            this.dgvMaterials.Location = new System.Drawing.Point(6, 19);
            this.dgvMaterials.Name = "dgvMaterials";
            this.dgvMaterials.Size = new System.Drawing.Size(649, 114);
            this.dgvMaterials.TabIndex = 2;
            this.dgvMaterials.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaterials_CellEnter);
            this.dgvMaterials.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMaterials_CellValidating);
            this.dgvMaterials.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMaterials_DataError);
            this.dgvMaterials.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaterials_RowValidated);
            // 
            // materialNameDataGridViewTextBoxColumn
            // 
            this.materialNameDataGridViewTextBoxColumn.AutoComplete = false;
            this.materialNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.materialNameDataGridViewTextBoxColumn.DataPropertyName = "MaterialId";
            this.materialNameDataGridViewTextBoxColumn.HeaderText = "Descrição";
            this.materialNameDataGridViewTextBoxColumn.Name = "materialNameDataGridViewTextBoxColumn";
            this.materialNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.materialNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Quantity
            // 
            this.Quantity.AllowNegative = false;
            this.Quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Quantity.DataPropertyName = "Quantity";
            this.Quantity.DecimalLength = 2;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "F2";
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.Quantity.HeaderText = "Quantidade";
            this.Quantity.MaxInputLength = 9;
            this.Quantity.Name = "Quantity";
            this.Quantity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Quantity.ShowNullWhenZero = true;
            this.Quantity.Width = 87;
            // 
            // interventionAdjustmentMaterialEntityModelBindingSource
            // 
            this.interventionAdjustmentMaterialEntityModelBindingSource.DataSource = typeof(VELTADEX.Maintenance.Entities.EntityModels.InterventionAdjustmentMaterialEntityModel);
            // 
            // lblCommonhold
            // 
            this.lblCommonhold.Location = new System.Drawing.Point(102, 27);
            this.lblCommonhold.Name = "lblCommonhold";
            this.lblCommonhold.Size = new System.Drawing.Size(637, 21);
            this.lblCommonhold.TabIndex = 46;
            this.lblCommonhold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTechnician
            // 
            this.lblTechnician.Location = new System.Drawing.Point(281, 6);
            this.lblTechnician.Name = "lblTechnician";
            this.lblTechnician.Size = new System.Drawing.Size(458, 21);
            this.lblTechnician.TabIndex = 45;
            this.lblTechnician.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIntervention
            // 
            this.lblIntervention.Location = new System.Drawing.Point(102, 6);
            this.lblIntervention.Name = "lblIntervention";
            this.lblIntervention.Size = new System.Drawing.Size(80, 21);
            this.lblIntervention.TabIndex = 44;
            this.lblIntervention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInterventionLabel
            // 
            this.lblInterventionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterventionLabel.Location = new System.Drawing.Point(3, 6);
            this.lblInterventionLabel.Name = "lblInterventionLabel";
            this.lblInterventionLabel.Size = new System.Drawing.Size(93, 21);
            this.lblInterventionLabel.TabIndex = 43;
            this.lblInterventionLabel.Text = "Intervenção:";
            this.lblInterventionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTechnicianLabel
            // 
            this.lblTechnicianLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTechnicianLabel.Location = new System.Drawing.Point(188, 6);
            this.lblTechnicianLabel.Name = "lblTechnicianLabel";
            this.lblTechnicianLabel.Size = new System.Drawing.Size(87, 21);
            this.lblTechnicianLabel.TabIndex = 42;
            this.lblTechnicianLabel.Text = "Técnico:";
            this.lblTechnicianLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCommonholdLabel
            // 
            this.lblCommonholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommonholdLabel.Location = new System.Drawing.Point(9, 27);
            this.lblCommonholdLabel.Name = "lblCommonholdLabel";
            this.lblCommonholdLabel.Size = new System.Drawing.Size(87, 21);
            this.lblCommonholdLabel.TabIndex = 38;
            this.lblCommonholdLabel.Text = "Condomínio:";
            this.lblCommonholdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // docListView
            // 
            this.docListView.AllowCheckBoxClick = false;
            this.docListView.AllowColumnResize = false;
            this.docListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.docListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.docListView.Location = new System.Drawing.Point(6, 19);
            this.docListView.Name = "docListView";
            this.docListView.PersistentCacheDirectory = "";
            this.docListView.PersistentCacheSize = ((long)(100));
            this.docListView.Size = new System.Drawing.Size(351, 242);
            this.docListView.SortOrder = Manina.Windows.Forms.SortOrder.Ascending;
            this.docListView.TabIndex = 60;
            this.docListView.UseWIC = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.jpeg";
            this.openFileDialog1.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.bmp";
            this.openFileDialog1.Multiselect = true;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoComplete = false;
            this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn1.DataPropertyName = "MaterialId";
            this.dataGridViewComboBoxColumn1.HeaderText = "Descrição";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tNumEditDataGridViewColumn1
            // 
            this.tNumEditDataGridViewColumn1.AllowNegative = false;
            this.tNumEditDataGridViewColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tNumEditDataGridViewColumn1.DataPropertyName = "Quantity";
            this.tNumEditDataGridViewColumn1.DecimalLength = 2;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "F2";
            this.tNumEditDataGridViewColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.tNumEditDataGridViewColumn1.HeaderText = "Quantidade";
            this.tNumEditDataGridViewColumn1.MaxInputLength = 3;
            this.tNumEditDataGridViewColumn1.Name = "tNumEditDataGridViewColumn1";
            this.tNumEditDataGridViewColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tNumEditDataGridViewColumn1.ShowNullWhenZero = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn1.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 200;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            this.dataGridViewNumericUpDownColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewNumericUpDownColumn1.DataPropertyName = "Quantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "F0";
            this.dataGridViewNumericUpDownColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewNumericUpDownColumn1.HeaderText = "Quantidade";
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewNumericUpDownColumn2
            // 
            this.dataGridViewNumericUpDownColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewNumericUpDownColumn2.DataPropertyName = "Cost";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "F0";
            this.dataGridViewNumericUpDownColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewNumericUpDownColumn2.HeaderText = "Custo";
            this.dataGridViewNumericUpDownColumn2.Name = "dataGridViewNumericUpDownColumn2";
            this.dataGridViewNumericUpDownColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewNumericUpDownColumn3
            // 
            this.dataGridViewNumericUpDownColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewNumericUpDownColumn3.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "F0";
            this.dataGridViewNumericUpDownColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewNumericUpDownColumn3.HeaderText = "Preço";
            this.dataGridViewNumericUpDownColumn3.Name = "dataGridViewNumericUpDownColumn3";
            this.dataGridViewNumericUpDownColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewNumericUpDownColumn4
            // 
            this.dataGridViewNumericUpDownColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewNumericUpDownColumn4.DataPropertyName = "Quantity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "F0";
            this.dataGridViewNumericUpDownColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewNumericUpDownColumn4.HeaderText = "Quantidade";
            this.dataGridViewNumericUpDownColumn4.Name = "dataGridViewNumericUpDownColumn4";
            this.dataGridViewNumericUpDownColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // frmInterventionPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 446);
            this.Controls.Add(this.tlpBase);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(862, 484);
            this.MinimumSize = new System.Drawing.Size(862, 439);
            this.Name = "frmInterventionPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pagamento de Intervenção";
            this.Load += new System.EventHandler(this.frmInterventionPayment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpBase.ResumeLayout(false);
            this.panelActions.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.tabControlReports.ResumeLayout(false);
            this.tabPageTotal.ResumeLayout(false);
            this.gbObsPag.ResumeLayout(false);
            this.gbObsPag.PerformLayout();
            this.gbMaterials.ResumeLayout(false);
            this.gbMaterials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionAdjustmentMaterialEntityModelBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblTechnicianLabel;
        private System.Windows.Forms.Label lblCommonholdLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Manina.Windows.Forms.ImageListView docListView;
        private System.Windows.Forms.Label lblInterventionLabel;
        private System.Windows.Forms.Label lblCommonhold;
        private System.Windows.Forms.Label lblTechnician;
        private System.Windows.Forms.Label lblIntervention;
        private System.Windows.Forms.TabControl tabControlReports;
        private System.Windows.Forms.Label lblInitialObservations;
        private System.Windows.Forms.Label lblInitialObservationsLabel;
        private System.Windows.Forms.TabPage tabPageTotal;
        private System.Windows.Forms.Label lblTotalCalculado;
        private System.Windows.Forms.Label lblTotalMaoObraCalculado;
        private System.Windows.Forms.Label lblTotalMaterialCalculado;
        private System.Windows.Forms.Label lblTotalLabel;
        private System.Windows.Forms.Label lblTotalMaoObraLabel;
        private System.Windows.Forms.Label lblTotalMaterialLabel;
        private System.Windows.Forms.Label lblTotalUnlistedMaterialCalculado;
        private System.Windows.Forms.Label lblTotalUnlistedMaterialLabel;
        private System.Windows.Forms.GroupBox gbObsPag;
        private System.Windows.Forms.TextBox txtObsPag;
        private System.Windows.Forms.GroupBox gbMaterials;
        private System.Windows.Forms.BindingSource interventionAdjustmentMaterialEntityModelBindingSource;
        private System.Windows.Forms.DataGridView dgvMaterials;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private CSUST.Data.TNumEditDataGridViewColumn dataGridViewNumericUpDownColumn1;
        private CSUST.Data.TNumEditDataGridViewColumn dataGridViewNumericUpDownColumn2;
        private CSUST.Data.TNumEditDataGridViewColumn dataGridViewNumericUpDownColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private CSUST.Data.TNumEditDataGridViewColumn dataGridViewNumericUpDownColumn4;
        private System.Windows.Forms.MaskedTextBox txtDuration;
        private System.Windows.Forms.Label lblDuration;
        private CSUST.Data.TNumEditDataGridViewColumn tNumEditDataGridViewColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn materialNameDataGridViewTextBoxColumn;
        private CSUST.Data.TNumEditDataGridViewColumn Quantity;
    }
}

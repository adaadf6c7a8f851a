namespace VELTADEX.Controls.Maintenance
{
    partial class ctlInterventionReportEditor
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbReported;
        private System.Windows.Forms.MaskedTextBox txtDuration;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.GroupBox gbEstimated;
        private System.Windows.Forms.Label lblEstimatedDuration;
        private System.Windows.Forms.Label lblEstimatedEnd;
        private System.Windows.Forms.Label lblEstimatedStart;
        private System.Windows.Forms.Label lblEstimatedDurationLabel;
        private System.Windows.Forms.Label lblEstimatedEndLabel;
        private System.Windows.Forms.Label lblEstimatedStartLabel;
        private System.Windows.Forms.GroupBox gbObsReport;
        private System.Windows.Forms.Label lblObservations;
        private System.Windows.Forms.GroupBox gbMaterials;
        private System.Windows.Forms.DataGridView dgvUnlistedMaterials;
        private System.Windows.Forms.DataGridView dgvMaterials;
        private System.Windows.Forms.BindingSource interventionUnlistedMaterialBindingSource;
        private System.Windows.Forms.BindingSource interventionMaterialEntityModelBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private CSUST.Data.TNumEditDataGridViewColumn dataGridViewNumericUpDownColumn1;
        private CSUST.Data.TNumEditDataGridViewColumn dataGridViewNumericUpDownColumn2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.DataGridViewTextBoxColumn unlistedMaterialDescriptionDataGridViewTextBoxColumn;
        private CSUST.Data.TNumEditDataGridViewColumn unlistedMaterialQuantityDataGridViewTextBoxColumn;
        private CSUST.Data.TNumEditDataGridViewColumn Cost;
        private CSUST.Data.TNumEditDataGridViewColumn Price;
        private System.Windows.Forms.DataGridViewComboBoxColumn materialNameDataGridViewTextBoxColumn;
        private CSUST.Data.TNumEditDataGridViewColumn Quantity;
        private CSUST.Data.TNumEditDataGridViewColumn tNumEditDataGridViewColumn1;
        private CSUST.Data.TNumEditDataGridViewColumn tNumEditDataGridViewColumn2;
        private CSUST.Data.TNumEditDataGridViewColumn tNumEditDataGridViewColumn3;
        private CSUST.Data.TNumEditDataGridViewColumn tNumEditDataGridViewColumn4;
        private System.Windows.Forms.GroupBox gbDocs;
        private System.Windows.Forms.ListView lstDocumento;
        private System.Windows.Forms.GroupBox gbImages;
        private System.Windows.Forms.ListView lstImagem;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbReported = new System.Windows.Forms.GroupBox();
            this.txtDuration = new System.Windows.Forms.MaskedTextBox();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.gbEstimated = new System.Windows.Forms.GroupBox();
            this.lblEstimatedDuration = new System.Windows.Forms.Label();
            this.lblEstimatedEnd = new System.Windows.Forms.Label();
            this.lblEstimatedStart = new System.Windows.Forms.Label();
            this.lblEstimatedDurationLabel = new System.Windows.Forms.Label();
            this.lblEstimatedEndLabel = new System.Windows.Forms.Label();
            this.lblEstimatedStartLabel = new System.Windows.Forms.Label();
            this.gbObsReport = new System.Windows.Forms.GroupBox();
            this.lblObservations = new System.Windows.Forms.Label();
            this.gbMaterials = new System.Windows.Forms.GroupBox();
            this.dgvUnlistedMaterials = new System.Windows.Forms.DataGridView();
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn = new CSUST.Data.TNumEditDataGridViewColumn();
            this.Cost = new CSUST.Data.TNumEditDataGridViewColumn();
            this.Price = new CSUST.Data.TNumEditDataGridViewColumn();
            this.interventionUnlistedMaterialBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgvMaterials = new System.Windows.Forms.DataGridView();
            this.materialNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Quantity = new CSUST.Data.TNumEditDataGridViewColumn();
            this.interventionMaterialEntityModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tNumEditDataGridViewColumn1 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.tNumEditDataGridViewColumn2 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.tNumEditDataGridViewColumn3 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tNumEditDataGridViewColumn4 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewNumericUpDownColumn1 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewNumericUpDownColumn2 = new CSUST.Data.TNumEditDataGridViewColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDocs = new System.Windows.Forms.GroupBox();
            this.lstDocumento = new System.Windows.Forms.ListView();
            this.gbImages = new System.Windows.Forms.GroupBox();
            this.lstImagem = new System.Windows.Forms.ListView();
            this.gbReported.SuspendLayout();
            this.gbEstimated.SuspendLayout();
            this.gbObsReport.SuspendLayout();
            this.gbMaterials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnlistedMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionUnlistedMaterialBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionMaterialEntityModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.gbDocs.SuspendLayout();
            this.gbImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReported
            // 
            this.gbReported.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gbReported.Controls.Add(this.txtDuration);
            this.gbReported.Controls.Add(this.txtEnd);
            this.gbReported.Controls.Add(this.txtStart);
            this.gbReported.Controls.Add(this.lblDuration);
            this.gbReported.Controls.Add(this.lblEnd);
            this.gbReported.Controls.Add(this.lblStart);
            this.gbReported.Location = new System.Drawing.Point(3, 3);
            this.gbReported.Name = "gbReported";
            this.gbReported.Size = new System.Drawing.Size(125, 143);
            this.gbReported.TabIndex = 1;
            this.gbReported.TabStop = false;
            this.gbReported.Text = "Reportado";
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new System.Drawing.Point(62, 116);
            this.txtDuration.Mask = "00:00";
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new System.Drawing.Size(36, 20);
            this.txtDuration.TabIndex = 5;
            this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration.ValidatingType = typeof(System.DateTime);
            this.txtDuration.TextChanged += new System.EventHandler(this.txtDuration_TextChanged);
            // 
            // txtEnd
            // 
            this.txtEnd.Location = new System.Drawing.Point(6, 75);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(92, 20);
            this.txtEnd.TabIndex = 4;
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(6, 34);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(92, 20);
            this.txtStart.TabIndex = 3;
            // 
            // lblDuration
            // 
            this.lblDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDuration.Location = new System.Drawing.Point(6, 98);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(92, 15);
            this.lblDuration.TabIndex = 2;
            this.lblDuration.Text = "Duração:";
            // 
            // lblEnd
            // 
            this.lblEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnd.Location = new System.Drawing.Point(6, 57);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(92, 15);
            this.lblEnd.TabIndex = 1;
            this.lblEnd.Text = "Fim:";
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.Location = new System.Drawing.Point(6, 18);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(92, 15);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "Inicio:";
            // 
            // gbEstimated
            // 
            this.gbEstimated.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gbEstimated.Controls.Add(this.lblEstimatedDuration);
            this.gbEstimated.Controls.Add(this.lblEstimatedEnd);
            this.gbEstimated.Controls.Add(this.lblEstimatedStart);
            this.gbEstimated.Controls.Add(this.lblEstimatedDurationLabel);
            this.gbEstimated.Controls.Add(this.lblEstimatedEndLabel);
            this.gbEstimated.Controls.Add(this.lblEstimatedStartLabel);
            this.gbEstimated.Location = new System.Drawing.Point(3, 145);
            this.gbEstimated.Name = "gbEstimated";
            this.gbEstimated.Size = new System.Drawing.Size(125, 134);
            this.gbEstimated.TabIndex = 6;
            this.gbEstimated.TabStop = false;
            this.gbEstimated.Text = "Real";
            // 
            // lblEstimatedDuration
            // 
            this.lblEstimatedDuration.Location = new System.Drawing.Point(6, 107);
            this.lblEstimatedDuration.Name = "lblEstimatedDuration";
            this.lblEstimatedDuration.Size = new System.Drawing.Size(92, 20);
            this.lblEstimatedDuration.TabIndex = 5;
            this.lblEstimatedDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstimatedEnd
            // 
            this.lblEstimatedEnd.Location = new System.Drawing.Point(6, 69);
            this.lblEstimatedEnd.Name = "lblEstimatedEnd";
            this.lblEstimatedEnd.Size = new System.Drawing.Size(92, 20);
            this.lblEstimatedEnd.TabIndex = 4;
            // 
            // lblEstimatedStart
            // 
            this.lblEstimatedStart.Location = new System.Drawing.Point(6, 31);
            this.lblEstimatedStart.Name = "lblEstimatedStart";
            this.lblEstimatedStart.Size = new System.Drawing.Size(92, 20);
            this.lblEstimatedStart.TabIndex = 3;
            // 
            // lblEstimatedDurationLabel
            // 
            this.lblEstimatedDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstimatedDurationLabel.Location = new System.Drawing.Point(6, 92);
            this.lblEstimatedDurationLabel.Name = "lblEstimatedDurationLabel";
            this.lblEstimatedDurationLabel.Size = new System.Drawing.Size(92, 15);
            this.lblEstimatedDurationLabel.TabIndex = 2;
            this.lblEstimatedDurationLabel.Text = "Duração:";
            // 
            // lblEstimatedEndLabel
            // 
            this.lblEstimatedEndLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstimatedEndLabel.Location = new System.Drawing.Point(6, 54);
            this.lblEstimatedEndLabel.Name = "lblEstimatedEndLabel";
            this.lblEstimatedEndLabel.Size = new System.Drawing.Size(92, 15);
            this.lblEstimatedEndLabel.TabIndex = 1;
            this.lblEstimatedEndLabel.Text = "Fim:";
            // 
            // lblEstimatedStartLabel
            // 
            this.lblEstimatedStartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstimatedStartLabel.Location = new System.Drawing.Point(6, 16);
            this.lblEstimatedStartLabel.Name = "lblEstimatedStartLabel";
            this.lblEstimatedStartLabel.Size = new System.Drawing.Size(92, 15);
            this.lblEstimatedStartLabel.TabIndex = 0;
            this.lblEstimatedStartLabel.Text = "Inicio:";
            // 
            // gbObsReport
            // 
            this.gbObsReport.Controls.Add(this.lblObservations);
            this.gbObsReport.Location = new System.Drawing.Point(131, 5);
            this.gbObsReport.Name = "gbObsReport";
            this.gbObsReport.Size = new System.Drawing.Size(522, 55);
            this.gbObsReport.TabIndex = 7;
            this.gbObsReport.TabStop = false;
            this.gbObsReport.Text = "Observações do técnico";
            // 
            // lblObservations
            // 
            this.lblObservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObservations.Location = new System.Drawing.Point(3, 16);
            this.lblObservations.Name = "lblObservations";
            this.lblObservations.Size = new System.Drawing.Size(516, 36);
            this.lblObservations.TabIndex = 6;
            // 
            // gbMaterials
            // 
            this.gbMaterials.Controls.Add(this.dgvUnlistedMaterials);
            this.gbMaterials.Controls.Add(this.dgvMaterials);
            this.gbMaterials.Location = new System.Drawing.Point(131, 66);
            this.gbMaterials.Name = "gbMaterials";
            this.gbMaterials.Size = new System.Drawing.Size(522, 213);
            this.gbMaterials.TabIndex = 8;
            this.gbMaterials.TabStop = false;
            this.gbMaterials.Text = "Materiais";
            // 
            // dgvUnlistedMaterials
            // 
            this.dgvUnlistedMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUnlistedMaterials.AutoGenerateColumns = false;
            this.dgvUnlistedMaterials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnlistedMaterials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn,
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn,
            this.Cost,
            this.Price});
            this.dgvUnlistedMaterials.DataSource = this.interventionUnlistedMaterialBindingSource;
            this.dgvUnlistedMaterials.Location = new System.Drawing.Point(9, 129);
            this.dgvUnlistedMaterials.Name = "dgvUnlistedMaterials";
            this.dgvUnlistedMaterials.Size = new System.Drawing.Size(507, 78);
            this.dgvUnlistedMaterials.TabIndex = 1;
            this.dgvUnlistedMaterials.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvUnlistedMaterials_CellValidating);
            // 
            // unlistedMaterialDescriptionDataGridViewTextBoxColumn
            // 
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn.HeaderText = "Descrição";
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn.MaxInputLength = 200;
            this.unlistedMaterialDescriptionDataGridViewTextBoxColumn.Name = "unlistedMaterialDescriptionDataGridViewTextBoxColumn";
            // 
            // unlistedMaterialQuantityDataGridViewTextBoxColumn
            // 
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.AllowNegative = false;
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.DecimalLength = 2;
            cellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle5.Format = "F2";
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.DefaultCellStyle = cellStyle5;
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.HeaderText = "Quantidade";
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.MaxInputLength = 9;
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.Name = "unlistedMaterialQuantityDataGridViewTextBoxColumn";
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.ShowNullWhenZero = true;
            this.unlistedMaterialQuantityDataGridViewTextBoxColumn.Width = 87;
            // 
            // Cost
            // 
            this.Cost.AllowNegative = false;
            this.Cost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Cost.DataPropertyName = "Cost";
            this.Cost.DecimalLength = 2;
            cellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle6.Format = "F2";
            this.Cost.DefaultCellStyle = cellStyle6;
            this.Cost.HeaderText = "Custo";
            this.Cost.MaxInputLength = 9;
            this.Cost.Name = "Cost";
            this.Cost.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cost.Width = 59;
            // 
            // Price
            // 
            this.Price.AllowNegative = false;
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Price.DataPropertyName = "Price";
            this.Price.DecimalLength = 2;
            cellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle3.Format = "F2";
            this.Price.DefaultCellStyle = cellStyle3;
            this.Price.HeaderText = "Preço";
            this.Price.MaxInputLength = 9;
            this.Price.Name = "Price";
            this.Price.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Price.Width = 60;
            // 
            // interventionUnlistedMaterialBindingSource
            // 
            this.interventionUnlistedMaterialBindingSource.DataSource = typeof(VELTADEX.Maintenance.Entities.InterventionUnlistedMaterial);
            // 
            // dgvMaterials
            // 
            this.dgvMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMaterials.AutoGenerateColumns = false;
            this.dgvMaterials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.materialNameDataGridViewTextBoxColumn,
            this.Quantity});
            this.dgvMaterials.DataSource = this.interventionMaterialEntityModelBindingSource;
            this.dgvMaterials.Location = new System.Drawing.Point(9, 19);
            this.dgvMaterials.Name = "dgvMaterials";
            this.dgvMaterials.Size = new System.Drawing.Size(507, 104);
            this.dgvMaterials.TabIndex = 0;
            this.dgvMaterials.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMaterials_CellValidating);
            this.dgvMaterials.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMaterials_DataError);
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
            cellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle7.Format = "F2";
            this.Quantity.DefaultCellStyle = cellStyle7;
            this.Quantity.HeaderText = "Quantidade";
            this.Quantity.MaxInputLength = 9;
            this.Quantity.Name = "Quantity";
            this.Quantity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Quantity.ShowNullWhenZero = true;
            this.Quantity.Width = 87;
            // 
            // interventionMaterialEntityModelBindingSource
            // 
            this.interventionMaterialEntityModelBindingSource.DataSource = typeof(VELTADEX.Maintenance.Entities.EntityModels.InterventionMaterialEntityModel);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn1.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 200;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // tNumEditDataGridViewColumn1
            // 
            this.tNumEditDataGridViewColumn1.AllowNegative = false;
            this.tNumEditDataGridViewColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tNumEditDataGridViewColumn1.DataPropertyName = "Quantity";
            this.tNumEditDataGridViewColumn1.DecimalLength = 2;
            cellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle1.Format = "F2";
            this.tNumEditDataGridViewColumn1.DefaultCellStyle = cellStyle1;
            this.tNumEditDataGridViewColumn1.HeaderText = "Quantidade";
            this.tNumEditDataGridViewColumn1.MaxInputLength = 9;
            this.tNumEditDataGridViewColumn1.Name = "tNumEditDataGridViewColumn1";
            this.tNumEditDataGridViewColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tNumEditDataGridViewColumn1.ShowNullWhenZero = true;
            // 
            // tNumEditDataGridViewColumn2
            // 
            this.tNumEditDataGridViewColumn2.AllowNegative = false;
            this.tNumEditDataGridViewColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tNumEditDataGridViewColumn2.DataPropertyName = "Cost";
            this.tNumEditDataGridViewColumn2.DecimalLength = 2;
            cellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle4.Format = "F2";
            this.tNumEditDataGridViewColumn2.DefaultCellStyle = cellStyle4;
            this.tNumEditDataGridViewColumn2.HeaderText = "Custo";
            this.tNumEditDataGridViewColumn2.MaxInputLength = 9;
            this.tNumEditDataGridViewColumn2.Name = "tNumEditDataGridViewColumn2";
            this.tNumEditDataGridViewColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tNumEditDataGridViewColumn3
            // 
            this.tNumEditDataGridViewColumn3.AllowNegative = false;
            this.tNumEditDataGridViewColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tNumEditDataGridViewColumn3.DataPropertyName = "Price";
            this.tNumEditDataGridViewColumn3.DecimalLength = 2;
            cellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle8.Format = "F2";
            this.tNumEditDataGridViewColumn3.DefaultCellStyle = cellStyle8;
            this.tNumEditDataGridViewColumn3.HeaderText = "Preço";
            this.tNumEditDataGridViewColumn3.MaxInputLength = 9;
            this.tNumEditDataGridViewColumn3.Name = "tNumEditDataGridViewColumn3";
            this.tNumEditDataGridViewColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoComplete = false;
            this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewComboBoxColumn1.HeaderText = "Descrição";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tNumEditDataGridViewColumn4
            // 
            this.tNumEditDataGridViewColumn4.AllowNegative = false;
            this.tNumEditDataGridViewColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tNumEditDataGridViewColumn4.DataPropertyName = "Quantity";
            this.tNumEditDataGridViewColumn4.DecimalLength = 2;
            cellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle2.Format = "F2";
            this.tNumEditDataGridViewColumn4.DefaultCellStyle = cellStyle2;
            this.tNumEditDataGridViewColumn4.HeaderText = "Quantidade";
            this.tNumEditDataGridViewColumn4.MaxInputLength = 9;
            this.tNumEditDataGridViewColumn4.Name = "tNumEditDataGridViewColumn4";
            this.tNumEditDataGridViewColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tNumEditDataGridViewColumn4.ShowNullWhenZero = true;
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            this.dataGridViewNumericUpDownColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewNumericUpDownColumn1.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "F0";
            this.dataGridViewNumericUpDownColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewNumericUpDownColumn1.HeaderText = "Quantidade";
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewNumericUpDownColumn2
            // 
            this.dataGridViewNumericUpDownColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewNumericUpDownColumn2.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "F0";
            this.dataGridViewNumericUpDownColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewNumericUpDownColumn2.HeaderText = "Quantidade";
            this.dataGridViewNumericUpDownColumn2.Name = "dataGridViewNumericUpDownColumn2";
            this.dataGridViewNumericUpDownColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Quantity";
            this.dataGridViewTextBoxColumn2.HeaderText = "Quantidade";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn3.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 200;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Quantity";
            this.dataGridViewTextBoxColumn4.HeaderText = "Quantidade";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // gbDocs
            // 
            this.gbDocs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbDocs.Controls.Add(this.lstDocumento);
            this.gbDocs.Location = new System.Drawing.Point(659, 5);
            this.gbDocs.Name = "gbDocs";
            this.gbDocs.Size = new System.Drawing.Size(160, 141);
            this.gbDocs.TabIndex = 65;
            this.gbDocs.TabStop = false;
            this.gbDocs.Text = "Documentos:";
            // 
            // lstDocumento
            // 
            this.lstDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDocumento.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstDocumento.Location = new System.Drawing.Point(6, 19);
            this.lstDocumento.Name = "lstDocumento";
            this.lstDocumento.ShowGroups = false;
            this.lstDocumento.Size = new System.Drawing.Size(148, 116);
            this.lstDocumento.TabIndex = 62;
            this.lstDocumento.UseCompatibleStateImageBehavior = false;
            this.lstDocumento.DoubleClick += new System.EventHandler(this.lstDocumento_DoubleClick);
            // 
            // gbImages
            // 
            this.gbImages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbImages.Controls.Add(this.lstImagem);
            this.gbImages.Location = new System.Drawing.Point(659, 145);
            this.gbImages.Name = "gbImages";
            this.gbImages.Size = new System.Drawing.Size(160, 134);
            this.gbImages.TabIndex = 66;
            this.gbImages.TabStop = false;
            this.gbImages.Text = "Images:";
            // 
            // lstImagem
            // 
            this.lstImagem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstImagem.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstImagem.Location = new System.Drawing.Point(6, 19);
            this.lstImagem.Name = "lstImagem";
            this.lstImagem.ShowGroups = false;
            this.lstImagem.Size = new System.Drawing.Size(148, 109);
            this.lstImagem.TabIndex = 62;
            this.lstImagem.UseCompatibleStateImageBehavior = false;
            this.lstImagem.DoubleClick += new System.EventHandler(this.lstImagem_DoubleClick);
            // 
            // ctlInterventionReportEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbImages);
            this.Controls.Add(this.gbDocs);
            this.Controls.Add(this.gbMaterials);
            this.Controls.Add(this.gbObsReport);
            this.Controls.Add(this.gbEstimated);
            this.Controls.Add(this.gbReported);
            this.MaximumSize = new System.Drawing.Size(822, 282);
            this.MinimumSize = new System.Drawing.Size(822, 282);
            this.Name = "ctlInterventionReportEditor";
            this.Size = new System.Drawing.Size(822, 282);
            this.gbReported.ResumeLayout(false);
            this.gbReported.PerformLayout();
            this.gbEstimated.ResumeLayout(false);
            this.gbObsReport.ResumeLayout(false);
            this.gbMaterials.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnlistedMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionUnlistedMaterialBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionMaterialEntityModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.gbDocs.ResumeLayout(false);
            this.gbImages.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace VELTADEX.Views.Maintenance
{
    partial class frmInterventionExternalPayment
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
            this.lblInterventionLabel = new System.Windows.Forms.Label();
            this.lblIntervention = new System.Windows.Forms.Label();
            this.lblTechnicianLabel = new System.Windows.Forms.Label();
            this.lblTechnician = new System.Windows.Forms.Label();
            this.lblCommonholdLabel = new System.Windows.Forms.Label();
            this.lblCommonhold = new System.Windows.Forms.Label();
            this.lblInitialObservationsLabel = new System.Windows.Forms.Label();
            this.lblInitialObservations = new System.Windows.Forms.Label();
            this.lblDateStart = new System.Windows.Forms.Label();
            this.lblServices = new System.Windows.Forms.Label();
            this.lblMaterials = new System.Windows.Forms.Label();
            this.lblObservations = new System.Windows.Forms.Label();
            this.lblTotalServicesLabel = new System.Windows.Forms.Label();
            this.lblTotalServices = new System.Windows.Forms.Label();
            this.lblTotalMaterialsLabel = new System.Windows.Forms.Label();
            this.lblTotalMaterials = new System.Windows.Forms.Label();
            this.lblTotalLabel = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.dgvServices = new System.Windows.Forms.DataGridView();
            this.colServiceDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServiceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsServices = new System.Windows.Forms.BindingSource(this.components);
            this.dgvMaterials = new System.Windows.Forms.DataGridView();
            this.colMaterialDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaterialValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsMaterials = new System.Windows.Forms.BindingSource(this.components);
            this.txtObservations = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterials)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblInterventionLabel.AutoSize = true;
            this.lblInterventionLabel.Location = new System.Drawing.Point(12, 12);
            this.lblInterventionLabel.Name = "lblInterventionLabel";
            this.lblInterventionLabel.Text = "Intervenção:";
            this.lblIntervention.AutoSize = true;
            this.lblIntervention.Location = new System.Drawing.Point(95, 12);
            this.lblIntervention.Name = "lblIntervention";
            this.lblTechnicianLabel.AutoSize = true;
            this.lblTechnicianLabel.Location = new System.Drawing.Point(200, 12);
            this.lblTechnicianLabel.Name = "lblTechnicianLabel";
            this.lblTechnicianLabel.Text = "Técnico:";
            this.lblTechnician.AutoSize = true;
            this.lblTechnician.Location = new System.Drawing.Point(260, 12);
            this.lblTechnician.Name = "lblTechnician";
            this.lblCommonholdLabel.AutoSize = true;
            this.lblCommonholdLabel.Location = new System.Drawing.Point(12, 32);
            this.lblCommonholdLabel.Name = "lblCommonholdLabel";
            this.lblCommonholdLabel.Text = "Condomínio:";
            this.lblCommonhold.AutoSize = true;
            this.lblCommonhold.Location = new System.Drawing.Point(95, 32);
            this.lblCommonhold.Name = "lblCommonhold";
            this.lblInitialObservationsLabel.AutoSize = true;
            this.lblInitialObservationsLabel.Location = new System.Drawing.Point(12, 52);
            this.lblInitialObservationsLabel.Name = "lblInitialObservationsLabel";
            this.lblInitialObservationsLabel.Text = "Observações:";
            this.lblInitialObservations.AutoSize = true;
            this.lblInitialObservations.Location = new System.Drawing.Point(95, 52);
            this.lblInitialObservations.Name = "lblInitialObservations";
            this.lblDateStart.AutoSize = true;
            this.lblDateStart.Location = new System.Drawing.Point(12, 82);
            this.lblDateStart.Name = "lblDateStart";
            this.lblDateStart.Text = "Data de início:";
            this.lblServices.AutoSize = true;
            this.lblServices.Location = new System.Drawing.Point(12, 110);
            this.lblServices.Name = "lblServices";
            this.lblServices.Text = "Serviços";
            this.lblMaterials.AutoSize = true;
            this.lblMaterials.Location = new System.Drawing.Point(312, 110);
            this.lblMaterials.Name = "lblMaterials";
            this.lblMaterials.Text = "Materiais";
            this.lblObservations.AutoSize = true;
            this.lblObservations.Location = new System.Drawing.Point(12, 300);
            this.lblObservations.Name = "lblObservations";
            this.lblObservations.Text = "Observações do relatório:";
            this.lblTotalServicesLabel.AutoSize = true;
            this.lblTotalServicesLabel.Location = new System.Drawing.Point(12, 395);
            this.lblTotalServicesLabel.Name = "lblTotalServicesLabel";
            this.lblTotalServicesLabel.Text = "Total Serviços:";
            this.lblTotalServices.AutoSize = true;
            this.lblTotalServices.Location = new System.Drawing.Point(110, 395);
            this.lblTotalServices.Name = "lblTotalServices";
            this.lblTotalServices.Text = "0";
            this.lblTotalMaterialsLabel.AutoSize = true;
            this.lblTotalMaterialsLabel.Location = new System.Drawing.Point(200, 395);
            this.lblTotalMaterialsLabel.Name = "lblTotalMaterialsLabel";
            this.lblTotalMaterialsLabel.Text = "Total Materiais:";
            this.lblTotalMaterials.AutoSize = true;
            this.lblTotalMaterials.Location = new System.Drawing.Point(300, 395);
            this.lblTotalMaterials.Name = "lblTotalMaterials";
            this.lblTotalMaterials.Text = "0";
            this.lblTotalLabel.AutoSize = true;
            this.lblTotalLabel.Location = new System.Drawing.Point(400, 395);
            this.lblTotalLabel.Name = "lblTotalLabel";
            this.lblTotalLabel.Text = "Total:";
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(440, 395);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0";
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateStart.Location = new System.Drawing.Point(95, 78);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(110, 20);
            this.dtpDateStart.TabIndex = 0;
            // 
            // dgvServices
            // 
            this.dgvServices.AutoGenerateColumns = false;
            this.dgvServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colServiceDescription, this.colServiceValue });
            this.dgvServices.DataSource = this.bsServices;
            this.dgvServices.Location = new System.Drawing.Point(12, 126);
            this.dgvServices.Name = "dgvServices";
            this.dgvServices.RowHeadersVisible = false;
            this.dgvServices.Size = new System.Drawing.Size(290, 165);
            this.dgvServices.TabIndex = 1;
            this.dgvServices.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CellValidating);
            this.dgvServices.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_RowValidated);
            this.colServiceDescription.DataPropertyName = "Description";
            this.colServiceDescription.FillWeight = 200F;
            this.colServiceDescription.HeaderText = "Descrição";
            this.colServiceDescription.Name = "colServiceDescription";
            this.colServiceValue.DataPropertyName = "Value";
            this.colServiceValue.DefaultCellStyle.Format = "N2";
            this.colServiceValue.HeaderText = "Valor";
            this.colServiceValue.Name = "colServiceValue";
            // 
            // dgvMaterials
            // 
            this.dgvMaterials.AutoGenerateColumns = false;
            this.dgvMaterials.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaterials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colMaterialDescription, this.colMaterialValue });
            this.dgvMaterials.DataSource = this.bsMaterials;
            this.dgvMaterials.Location = new System.Drawing.Point(312, 126);
            this.dgvMaterials.Name = "dgvMaterials";
            this.dgvMaterials.RowHeadersVisible = false;
            this.dgvMaterials.Size = new System.Drawing.Size(290, 165);
            this.dgvMaterials.TabIndex = 2;
            this.dgvMaterials.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CellValidating);
            this.dgvMaterials.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_RowValidated);
            this.colMaterialDescription.DataPropertyName = "Description";
            this.colMaterialDescription.FillWeight = 200F;
            this.colMaterialDescription.HeaderText = "Descrição";
            this.colMaterialDescription.Name = "colMaterialDescription";
            this.colMaterialValue.DataPropertyName = "Value";
            this.colMaterialValue.DefaultCellStyle.Format = "N2";
            this.colMaterialValue.HeaderText = "Valor";
            this.colMaterialValue.Name = "colMaterialValue";
            // 
            // txtObservations
            // 
            this.txtObservations.Location = new System.Drawing.Point(12, 316);
            this.txtObservations.Multiline = true;
            this.txtObservations.Name = "txtObservations";
            this.txtObservations.Size = new System.Drawing.Size(590, 70);
            this.txtObservations.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(446, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Gravar";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(527, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancelar";
            // 
            // frmInterventionExternalPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 455);
            this.Controls.Add(this.lblInterventionLabel);
            this.Controls.Add(this.lblIntervention);
            this.Controls.Add(this.lblTechnicianLabel);
            this.Controls.Add(this.lblTechnician);
            this.Controls.Add(this.lblCommonholdLabel);
            this.Controls.Add(this.lblCommonhold);
            this.Controls.Add(this.lblInitialObservationsLabel);
            this.Controls.Add(this.lblInitialObservations);
            this.Controls.Add(this.lblDateStart);
            this.Controls.Add(this.lblServices);
            this.Controls.Add(this.lblMaterials);
            this.Controls.Add(this.lblObservations);
            this.Controls.Add(this.lblTotalServicesLabel);
            this.Controls.Add(this.lblTotalServices);
            this.Controls.Add(this.lblTotalMaterialsLabel);
            this.Controls.Add(this.lblTotalMaterials);
            this.Controls.Add(this.lblTotalLabel);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.dgvServices);
            this.Controls.Add(this.dgvMaterials);
            this.Controls.Add(this.txtObservations);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInterventionExternalPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pagamento de Intervenção Externa";
            this.Load += new System.EventHandler(this.frmInterventionExternalPayment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaterials)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInterventionLabel;
        private System.Windows.Forms.Label lblIntervention;
        private System.Windows.Forms.Label lblTechnicianLabel;
        private System.Windows.Forms.Label lblTechnician;
        private System.Windows.Forms.Label lblCommonholdLabel;
        private System.Windows.Forms.Label lblCommonhold;
        private System.Windows.Forms.Label lblInitialObservationsLabel;
        private System.Windows.Forms.Label lblInitialObservations;
        private System.Windows.Forms.Label lblDateStart;
        private System.Windows.Forms.Label lblServices;
        private System.Windows.Forms.Label lblMaterials;
        private System.Windows.Forms.Label lblObservations;
        private System.Windows.Forms.Label lblTotalServicesLabel;
        private System.Windows.Forms.Label lblTotalServices;
        private System.Windows.Forms.Label lblTotalMaterialsLabel;
        private System.Windows.Forms.Label lblTotalMaterials;
        private System.Windows.Forms.Label lblTotalLabel;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.DataGridView dgvServices;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceValue;
        private System.Windows.Forms.BindingSource bsServices;
        private System.Windows.Forms.DataGridView dgvMaterials;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaterialDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaterialValue;
        private System.Windows.Forms.BindingSource bsMaterials;
        private System.Windows.Forms.TextBox txtObservations;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

namespace VELTADEX.Views.FinancialMovements
{
    partial class frmCheckfFinancialMovements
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
            this.lblCondominio = new System.Windows.Forms.Label();
            this.ctlCommonholdAutoComplete = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.lblMes = new System.Windows.Forms.Label();
            this.datePickerMonth = new System.Windows.Forms.DateTimePicker();
            this.checkMonth = new System.Windows.Forms.CheckBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dataGridMovements = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMovements)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(8, 12);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Text = "Condomínio";
            // 
            // ctlCommonholdAutoComplete
            // 
            this.ctlCommonholdAutoComplete.Location = new System.Drawing.Point(80, 8);
            this.ctlCommonholdAutoComplete.MaximumSize = new System.Drawing.Size(687, 21);
            this.ctlCommonholdAutoComplete.MinimumSize = new System.Drawing.Size(87, 21);
            this.ctlCommonholdAutoComplete.Name = "ctlCommonholdAutoComplete";
            this.ctlCommonholdAutoComplete.Size = new System.Drawing.Size(344, 21);
            this.ctlCommonholdAutoComplete.TabIndex = 0;
            // 
            // lblMes
            // 
            this.lblMes.AutoSize = true;
            this.lblMes.Location = new System.Drawing.Point(436, 12);
            this.lblMes.Name = "lblMes";
            this.lblMes.Text = "Mês";
            // 
            // datePickerMonth
            // 
            this.datePickerMonth.CustomFormat = "MM/yyyy";
            this.datePickerMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerMonth.Location = new System.Drawing.Point(468, 8);
            this.datePickerMonth.Name = "datePickerMonth";
            this.datePickerMonth.Size = new System.Drawing.Size(80, 20);
            this.datePickerMonth.TabIndex = 1;
            // 
            // checkMonth
            // 
            this.checkMonth.AutoSize = true;
            this.checkMonth.Checked = true;
            this.checkMonth.Location = new System.Drawing.Point(556, 10);
            this.checkMonth.Name = "checkMonth";
            this.checkMonth.TabIndex = 2;
            this.checkMonth.Text = "Só o mês";
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(640, 7);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(75, 23);
            this.btnPesquisar.TabIndex = 3;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dataGridMovements
            // 
            this.dataGridMovements.AllowUserToAddRows = false;
            this.dataGridMovements.AllowUserToDeleteRows = false;
            this.dataGridMovements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridMovements.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridMovements.Location = new System.Drawing.Point(8, 40);
            this.dataGridMovements.MultiSelect = false;
            this.dataGridMovements.Name = "dataGridMovements";
            this.dataGridMovements.ReadOnly = true;
            this.dataGridMovements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMovements.Size = new System.Drawing.Size(784, 400);
            this.dataGridMovements.TabIndex = 4;
            this.dataGridMovements.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMovements_CellContentClick);
            this.dataGridMovements.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMovements_CellDoubleClick);
            // 
            // frmCheckfFinancialMovements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.ctlCommonholdAutoComplete);
            this.Controls.Add(this.lblMes);
            this.Controls.Add(this.datePickerMonth);
            this.Controls.Add(this.checkMonth);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dataGridMovements);
            this.Name = "frmCheckfFinancialMovements";
            this.Text = "Conferir movimentos financeiros";
            this.Load += new System.EventHandler(this.frmCheckfFinancialMovements_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMovements)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCondominio;
        private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCommonholdAutoComplete;
        private System.Windows.Forms.Label lblMes;
        private System.Windows.Forms.DateTimePicker datePickerMonth;
        private System.Windows.Forms.CheckBox checkMonth;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dataGridMovements;
    }
}

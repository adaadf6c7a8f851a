namespace VELTADEX.Views
{
    partial class frmAusencia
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
            this.txtCondominio = new System.Windows.Forms.TextBox();
            this.lblAssembleia = new System.Windows.Forms.Label();
            this.txtAssembleia = new System.Windows.Forms.TextBox();
            this.lblAta = new System.Windows.Forms.Label();
            this.numAta = new System.Windows.Forms.NumericUpDown();
            this.lblData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.dgvAusentes = new System.Windows.Forms.DataGridView();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnGerar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAusentes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(12, 15);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Text = "Condomínio:";
            // 
            // txtCondominio
            // 
            this.txtCondominio.Location = new System.Drawing.Point(130, 12);
            this.txtCondominio.Name = "txtCondominio";
            this.txtCondominio.Size = new System.Drawing.Size(420, 20);
            this.txtCondominio.TabIndex = 0;
            this.txtCondominio.ReadOnly = true;
            // 
            // lblAssembleia
            // 
            this.lblAssembleia.AutoSize = true;
            this.lblAssembleia.Location = new System.Drawing.Point(12, 41);
            this.lblAssembleia.Name = "lblAssembleia";
            this.lblAssembleia.Text = "Assembleia:";
            // 
            // txtAssembleia
            // 
            this.txtAssembleia.Location = new System.Drawing.Point(130, 38);
            this.txtAssembleia.Name = "txtAssembleia";
            this.txtAssembleia.Size = new System.Drawing.Size(110, 20);
            this.txtAssembleia.TabIndex = 1;
            this.txtAssembleia.ReadOnly = true;
            // 
            // lblAta
            // 
            this.lblAta.AutoSize = true;
            this.lblAta.Location = new System.Drawing.Point(12, 67);
            this.lblAta.Name = "lblAta";
            this.lblAta.Text = "Ata nº:";
            // 
            // numAta
            // 
            this.numAta.Location = new System.Drawing.Point(130, 64);
            this.numAta.Name = "numAta";
            this.numAta.Size = new System.Drawing.Size(70, 20);
            this.numAta.TabIndex = 2;
            this.numAta.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 93);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data:";
            // 
            // dtpData
            // 
            this.dtpData.Location = new System.Drawing.Point(130, 90);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(110, 20);
            this.dtpData.TabIndex = 3;
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dgvAusentes
            // 
            this.dgvAusentes.Location = new System.Drawing.Point(12, 116);
            this.dgvAusentes.Name = "dgvAusentes";
            this.dgvAusentes.Size = new System.Drawing.Size(538, 260);
            this.dgvAusentes.TabIndex = 4;
            this.dgvAusentes.AllowUserToAddRows = false;
            this.dgvAusentes.AllowUserToDeleteRows = false;
            this.dgvAusentes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAusentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(475, 388);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 5;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(394, 388);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(75, 23);
            this.btnGerar.TabIndex = 6;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // frmAusencia
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(562, 423);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.txtCondominio);
            this.Controls.Add(this.lblAssembleia);
            this.Controls.Add(this.txtAssembleia);
            this.Controls.Add(this.lblAta);
            this.Controls.Add(this.numAta);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.dtpData);
            this.Controls.Add(this.dgvAusentes);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnGerar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAusencia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gerar relatório de ausências";
            this.Load += new System.EventHandler(this.frmAusencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAusentes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.TextBox txtCondominio;
        private System.Windows.Forms.Label lblAssembleia;
        private System.Windows.Forms.TextBox txtAssembleia;
        private System.Windows.Forms.Label lblAta;
        private System.Windows.Forms.NumericUpDown numAta;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.DataGridView dgvAusentes;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnGerar;
    }
}

namespace VELTADEX.Views
{
    partial class frmConvocatoria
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
            this.lblLocal = new System.Windows.Forms.Label();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.dgvPagadores = new System.Windows.Forms.DataGridView();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnGerar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagadores)).BeginInit();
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
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Location = new System.Drawing.Point(12, 93);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Text = "Local:";
            // 
            // txtLocal
            // 
            this.txtLocal.Location = new System.Drawing.Point(130, 90);
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Size = new System.Drawing.Size(420, 20);
            this.txtLocal.TabIndex = 3;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 119);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data:";
            // 
            // dtpData
            // 
            this.dtpData.Location = new System.Drawing.Point(130, 116);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(110, 20);
            this.dtpData.TabIndex = 4;
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // dgvPagadores
            // 
            this.dgvPagadores.Location = new System.Drawing.Point(12, 142);
            this.dgvPagadores.Name = "dgvPagadores";
            this.dgvPagadores.Size = new System.Drawing.Size(538, 260);
            this.dgvPagadores.TabIndex = 5;
            this.dgvPagadores.AllowUserToAddRows = false;
            this.dgvPagadores.AllowUserToDeleteRows = false;
            this.dgvPagadores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPagadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(475, 414);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 6;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(394, 414);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(75, 23);
            this.btnGerar.TabIndex = 7;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // frmConvocatoria
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(562, 449);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.txtCondominio);
            this.Controls.Add(this.lblAssembleia);
            this.Controls.Add(this.txtAssembleia);
            this.Controls.Add(this.lblAta);
            this.Controls.Add(this.numAta);
            this.Controls.Add(this.lblLocal);
            this.Controls.Add(this.txtLocal);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.dtpData);
            this.Controls.Add(this.dgvPagadores);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnGerar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvocatoria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gerar convocatórias";
            this.Load += new System.EventHandler(this.frmConvocatoria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagadores)).EndInit();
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
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.DataGridView dgvPagadores;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnGerar;
    }
}

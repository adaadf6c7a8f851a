namespace VELTADEX.Views.Documentos
{
    partial class frmCircularesRegistosCarta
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
            this.dgvRegistos = new System.Windows.Forms.DataGridView();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFracao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRegisto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAgrupar = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRegistos
            // 
            this.dgvRegistos.AllowUserToAddRows = false;
            this.dgvRegistos.AllowUserToDeleteRows = false;
            this.dgvRegistos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRegistos.AutoGenerateColumns = false;
            this.dgvRegistos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegistos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNome, this.colFracao, this.colAR, this.colRegisto });
            this.dgvRegistos.Location = new System.Drawing.Point(8, 8);
            this.dgvRegistos.Name = "dgvRegistos";
            this.dgvRegistos.RowHeadersVisible = false;
            this.dgvRegistos.Size = new System.Drawing.Size(584, 300);
            this.dgvRegistos.TabIndex = 0;
            // 
            // columns
            // 
            this.colNome.DataPropertyName = "Nome";
            this.colNome.FillWeight = 200F;
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colFracao.DataPropertyName = "UnitName";
            this.colFracao.HeaderText = "Fracção";
            this.colFracao.Name = "colFracao";
            this.colFracao.ReadOnly = true;
            this.colAR.DataPropertyName = "NotificationRegisteredAndConfirmed";
            this.colAR.FillWeight = 50F;
            this.colAR.HeaderText = "Com AR";
            this.colAR.Name = "colAR";
            this.colAR.ReadOnly = true;
            this.colRegisto.DataPropertyName = "NotificationRecordId";
            this.colRegisto.HeaderText = "Nº de registo";
            this.colRegisto.Name = "colRegisto";
            // 
            // chkAgrupar
            // 
            this.chkAgrupar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAgrupar.AutoSize = true;
            this.chkAgrupar.Location = new System.Drawing.Point(8, 320);
            this.chkAgrupar.Name = "chkAgrupar";
            this.chkAgrupar.TabIndex = 1;
            this.chkAgrupar.Text = "Um só registo para todas as cartas";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(436, 316);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(517, 316);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            // 
            // frmCircularesRegistosCarta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(600, 347);
            this.Controls.Add(this.dgvRegistos);
            this.Controls.Add(this.chkAgrupar);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancelar);
            this.Name = "frmCircularesRegistosCarta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registos das cartas";
            this.Load += new System.EventHandler(this.frmCircularesRegistosCarta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvRegistos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFracao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegisto;
        private System.Windows.Forms.CheckBox chkAgrupar;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancelar;
    }
}

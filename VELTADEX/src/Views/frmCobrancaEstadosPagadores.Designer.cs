namespace VELTADEX.Views
{
    partial class frmCobrancaEstadosPagadores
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
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.btnCarregar = new System.Windows.Forms.Button();
            this.dgvEstados = new System.Windows.Forms.DataGridView();
            this.colPagador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstado = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnGravar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstados)).BeginInit();
            this.SuspendLayout();
            // 
            // cbCondominio
            // 
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.Location = new System.Drawing.Point(8, 8);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(380, 21);
            this.cbCondominio.TabIndex = 0;
            // 
            // btnCarregar
            // 
            this.btnCarregar.Location = new System.Drawing.Point(396, 7);
            this.btnCarregar.Name = "btnCarregar";
            this.btnCarregar.Size = new System.Drawing.Size(75, 23);
            this.btnCarregar.TabIndex = 1;
            this.btnCarregar.Text = "Carregar";
            this.btnCarregar.Click += new System.EventHandler(this.btnCarregar_Click);
            // 
            // dgvEstados
            // 
            this.dgvEstados.AllowUserToAddRows = false;
            this.dgvEstados.AllowUserToDeleteRows = false;
            this.dgvEstados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEstados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEstados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colPagador, this.colEstado });
            this.dgvEstados.Location = new System.Drawing.Point(8, 36);
            this.dgvEstados.Name = "dgvEstados";
            this.dgvEstados.Size = new System.Drawing.Size(544, 300);
            this.dgvEstados.TabIndex = 2;
            // 
            // colPagador
            // 
            this.colPagador.HeaderText = "Pagador";
            this.colPagador.Name = "colPagador";
            this.colPagador.ReadOnly = true;
            // 
            // colEstado
            // 
            this.colEstado.HeaderText = "Estado de cobrança";
            this.colEstado.Name = "colEstado";
            // 
            // btnGravar
            // 
            this.btnGravar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGravar.Location = new System.Drawing.Point(477, 344);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 3;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // frmCobrancaEstadosPagadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 375);
            this.Controls.Add(this.cbCondominio);
            this.Controls.Add(this.btnCarregar);
            this.Controls.Add(this.dgvEstados);
            this.Controls.Add(this.btnGravar);
            this.Name = "frmCobrancaEstadosPagadores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estados de cobrança dos pagadores";
            this.Load += new System.EventHandler(this.frmCobrancaEstadosPagadores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstados)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.Button btnCarregar;
        private System.Windows.Forms.DataGridView dgvEstados;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPagador;
        private System.Windows.Forms.DataGridViewComboBoxColumn colEstado;
        private System.Windows.Forms.Button btnGravar;
    }
}

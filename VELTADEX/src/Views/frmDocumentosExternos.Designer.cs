namespace VELTADEX.Views
{
    partial class frmDocumentosExternos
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
            this.ctlCondominio = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.lblRelativo = new System.Windows.Forms.Label();
            this.cbRelativo = new System.Windows.Forms.ComboBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.dgvDocumentos = new System.Windows.Forms.DataGridView();
            this.btnNovo = new System.Windows.Forms.Button();
            this.btnAbrir = new System.Windows.Forms.Button();
            this.btnApagar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(8, 12);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Text = "Condomínio:";
            // 
            // ctlCondominio
            // 
            this.ctlCondominio.Location = new System.Drawing.Point(80, 8);
            this.ctlCondominio.Name = "ctlCondominio";
            this.ctlCondominio.Size = new System.Drawing.Size(600, 21);
            this.ctlCondominio.TabIndex = 0;
            this.ctlCondominio.Selected += new System.EventHandler<System.EventArgs>(this.Filtro_Changed);
            // 
            // lblRelativo
            // 
            this.lblRelativo.AutoSize = true;
            this.lblRelativo.Location = new System.Drawing.Point(8, 41);
            this.lblRelativo.Name = "lblRelativo";
            this.lblRelativo.Text = "Relativo a:";
            // 
            // cbRelativo
            // 
            this.cbRelativo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRelativo.Location = new System.Drawing.Point(80, 37);
            this.cbRelativo.Name = "cbRelativo";
            this.cbRelativo.Size = new System.Drawing.Size(200, 21);
            this.cbRelativo.TabIndex = 1;
            this.cbRelativo.SelectionChangeCommitted += new System.EventHandler(this.Filtro_Changed);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(300, 41);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Tipo:";
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.Location = new System.Drawing.Point(340, 37);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(260, 21);
            this.cbTipo.TabIndex = 2;
            this.cbTipo.SelectionChangeCommitted += new System.EventHandler(this.Filtro_Changed);
            // 
            // dgvDocumentos
            // 
            this.dgvDocumentos.AllowUserToAddRows = false;
            this.dgvDocumentos.AllowUserToDeleteRows = false;
            this.dgvDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDocumentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDocumentos.Location = new System.Drawing.Point(8, 66);
            this.dgvDocumentos.MultiSelect = false;
            this.dgvDocumentos.Name = "dgvDocumentos";
            this.dgvDocumentos.ReadOnly = true;
            this.dgvDocumentos.RowHeadersVisible = false;
            this.dgvDocumentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocumentos.Size = new System.Drawing.Size(784, 340);
            this.dgvDocumentos.TabIndex = 3;
            this.dgvDocumentos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocumentos_CellDoubleClick);
            // 
            // btnNovo
            // 
            this.btnNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNovo.Location = new System.Drawing.Point(555, 414);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(75, 23);
            this.btnNovo.TabIndex = 4;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnAbrir
            // 
            this.btnAbrir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbrir.Location = new System.Drawing.Point(636, 414);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(75, 23);
            this.btnAbrir.TabIndex = 5;
            this.btnAbrir.Text = "Abrir";
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // btnApagar
            // 
            this.btnApagar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApagar.Location = new System.Drawing.Point(717, 414);
            this.btnApagar.Name = "btnApagar";
            this.btnApagar.Size = new System.Drawing.Size(75, 23);
            this.btnApagar.TabIndex = 6;
            this.btnApagar.Text = "Apagar";
            this.btnApagar.Click += new System.EventHandler(this.btnApagar_Click);
            // 
            // frmDocumentosExternos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 445);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.ctlCondominio);
            this.Controls.Add(this.lblRelativo);
            this.Controls.Add(this.cbRelativo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.cbTipo);
            this.Controls.Add(this.dgvDocumentos);
            this.Controls.Add(this.btnNovo);
            this.Controls.Add(this.btnAbrir);
            this.Controls.Add(this.btnApagar);
            this.Name = "frmDocumentosExternos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Documentos externos";
            this.Load += new System.EventHandler(this.frmDocumentosExternos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCondominio;
        private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCondominio;
        private System.Windows.Forms.Label lblRelativo;
        private System.Windows.Forms.ComboBox cbRelativo;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.DataGridView dgvDocumentos;
        private System.Windows.Forms.Button btnNovo;
        private System.Windows.Forms.Button btnAbrir;
        private System.Windows.Forms.Button btnApagar;
    }
}

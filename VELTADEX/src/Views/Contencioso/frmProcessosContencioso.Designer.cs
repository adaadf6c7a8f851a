namespace VELTADEX.Views.Contencioso
{
    partial class frmProcessosContencioso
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
            this.btnNovo = new System.Windows.Forms.Button();
            this.dgvProcessos = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcessos)).BeginInit();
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
            // btnNovo
            // 
            this.btnNovo.Location = new System.Drawing.Point(477, 7);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(100, 23);
            this.btnNovo.TabIndex = 2;
            this.btnNovo.Text = "Novo processo";
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // dgvProcessos
            // 
            this.dgvProcessos.AllowUserToAddRows = false;
            this.dgvProcessos.AllowUserToDeleteRows = false;
            this.dgvProcessos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProcessos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProcessos.Location = new System.Drawing.Point(8, 36);
            this.dgvProcessos.MultiSelect = false;
            this.dgvProcessos.Name = "dgvProcessos";
            this.dgvProcessos.ReadOnly = true;
            this.dgvProcessos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProcessos.Size = new System.Drawing.Size(624, 320);
            this.dgvProcessos.TabIndex = 3;
            this.dgvProcessos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProcessos_CellDoubleClick);
            // 
            // frmProcessosContencioso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 364);
            this.Controls.Add(this.cbCondominio);
            this.Controls.Add(this.btnCarregar);
            this.Controls.Add(this.btnNovo);
            this.Controls.Add(this.dgvProcessos);
            this.Name = "frmProcessosContencioso";
            this.Text = "Processos de contencioso";
            this.Load += new System.EventHandler(this.frmProcessosContencioso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProcessos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.Button btnCarregar;
        private System.Windows.Forms.Button btnNovo;
        private System.Windows.Forms.DataGridView dgvProcessos;
    }
}

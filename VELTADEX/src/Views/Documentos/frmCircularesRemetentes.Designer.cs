namespace VELTADEX.Views.Documentos
{
    partial class frmCircularesRemetentes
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
            this.dgvRemetentes = new System.Windows.Forms.DataGridView();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFracao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCarta = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSimples = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRegistada = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRegistadaAR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDebitos = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemetentes)).BeginInit();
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
            this.ctlCondominio.Selected += new System.EventHandler<System.EventArgs>(this.ctlCondominio_Selected);
            // 
            // dgvRemetentes
            // 
            this.dgvRemetentes.AllowUserToAddRows = false;
            this.dgvRemetentes.AllowUserToDeleteRows = false;
            this.dgvRemetentes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRemetentes.AutoGenerateColumns = false;
            this.dgvRemetentes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRemetentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNome, this.colFracao, this.colEmail, this.colCarta, this.colSimples, this.colRegistada, this.colRegistadaAR, this.colDebitos});
            this.dgvRemetentes.Location = new System.Drawing.Point(8, 38);
            this.dgvRemetentes.Name = "dgvRemetentes";
            this.dgvRemetentes.RowHeadersVisible = false;
            this.dgvRemetentes.Size = new System.Drawing.Size(784, 370);
            this.dgvRemetentes.TabIndex = 1;
            this.dgvRemetentes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRemetentes_CellValueChanged);
            this.dgvRemetentes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvRemetentes_CurrentCellDirtyStateChanged);
            // 
            // columns
            // 
            this.colNome.DataPropertyName = "Nome";
            this.colNome.FillWeight = 200F;
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colFracao.DataPropertyName = "UnitName";
            this.colFracao.FillWeight = 120F;
            this.colFracao.HeaderText = "Fracção";
            this.colFracao.Name = "colFracao";
            this.colFracao.ReadOnly = true;
            this.colEmail.DataPropertyName = "NotificationByEmail";
            this.colEmail.HeaderText = "Email";
            this.colEmail.Name = "colEmail";
            this.colCarta.DataPropertyName = "NotificationByPaper";
            this.colCarta.HeaderText = "Carta";
            this.colCarta.Name = "colCarta";
            this.colSimples.DataPropertyName = "NotificationSimple";
            this.colSimples.HeaderText = "Simples";
            this.colSimples.Name = "colSimples";
            this.colRegistada.DataPropertyName = "NotificationRegistered";
            this.colRegistada.HeaderText = "Registada";
            this.colRegistada.Name = "colRegistada";
            this.colRegistadaAR.DataPropertyName = "NotificationRegisteredAndConfirmed";
            this.colRegistadaAR.HeaderText = "Registada c/ AR";
            this.colRegistadaAR.Name = "colRegistadaAR";
            this.colDebitos.DataPropertyName = "CalculateDebit";
            this.colDebitos.HeaderText = "Incluir débitos";
            this.colDebitos.Name = "colDebitos";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(636, 416);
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
            this.btnCancelar.Location = new System.Drawing.Point(717, 416);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            // 
            // frmCircularesRemetentes
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(800, 447);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.ctlCondominio);
            this.Controls.Add(this.dgvRemetentes);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancelar);
            this.Name = "frmCircularesRemetentes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remetentes";
            this.Load += new System.EventHandler(this.frmCircularesRemetentes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemetentes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCondominio;
        private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCondominio;
        private System.Windows.Forms.DataGridView dgvRemetentes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFracao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCarta;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSimples;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRegistada;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRegistadaAR;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDebitos;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancelar;
    }
}

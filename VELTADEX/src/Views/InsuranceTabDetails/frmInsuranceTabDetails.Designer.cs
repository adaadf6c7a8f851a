namespace VELTADEX.Views.InsuranceTabDetails
{
    partial class frmInsuranceTabDetails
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
            this.lblInicio = new System.Windows.Forms.Label();
            this.txtInicio = new System.Windows.Forms.TextBox();
            this.lblFim = new System.Windows.Forms.Label();
            this.txtFim = new System.Windows.Forms.TextBox();
            this.lblVencimento = new System.Windows.Forms.Label();
            this.txtVencimento = new System.Windows.Forms.TextBox();
            this.lblObrigatorio = new System.Windows.Forms.Label();
            this.txtObrigatorio = new System.Windows.Forms.TextBox();
            this.lblCapital = new System.Windows.Forms.Label();
            this.txtCapital = new System.Windows.Forms.TextBox();
            this.lblPremio = new System.Windows.Forms.Label();
            this.txtPremio = new System.Windows.Forms.TextBox();
            this.lblSemFracoes = new System.Windows.Forms.Label();
            this.dgvFracoes = new System.Windows.Forms.DataGridView();
            this.btnFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFracoes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.Location = new System.Drawing.Point(12, 15);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Text = "Início:";
            // 
            // txtInicio
            // 
            this.txtInicio.Location = new System.Drawing.Point(130, 12);
            this.txtInicio.Name = "txtInicio";
            this.txtInicio.Size = new System.Drawing.Size(110, 20);
            this.txtInicio.TabIndex = 0;
            this.txtInicio.ReadOnly = true;
            // 
            // lblFim
            // 
            this.lblFim.AutoSize = true;
            this.lblFim.Location = new System.Drawing.Point(12, 41);
            this.lblFim.Name = "lblFim";
            this.lblFim.Text = "Fim:";
            // 
            // txtFim
            // 
            this.txtFim.Location = new System.Drawing.Point(130, 38);
            this.txtFim.Name = "txtFim";
            this.txtFim.Size = new System.Drawing.Size(110, 20);
            this.txtFim.TabIndex = 1;
            this.txtFim.ReadOnly = true;
            // 
            // lblVencimento
            // 
            this.lblVencimento.AutoSize = true;
            this.lblVencimento.Location = new System.Drawing.Point(12, 67);
            this.lblVencimento.Name = "lblVencimento";
            this.lblVencimento.Text = "Vencimento:";
            // 
            // txtVencimento
            // 
            this.txtVencimento.Location = new System.Drawing.Point(130, 64);
            this.txtVencimento.Name = "txtVencimento";
            this.txtVencimento.Size = new System.Drawing.Size(110, 20);
            this.txtVencimento.TabIndex = 2;
            this.txtVencimento.ReadOnly = true;
            // 
            // lblObrigatorio
            // 
            this.lblObrigatorio.AutoSize = true;
            this.lblObrigatorio.Location = new System.Drawing.Point(12, 93);
            this.lblObrigatorio.Name = "lblObrigatorio";
            this.lblObrigatorio.Text = "Capital obrigatório:";
            // 
            // txtObrigatorio
            // 
            this.txtObrigatorio.Location = new System.Drawing.Point(130, 90);
            this.txtObrigatorio.Name = "txtObrigatorio";
            this.txtObrigatorio.Size = new System.Drawing.Size(110, 20);
            this.txtObrigatorio.TabIndex = 3;
            this.txtObrigatorio.ReadOnly = true;
            this.txtObrigatorio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapital
            // 
            this.lblCapital.AutoSize = true;
            this.lblCapital.Location = new System.Drawing.Point(12, 119);
            this.lblCapital.Name = "lblCapital";
            this.lblCapital.Text = "Capital:";
            // 
            // txtCapital
            // 
            this.txtCapital.Location = new System.Drawing.Point(130, 116);
            this.txtCapital.Name = "txtCapital";
            this.txtCapital.Size = new System.Drawing.Size(110, 20);
            this.txtCapital.TabIndex = 4;
            this.txtCapital.ReadOnly = true;
            this.txtCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPremio
            // 
            this.lblPremio.AutoSize = true;
            this.lblPremio.Location = new System.Drawing.Point(12, 145);
            this.lblPremio.Name = "lblPremio";
            this.lblPremio.Text = "Prémio:";
            // 
            // txtPremio
            // 
            this.txtPremio.Location = new System.Drawing.Point(130, 142);
            this.txtPremio.Name = "txtPremio";
            this.txtPremio.Size = new System.Drawing.Size(110, 20);
            this.txtPremio.TabIndex = 5;
            this.txtPremio.ReadOnly = true;
            this.txtPremio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSemFracoes
            // 
            this.lblSemFracoes.Location = new System.Drawing.Point(12, 168);
            this.lblSemFracoes.Name = "lblSemFracoes";
            this.lblSemFracoes.Size = new System.Drawing.Size(300, 15);
            this.lblSemFracoes.TabIndex = 6;
            this.lblSemFracoes.Text = "O condomínio não tem frações para repartir o seguro.";
            this.lblSemFracoes.Visible = false;
            // 
            // dgvFracoes
            // 
            this.dgvFracoes.Location = new System.Drawing.Point(12, 189);
            this.dgvFracoes.Name = "dgvFracoes";
            this.dgvFracoes.Size = new System.Drawing.Size(818, 260);
            this.dgvFracoes.TabIndex = 7;
            this.dgvFracoes.AllowUserToAddRows = false;
            this.dgvFracoes.AllowUserToDeleteRows = false;
            this.dgvFracoes.ReadOnly = true;
            this.dgvFracoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvFracoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(755, 461);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 8;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmInsuranceTabDetails
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(842, 496);
            this.Controls.Add(this.lblInicio);
            this.Controls.Add(this.txtInicio);
            this.Controls.Add(this.lblFim);
            this.Controls.Add(this.txtFim);
            this.Controls.Add(this.lblVencimento);
            this.Controls.Add(this.txtVencimento);
            this.Controls.Add(this.lblObrigatorio);
            this.Controls.Add(this.txtObrigatorio);
            this.Controls.Add(this.lblCapital);
            this.Controls.Add(this.txtCapital);
            this.Controls.Add(this.lblPremio);
            this.Controls.Add(this.txtPremio);
            this.Controls.Add(this.lblSemFracoes);
            this.Controls.Add(this.dgvFracoes);
            this.Controls.Add(this.btnFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsuranceTabDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Atualização do seguro";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFracoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.TextBox txtInicio;
        private System.Windows.Forms.Label lblFim;
        private System.Windows.Forms.TextBox txtFim;
        private System.Windows.Forms.Label lblVencimento;
        private System.Windows.Forms.TextBox txtVencimento;
        private System.Windows.Forms.Label lblObrigatorio;
        private System.Windows.Forms.TextBox txtObrigatorio;
        private System.Windows.Forms.Label lblCapital;
        private System.Windows.Forms.TextBox txtCapital;
        private System.Windows.Forms.Label lblPremio;
        private System.Windows.Forms.TextBox txtPremio;
        private System.Windows.Forms.Label lblSemFracoes;
        private System.Windows.Forms.DataGridView dgvFracoes;
        private System.Windows.Forms.Button btnFechar;
    }
}

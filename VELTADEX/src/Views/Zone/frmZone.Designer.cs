namespace VELTADEX.Views.Zone
{
    partial class frmZone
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
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblMorada = new System.Windows.Forms.Label();
            this.txtMorada = new System.Windows.Forms.TextBox();
            this.lblGestaoCorrente = new System.Windows.Forms.Label();
            this.numGestaoCorrente = new System.Windows.Forms.NumericUpDown();
            this.lblFundoReserva = new System.Windows.Forms.Label();
            this.numFundoReserva = new System.Windows.Forms.NumericUpDown();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numGestaoCorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFundoReserva)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(12, 15);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Text = "Descrição:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(150, 12);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(240, 20);
            this.txtDescricao.TabIndex = 0;
            // 
            // lblMorada
            // 
            this.lblMorada.AutoSize = true;
            this.lblMorada.Location = new System.Drawing.Point(12, 41);
            this.lblMorada.Name = "lblMorada";
            this.lblMorada.Text = "Morada:";
            // 
            // txtMorada
            // 
            this.txtMorada.Location = new System.Drawing.Point(150, 38);
            this.txtMorada.Name = "txtMorada";
            this.txtMorada.Size = new System.Drawing.Size(240, 20);
            this.txtMorada.TabIndex = 1;
            // 
            // lblGestaoCorrente
            // 
            this.lblGestaoCorrente.AutoSize = true;
            this.lblGestaoCorrente.Location = new System.Drawing.Point(12, 67);
            this.lblGestaoCorrente.Name = "lblGestaoCorrente";
            this.lblGestaoCorrente.Text = "Saldo Gestão Corrente:";
            // 
            // numGestaoCorrente
            // 
            this.numGestaoCorrente.Location = new System.Drawing.Point(150, 64);
            this.numGestaoCorrente.Name = "numGestaoCorrente";
            this.numGestaoCorrente.Size = new System.Drawing.Size(110, 20);
            this.numGestaoCorrente.TabIndex = 2;
            this.numGestaoCorrente.DecimalPlaces = 2;
            this.numGestaoCorrente.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numGestaoCorrente.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numGestaoCorrente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFundoReserva
            // 
            this.lblFundoReserva.AutoSize = true;
            this.lblFundoReserva.Location = new System.Drawing.Point(12, 93);
            this.lblFundoReserva.Name = "lblFundoReserva";
            this.lblFundoReserva.Text = "Saldo Fundo de Reserva:";
            // 
            // numFundoReserva
            // 
            this.numFundoReserva.Location = new System.Drawing.Point(150, 90);
            this.numFundoReserva.Name = "numFundoReserva";
            this.numFundoReserva.Size = new System.Drawing.Size(110, 20);
            this.numFundoReserva.TabIndex = 3;
            this.numFundoReserva.DecimalPlaces = 2;
            this.numFundoReserva.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numFundoReserva.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numFundoReserva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(315, 122);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(234, 122);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 5;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // frmZone
            // 
            this.AcceptButton = this.btnGravar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(402, 157);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblMorada);
            this.Controls.Add(this.txtMorada);
            this.Controls.Add(this.lblGestaoCorrente);
            this.Controls.Add(this.numGestaoCorrente);
            this.Controls.Add(this.lblFundoReserva);
            this.Controls.Add(this.numFundoReserva);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zona";
            ((System.ComponentModel.ISupportInitialize)(this.numGestaoCorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFundoReserva)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label lblMorada;
        private System.Windows.Forms.TextBox txtMorada;
        private System.Windows.Forms.Label lblGestaoCorrente;
        private System.Windows.Forms.NumericUpDown numGestaoCorrente;
        private System.Windows.Forms.Label lblFundoReserva;
        private System.Windows.Forms.NumericUpDown numFundoReserva;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnGravar;
    }
}

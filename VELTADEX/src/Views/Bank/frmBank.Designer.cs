namespace VELTADEX.Views.Bank
{
    partial class frmBank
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
            this.lblBanco = new System.Windows.Forms.Label();
            this.txtBanco = new System.Windows.Forms.TextBox();
            this.lblConta = new System.Windows.Forms.Label();
            this.txtConta = new System.Windows.Forms.TextBox();
            this.lblNIB = new System.Windows.Forms.Label();
            this.txtNIB = new System.Windows.Forms.TextBox();
            this.lblTipoConta = new System.Windows.Forms.Label();
            this.cbTipoConta = new System.Windows.Forms.ComboBox();
            this.lblTitular = new System.Windows.Forms.Label();
            this.txtTitular = new System.Windows.Forms.TextBox();
            this.lblAgencia = new System.Windows.Forms.Label();
            this.txtAgencia = new System.Windows.Forms.TextBox();
            this.lblGestor = new System.Windows.Forms.Label();
            this.txtGestor = new System.Windows.Forms.TextBox();
            this.lblMorada = new System.Windows.Forms.Label();
            this.txtMorada = new System.Windows.Forms.TextBox();
            this.lblTelefones = new System.Windows.Forms.Label();
            this.txtTelefones = new System.Windows.Forms.TextBox();
            this.lblAbertura = new System.Windows.Forms.Label();
            this.dtpAbertura = new System.Windows.Forms.DateTimePicker();
            this.lblObs = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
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
            this.txtCondominio.Size = new System.Drawing.Size(260, 20);
            this.txtCondominio.TabIndex = 0;
            this.txtCondominio.ReadOnly = true;
            // 
            // lblBanco
            // 
            this.lblBanco.AutoSize = true;
            this.lblBanco.Location = new System.Drawing.Point(12, 41);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Text = "Banco:";
            // 
            // txtBanco
            // 
            this.txtBanco.Location = new System.Drawing.Point(130, 38);
            this.txtBanco.Name = "txtBanco";
            this.txtBanco.Size = new System.Drawing.Size(260, 20);
            this.txtBanco.TabIndex = 1;
            // 
            // lblConta
            // 
            this.lblConta.AutoSize = true;
            this.lblConta.Location = new System.Drawing.Point(12, 67);
            this.lblConta.Name = "lblConta";
            this.lblConta.Text = "Nº Conta:";
            // 
            // txtConta
            // 
            this.txtConta.Location = new System.Drawing.Point(130, 64);
            this.txtConta.Name = "txtConta";
            this.txtConta.Size = new System.Drawing.Size(260, 20);
            this.txtConta.TabIndex = 2;
            // 
            // lblNIB
            // 
            this.lblNIB.AutoSize = true;
            this.lblNIB.Location = new System.Drawing.Point(12, 93);
            this.lblNIB.Name = "lblNIB";
            this.lblNIB.Text = "NIB:";
            // 
            // txtNIB
            // 
            this.txtNIB.Location = new System.Drawing.Point(130, 90);
            this.txtNIB.Name = "txtNIB";
            this.txtNIB.Size = new System.Drawing.Size(260, 20);
            this.txtNIB.TabIndex = 3;
            // 
            // lblTipoConta
            // 
            this.lblTipoConta.AutoSize = true;
            this.lblTipoConta.Location = new System.Drawing.Point(12, 119);
            this.lblTipoConta.Name = "lblTipoConta";
            this.lblTipoConta.Text = "Tipo de conta:";
            // 
            // cbTipoConta
            // 
            this.cbTipoConta.Location = new System.Drawing.Point(130, 116);
            this.cbTipoConta.Name = "cbTipoConta";
            this.cbTipoConta.Size = new System.Drawing.Size(260, 21);
            this.cbTipoConta.TabIndex = 4;
            this.cbTipoConta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTitular
            // 
            this.lblTitular.AutoSize = true;
            this.lblTitular.Location = new System.Drawing.Point(12, 146);
            this.lblTitular.Name = "lblTitular";
            this.lblTitular.Text = "Titular:";
            // 
            // txtTitular
            // 
            this.txtTitular.Location = new System.Drawing.Point(130, 143);
            this.txtTitular.Name = "txtTitular";
            this.txtTitular.Size = new System.Drawing.Size(260, 20);
            this.txtTitular.TabIndex = 5;
            // 
            // lblAgencia
            // 
            this.lblAgencia.AutoSize = true;
            this.lblAgencia.Location = new System.Drawing.Point(12, 172);
            this.lblAgencia.Name = "lblAgencia";
            this.lblAgencia.Text = "Agência:";
            // 
            // txtAgencia
            // 
            this.txtAgencia.Location = new System.Drawing.Point(130, 169);
            this.txtAgencia.Name = "txtAgencia";
            this.txtAgencia.Size = new System.Drawing.Size(260, 20);
            this.txtAgencia.TabIndex = 6;
            // 
            // lblGestor
            // 
            this.lblGestor.AutoSize = true;
            this.lblGestor.Location = new System.Drawing.Point(12, 198);
            this.lblGestor.Name = "lblGestor";
            this.lblGestor.Text = "Gestor:";
            // 
            // txtGestor
            // 
            this.txtGestor.Location = new System.Drawing.Point(130, 195);
            this.txtGestor.Name = "txtGestor";
            this.txtGestor.Size = new System.Drawing.Size(260, 20);
            this.txtGestor.TabIndex = 7;
            // 
            // lblMorada
            // 
            this.lblMorada.AutoSize = true;
            this.lblMorada.Location = new System.Drawing.Point(12, 224);
            this.lblMorada.Name = "lblMorada";
            this.lblMorada.Text = "Morada:";
            // 
            // txtMorada
            // 
            this.txtMorada.Location = new System.Drawing.Point(130, 221);
            this.txtMorada.Name = "txtMorada";
            this.txtMorada.Size = new System.Drawing.Size(260, 20);
            this.txtMorada.TabIndex = 8;
            // 
            // lblTelefones
            // 
            this.lblTelefones.AutoSize = true;
            this.lblTelefones.Location = new System.Drawing.Point(12, 250);
            this.lblTelefones.Name = "lblTelefones";
            this.lblTelefones.Text = "Telefones:";
            // 
            // txtTelefones
            // 
            this.txtTelefones.Location = new System.Drawing.Point(130, 247);
            this.txtTelefones.Name = "txtTelefones";
            this.txtTelefones.Size = new System.Drawing.Size(260, 20);
            this.txtTelefones.TabIndex = 9;
            // 
            // lblAbertura
            // 
            this.lblAbertura.AutoSize = true;
            this.lblAbertura.Location = new System.Drawing.Point(12, 276);
            this.lblAbertura.Name = "lblAbertura";
            this.lblAbertura.Text = "Data de abertura:";
            // 
            // dtpAbertura
            // 
            this.dtpAbertura.Location = new System.Drawing.Point(130, 273);
            this.dtpAbertura.Name = "dtpAbertura";
            this.dtpAbertura.Size = new System.Drawing.Size(110, 20);
            this.dtpAbertura.TabIndex = 10;
            this.dtpAbertura.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAbertura.ShowCheckBox = true;
            // 
            // lblObs
            // 
            this.lblObs.AutoSize = true;
            this.lblObs.Location = new System.Drawing.Point(12, 302);
            this.lblObs.Name = "lblObs";
            this.lblObs.Text = "Observações:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(130, 299);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(260, 60);
            this.txtObs.TabIndex = 11;
            this.txtObs.Multiline = true;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(315, 371);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 12;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(234, 371);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 13;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // frmBank
            // 
            this.AcceptButton = this.btnGravar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(402, 406);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.txtCondominio);
            this.Controls.Add(this.lblBanco);
            this.Controls.Add(this.txtBanco);
            this.Controls.Add(this.lblConta);
            this.Controls.Add(this.txtConta);
            this.Controls.Add(this.lblNIB);
            this.Controls.Add(this.txtNIB);
            this.Controls.Add(this.lblTipoConta);
            this.Controls.Add(this.cbTipoConta);
            this.Controls.Add(this.lblTitular);
            this.Controls.Add(this.txtTitular);
            this.Controls.Add(this.lblAgencia);
            this.Controls.Add(this.txtAgencia);
            this.Controls.Add(this.lblGestor);
            this.Controls.Add(this.txtGestor);
            this.Controls.Add(this.lblMorada);
            this.Controls.Add(this.txtMorada);
            this.Controls.Add(this.lblTelefones);
            this.Controls.Add(this.txtTelefones);
            this.Controls.Add(this.lblAbertura);
            this.Controls.Add(this.dtpAbertura);
            this.Controls.Add(this.lblObs);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBank";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conta bancária";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.TextBox txtCondominio;
        private System.Windows.Forms.Label lblBanco;
        private System.Windows.Forms.TextBox txtBanco;
        private System.Windows.Forms.Label lblConta;
        private System.Windows.Forms.TextBox txtConta;
        private System.Windows.Forms.Label lblNIB;
        private System.Windows.Forms.TextBox txtNIB;
        private System.Windows.Forms.Label lblTipoConta;
        private System.Windows.Forms.ComboBox cbTipoConta;
        private System.Windows.Forms.Label lblTitular;
        private System.Windows.Forms.TextBox txtTitular;
        private System.Windows.Forms.Label lblAgencia;
        private System.Windows.Forms.TextBox txtAgencia;
        private System.Windows.Forms.Label lblGestor;
        private System.Windows.Forms.TextBox txtGestor;
        private System.Windows.Forms.Label lblMorada;
        private System.Windows.Forms.TextBox txtMorada;
        private System.Windows.Forms.Label lblTelefones;
        private System.Windows.Forms.TextBox txtTelefones;
        private System.Windows.Forms.Label lblAbertura;
        private System.Windows.Forms.DateTimePicker dtpAbertura;
        private System.Windows.Forms.Label lblObs;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnGravar;
    }
}

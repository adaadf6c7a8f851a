namespace VELTADEX.Views
{
    partial class frmDocumentosAssembleiasCriar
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
            this.lblPagador = new System.Windows.Forms.Label();
            this.txtPagador = new System.Windows.Forms.TextBox();
            this.lblAta = new System.Windows.Forms.Label();
            this.numAta = new System.Windows.Forms.NumericUpDown();
            this.chkAprovacaoContas = new System.Windows.Forms.CheckBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.lblFicheiro = new System.Windows.Forms.Label();
            this.txtFicheiro = new System.Windows.Forms.TextBox();
            this.chkNotificar = new System.Windows.Forms.CheckBox();
            this.lblAusentes = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnProcurar = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numAta)).BeginInit();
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
            this.txtCondominio.Size = new System.Drawing.Size(300, 20);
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
            // lblPagador
            // 
            this.lblPagador.AutoSize = true;
            this.lblPagador.Location = new System.Drawing.Point(12, 67);
            this.lblPagador.Name = "lblPagador";
            this.lblPagador.Text = "Pagador:";
            // 
            // txtPagador
            // 
            this.txtPagador.Location = new System.Drawing.Point(130, 64);
            this.txtPagador.Name = "txtPagador";
            this.txtPagador.Size = new System.Drawing.Size(300, 20);
            this.txtPagador.TabIndex = 2;
            this.txtPagador.ReadOnly = true;
            // 
            // lblAta
            // 
            this.lblAta.AutoSize = true;
            this.lblAta.Location = new System.Drawing.Point(12, 93);
            this.lblAta.Name = "lblAta";
            this.lblAta.Text = "Ata nº:";
            // 
            // numAta
            // 
            this.numAta.Location = new System.Drawing.Point(130, 90);
            this.numAta.Name = "numAta";
            this.numAta.Size = new System.Drawing.Size(70, 20);
            this.numAta.TabIndex = 3;
            this.numAta.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            // 
            // chkAprovacaoContas
            // 
            this.chkAprovacaoContas.Location = new System.Drawing.Point(130, 116);
            this.chkAprovacaoContas.Name = "chkAprovacaoContas";
            this.chkAprovacaoContas.Size = new System.Drawing.Size(300, 20);
            this.chkAprovacaoContas.TabIndex = 4;
            this.chkAprovacaoContas.Text = "Aprovação de contas";
            this.chkAprovacaoContas.UseVisualStyleBackColor = true;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 145);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data do documento:";
            // 
            // dtpData
            // 
            this.dtpData.Location = new System.Drawing.Point(130, 142);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(110, 20);
            this.dtpData.TabIndex = 5;
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblFicheiro
            // 
            this.lblFicheiro.AutoSize = true;
            this.lblFicheiro.Location = new System.Drawing.Point(12, 171);
            this.lblFicheiro.Name = "lblFicheiro";
            this.lblFicheiro.Text = "Ficheiro:";
            // 
            // txtFicheiro
            // 
            this.txtFicheiro.Location = new System.Drawing.Point(130, 168);
            this.txtFicheiro.Name = "txtFicheiro";
            this.txtFicheiro.Size = new System.Drawing.Size(219, 20);
            this.txtFicheiro.TabIndex = 6;
            this.txtFicheiro.ReadOnly = true;
            // 
            // btnProcurar
            // 
            this.btnProcurar.Location = new System.Drawing.Point(355, 167);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(75, 23);
            this.btnProcurar.TabIndex = 20;
            this.btnProcurar.Text = "Procurar...";
            this.btnProcurar.UseVisualStyleBackColor = true;
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // chkNotificar
            // 
            this.chkNotificar.Location = new System.Drawing.Point(130, 194);
            this.chkNotificar.Name = "chkNotificar";
            this.chkNotificar.Size = new System.Drawing.Size(300, 20);
            this.chkNotificar.TabIndex = 7;
            this.chkNotificar.Text = "Enviar aviso por e-mail aos serviços";
            this.chkNotificar.UseVisualStyleBackColor = true;
            // 
            // lblAusentes
            // 
            this.lblAusentes.Location = new System.Drawing.Point(130, 220);
            this.lblAusentes.Name = "lblAusentes";
            this.lblAusentes.Size = new System.Drawing.Size(300, 15);
            this.lblAusentes.TabIndex = 8;
            this.lblAusentes.Text = "";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(355, 247);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 9;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(274, 247);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 10;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // frmDocumentosAssembleiasCriar
            // 
            this.AcceptButton = this.btnGravar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(442, 282);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.txtCondominio);
            this.Controls.Add(this.lblAssembleia);
            this.Controls.Add(this.txtAssembleia);
            this.Controls.Add(this.lblPagador);
            this.Controls.Add(this.txtPagador);
            this.Controls.Add(this.lblAta);
            this.Controls.Add(this.numAta);
            this.Controls.Add(this.chkAprovacaoContas);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.dtpData);
            this.Controls.Add(this.lblFicheiro);
            this.Controls.Add(this.txtFicheiro);
            this.Controls.Add(this.btnProcurar);
            this.Controls.Add(this.chkNotificar);
            this.Controls.Add(this.lblAusentes);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocumentosAssembleiasCriar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anexar documento da assembleia";
            this.Load += new System.EventHandler(this.frmDocumentosAssembleiasCriar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.TextBox txtCondominio;
        private System.Windows.Forms.Label lblAssembleia;
        private System.Windows.Forms.TextBox txtAssembleia;
        private System.Windows.Forms.Label lblPagador;
        private System.Windows.Forms.TextBox txtPagador;
        private System.Windows.Forms.Label lblAta;
        private System.Windows.Forms.NumericUpDown numAta;
        private System.Windows.Forms.CheckBox chkAprovacaoContas;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.Label lblFicheiro;
        private System.Windows.Forms.TextBox txtFicheiro;
        private System.Windows.Forms.CheckBox chkNotificar;
        private System.Windows.Forms.Label lblAusentes;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnProcurar;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

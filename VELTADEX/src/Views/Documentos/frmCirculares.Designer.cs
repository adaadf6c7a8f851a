namespace VELTADEX.Views.Documentos
{
    partial class frmCirculares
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
            this.gbRemetentes = new System.Windows.Forms.GroupBox();
            this.btnRemetentes = new System.Windows.Forms.Button();
            this.lblCondominioLabel = new System.Windows.Forms.Label();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.lblEmailLabel = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblCartaLabel = new System.Windows.Forms.Label();
            this.lblCarta = new System.Windows.Forms.Label();
            this.gbTexto = new System.Windows.Forms.GroupBox();
            this.lblLocal = new System.Windows.Forms.Label();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.lblAssunto = new System.Windows.Forms.Label();
            this.txtAssunto = new System.Windows.Forms.TextBox();
            this.lblCorpo = new System.Windows.Forms.Label();
            this.txtCorpo = new System.Windows.Forms.TextBox();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.gbAnexos = new System.Windows.Forms.GroupBox();
            this.lstAnexos = new System.Windows.Forms.ListBox();
            this.btnAnexar = new System.Windows.Forms.Button();
            this.btnRemoverAnexo = new System.Windows.Forms.Button();
            this.btnTestar = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.ofdAnexos = new System.Windows.Forms.OpenFileDialog();
            this.gbRemetentes.SuspendLayout();
            this.gbTexto.SuspendLayout();
            this.gbAnexos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRemetentes
            // 
            this.gbRemetentes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRemetentes.Controls.Add(this.btnRemetentes);
            this.gbRemetentes.Controls.Add(this.lblCondominioLabel);
            this.gbRemetentes.Controls.Add(this.lblCondominio);
            this.gbRemetentes.Controls.Add(this.lblEmailLabel);
            this.gbRemetentes.Controls.Add(this.lblEmail);
            this.gbRemetentes.Controls.Add(this.lblCartaLabel);
            this.gbRemetentes.Controls.Add(this.lblCarta);
            this.gbRemetentes.Location = new System.Drawing.Point(8, 4);
            this.gbRemetentes.Name = "gbRemetentes";
            this.gbRemetentes.Size = new System.Drawing.Size(784, 52);
            this.gbRemetentes.TabIndex = 0;
            this.gbRemetentes.TabStop = false;
            this.gbRemetentes.Text = "Remetentes";
            // 
            // btnRemetentes
            // 
            this.btnRemetentes.Location = new System.Drawing.Point(9, 19);
            this.btnRemetentes.Name = "btnRemetentes";
            this.btnRemetentes.Size = new System.Drawing.Size(154, 23);
            this.btnRemetentes.TabIndex = 0;
            this.btnRemetentes.Text = "Seleccionar Remetentes";
            this.btnRemetentes.Click += new System.EventHandler(this.btnRemetentes_Click);
            // 
            // labels of gbRemetentes
            // 
            this.lblCondominioLabel.AutoSize = true;
            this.lblCondominioLabel.Location = new System.Drawing.Point(180, 16);
            this.lblCondominioLabel.Name = "lblCondominioLabel";
            this.lblCondominioLabel.Text = "Condomínio:";
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(255, 16);
            this.lblCondominio.Name = "lblCondominio";
            this.lblEmailLabel.AutoSize = true;
            this.lblEmailLabel.Location = new System.Drawing.Point(180, 31);
            this.lblEmailLabel.Name = "lblEmailLabel";
            this.lblEmailLabel.Text = "Envio por Email:";
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(280, 31);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "0";
            this.lblCartaLabel.AutoSize = true;
            this.lblCartaLabel.Location = new System.Drawing.Point(320, 31);
            this.lblCartaLabel.Name = "lblCartaLabel";
            this.lblCartaLabel.Text = "Envio por Carta:";
            this.lblCarta.AutoSize = true;
            this.lblCarta.Location = new System.Drawing.Point(420, 31);
            this.lblCarta.Name = "lblCarta";
            this.lblCarta.Text = "0";
            // 
            // gbTexto
            // 
            this.gbTexto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTexto.Controls.Add(this.lblLocal);
            this.gbTexto.Controls.Add(this.txtLocal);
            this.gbTexto.Controls.Add(this.lblData);
            this.gbTexto.Controls.Add(this.dtpData);
            this.gbTexto.Controls.Add(this.lblAssunto);
            this.gbTexto.Controls.Add(this.txtAssunto);
            this.gbTexto.Controls.Add(this.lblCorpo);
            this.gbTexto.Controls.Add(this.txtCorpo);
            this.gbTexto.Controls.Add(this.lblMensagem);
            this.gbTexto.Controls.Add(this.txtMensagem);
            this.gbTexto.Location = new System.Drawing.Point(8, 60);
            this.gbTexto.Name = "gbTexto";
            this.gbTexto.Size = new System.Drawing.Size(784, 360);
            this.gbTexto.TabIndex = 1;
            this.gbTexto.TabStop = false;
            this.gbTexto.Text = "Texto";
            // 
            // lblLocal, txtLocal, lblData, dtpData
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Location = new System.Drawing.Point(6, 22);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Text = "Local:";
            this.txtLocal.Location = new System.Drawing.Point(60, 19);
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Size = new System.Drawing.Size(200, 20);
            this.txtLocal.TabIndex = 0;
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(280, 22);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data:";
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpData.Location = new System.Drawing.Point(320, 19);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(110, 20);
            this.dtpData.TabIndex = 1;
            // 
            // lblAssunto, txtAssunto
            // 
            this.lblAssunto.AutoSize = true;
            this.lblAssunto.Location = new System.Drawing.Point(6, 48);
            this.lblAssunto.Name = "lblAssunto";
            this.lblAssunto.Text = "Assunto:";
            this.txtAssunto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssunto.Location = new System.Drawing.Point(60, 45);
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.Size = new System.Drawing.Size(716, 20);
            this.txtAssunto.TabIndex = 2;
            // 
            // lblCorpo, txtCorpo
            // 
            this.lblCorpo.AutoSize = true;
            this.lblCorpo.Location = new System.Drawing.Point(6, 72);
            this.lblCorpo.Name = "lblCorpo";
            this.lblCorpo.Text = "Corpo";
            this.txtCorpo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpo.Location = new System.Drawing.Point(9, 88);
            this.txtCorpo.Multiline = true;
            this.txtCorpo.Name = "txtCorpo";
            this.txtCorpo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCorpo.Size = new System.Drawing.Size(767, 180);
            this.txtCorpo.TabIndex = 3;
            // 
            // lblMensagem, txtMensagem
            // 
            this.lblMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMensagem.AutoSize = true;
            this.lblMensagem.Location = new System.Drawing.Point(6, 272);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Text = "Mensagem";
            this.txtMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagem.Location = new System.Drawing.Point(9, 288);
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(767, 64);
            this.txtMensagem.TabIndex = 4;
            // 
            // gbAnexos
            // 
            this.gbAnexos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAnexos.Controls.Add(this.lstAnexos);
            this.gbAnexos.Controls.Add(this.btnAnexar);
            this.gbAnexos.Controls.Add(this.btnRemoverAnexo);
            this.gbAnexos.Location = new System.Drawing.Point(8, 424);
            this.gbAnexos.Name = "gbAnexos";
            this.gbAnexos.Size = new System.Drawing.Size(784, 90);
            this.gbAnexos.TabIndex = 2;
            this.gbAnexos.TabStop = false;
            this.gbAnexos.Text = "Anexos";
            this.lstAnexos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAnexos.Location = new System.Drawing.Point(9, 19);
            this.lstAnexos.Name = "lstAnexos";
            this.lstAnexos.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAnexos.Size = new System.Drawing.Size(680, 64);
            this.lstAnexos.TabIndex = 0;
            this.btnAnexar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnexar.Location = new System.Drawing.Point(697, 19);
            this.btnAnexar.Name = "btnAnexar";
            this.btnAnexar.Size = new System.Drawing.Size(80, 23);
            this.btnAnexar.TabIndex = 1;
            this.btnAnexar.Text = "Adicionar";
            this.btnAnexar.Click += new System.EventHandler(this.btnAnexar_Click);
            this.btnRemoverAnexo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoverAnexo.Location = new System.Drawing.Point(697, 48);
            this.btnRemoverAnexo.Name = "btnRemoverAnexo";
            this.btnRemoverAnexo.Size = new System.Drawing.Size(80, 23);
            this.btnRemoverAnexo.TabIndex = 2;
            this.btnRemoverAnexo.Text = "Remover";
            this.btnRemoverAnexo.Click += new System.EventHandler(this.btnRemoverAnexo_Click);
            // 
            // btnTestar
            // 
            this.btnTestar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTestar.Location = new System.Drawing.Point(8, 522);
            this.btnTestar.Name = "btnTestar";
            this.btnTestar.Size = new System.Drawing.Size(120, 23);
            this.btnTestar.TabIndex = 3;
            this.btnTestar.Text = "Testar documento";
            this.btnTestar.Click += new System.EventHandler(this.btnTestar_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(400, 522);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 23);
            this.progressBar1.Visible = false;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnviar.Location = new System.Drawing.Point(717, 522);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(75, 23);
            this.btnEnviar.TabIndex = 4;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // ofdAnexos
            // 
            this.ofdAnexos.Filter = "Documentos|*.pdf;*.doc;*.docx;*.xls;*.xlsx";
            this.ofdAnexos.Multiselect = true;
            // 
            // frmCirculares
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 553);
            this.Controls.Add(this.gbRemetentes);
            this.Controls.Add(this.gbTexto);
            this.Controls.Add(this.gbAnexos);
            this.Controls.Add(this.btnTestar);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnEnviar);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmCirculares";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Circulares";
            this.gbRemetentes.ResumeLayout(false);
            this.gbRemetentes.PerformLayout();
            this.gbTexto.ResumeLayout(false);
            this.gbTexto.PerformLayout();
            this.gbAnexos.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbRemetentes;
        private System.Windows.Forms.Button btnRemetentes;
        private System.Windows.Forms.Label lblCondominioLabel;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.Label lblEmailLabel;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblCartaLabel;
        private System.Windows.Forms.Label lblCarta;
        private System.Windows.Forms.GroupBox gbTexto;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.Label lblAssunto;
        private System.Windows.Forms.TextBox txtAssunto;
        private System.Windows.Forms.Label lblCorpo;
        private System.Windows.Forms.TextBox txtCorpo;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.GroupBox gbAnexos;
        private System.Windows.Forms.ListBox lstAnexos;
        private System.Windows.Forms.Button btnAnexar;
        private System.Windows.Forms.Button btnRemoverAnexo;
        private System.Windows.Forms.Button btnTestar;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.OpenFileDialog ofdAnexos;
    }
}

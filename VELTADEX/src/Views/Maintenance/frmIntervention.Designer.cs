namespace VELTADEX.Views.Maintenance
{
    partial class frmIntervention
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
            this.lblTipo = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.lblPrioridade = new System.Windows.Forms.Label();
            this.cbPrioridade = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.cbEstado = new System.Windows.Forms.ComboBox();
            this.lblTecnico = new System.Windows.Forms.Label();
            this.cbTecnico = new System.Windows.Forms.ComboBox();
            this.lblPrecoHora = new System.Windows.Forms.Label();
            this.nudPrecoHora = new System.Windows.Forms.NumericUpDown();
            this.lblObservacoes = new System.Windows.Forms.Label();
            this.txtObservacoes = new System.Windows.Forms.TextBox();
            this.lblDocumentos = new System.Windows.Forms.Label();
            this.lstDocumentos = new System.Windows.Forms.ListBox();
            this.btnAnexar = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.ofdDocumento = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrecoHora)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(12, 15);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Tipo:";
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(12, 42);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Text = "Condomínio:";
            this.lblPrioridade.AutoSize = true;
            this.lblPrioridade.Location = new System.Drawing.Point(12, 69);
            this.lblPrioridade.Name = "lblPrioridade";
            this.lblPrioridade.Text = "Prioridade:";
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(290, 69);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado:";
            this.lblTecnico.AutoSize = true;
            this.lblTecnico.Location = new System.Drawing.Point(12, 96);
            this.lblTecnico.Name = "lblTecnico";
            this.lblTecnico.Text = "Técnico:";
            this.lblPrecoHora.AutoSize = true;
            this.lblPrecoHora.Location = new System.Drawing.Point(290, 96);
            this.lblPrecoHora.Name = "lblPrecoHora";
            this.lblPrecoHora.Text = "Preço/hora:";
            this.lblObservacoes.AutoSize = true;
            this.lblObservacoes.Location = new System.Drawing.Point(12, 122);
            this.lblObservacoes.Name = "lblObservacoes";
            this.lblObservacoes.Text = "Observações iniciais:";
            this.lblDocumentos.AutoSize = true;
            this.lblDocumentos.Location = new System.Drawing.Point(12, 252);
            this.lblDocumentos.Name = "lblDocumentos";
            this.lblDocumentos.Text = "Documentos:";
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.Items.AddRange(new object[] { "Interna", "Externa" });
            this.cbTipo.Location = new System.Drawing.Point(90, 12);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(180, 21);
            this.cbTipo.TabIndex = 0;
            // 
            // cbCondominio
            // 
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.Location = new System.Drawing.Point(90, 39);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(440, 21);
            this.cbCondominio.TabIndex = 1;
            // 
            // cbPrioridade
            // 
            this.cbPrioridade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrioridade.Location = new System.Drawing.Point(90, 66);
            this.cbPrioridade.Name = "cbPrioridade";
            this.cbPrioridade.Size = new System.Drawing.Size(180, 21);
            this.cbPrioridade.TabIndex = 2;
            // 
            // cbEstado
            // 
            this.cbEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEstado.Location = new System.Drawing.Point(360, 66);
            this.cbEstado.Name = "cbEstado";
            this.cbEstado.Size = new System.Drawing.Size(170, 21);
            this.cbEstado.TabIndex = 3;
            // 
            // cbTecnico
            // 
            this.cbTecnico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTecnico.Location = new System.Drawing.Point(90, 93);
            this.cbTecnico.Name = "cbTecnico";
            this.cbTecnico.Size = new System.Drawing.Size(180, 21);
            this.cbTecnico.TabIndex = 4;
            // 
            // nudPrecoHora
            // 
            this.nudPrecoHora.DecimalPlaces = 2;
            this.nudPrecoHora.Location = new System.Drawing.Point(360, 93);
            this.nudPrecoHora.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudPrecoHora.Name = "nudPrecoHora";
            this.nudPrecoHora.Size = new System.Drawing.Size(90, 20);
            this.nudPrecoHora.TabIndex = 5;
            // 
            // txtObservacoes
            // 
            this.txtObservacoes.Location = new System.Drawing.Point(15, 138);
            this.txtObservacoes.Multiline = true;
            this.txtObservacoes.Name = "txtObservacoes";
            this.txtObservacoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservacoes.Size = new System.Drawing.Size(515, 105);
            this.txtObservacoes.TabIndex = 6;
            // 
            // lstDocumentos
            // 
            this.lstDocumentos.Location = new System.Drawing.Point(15, 268);
            this.lstDocumentos.Name = "lstDocumentos";
            this.lstDocumentos.Size = new System.Drawing.Size(430, 69);
            this.lstDocumentos.TabIndex = 7;
            this.lstDocumentos.DoubleClick += new System.EventHandler(this.lstDocumentos_DoubleClick);
            // 
            // btnAnexar
            // 
            this.btnAnexar.Location = new System.Drawing.Point(455, 268);
            this.btnAnexar.Name = "btnAnexar";
            this.btnAnexar.Size = new System.Drawing.Size(75, 23);
            this.btnAnexar.TabIndex = 8;
            this.btnAnexar.Text = "Anexar";
            this.btnAnexar.Click += new System.EventHandler(this.btnAnexar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(374, 350);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 9;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(455, 350);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 10;
            this.btnCancelar.Text = "Cancelar";
            // 
            // frmIntervention
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(544, 385);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.cbTipo);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.cbCondominio);
            this.Controls.Add(this.lblPrioridade);
            this.Controls.Add(this.cbPrioridade);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.cbEstado);
            this.Controls.Add(this.lblTecnico);
            this.Controls.Add(this.cbTecnico);
            this.Controls.Add(this.lblPrecoHora);
            this.Controls.Add(this.nudPrecoHora);
            this.Controls.Add(this.lblObservacoes);
            this.Controls.Add(this.txtObservacoes);
            this.Controls.Add(this.lblDocumentos);
            this.Controls.Add(this.lstDocumentos);
            this.Controls.Add(this.btnAnexar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIntervention";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nova intervenção";
            this.Load += new System.EventHandler(this.frmIntervention_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrecoHora)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.Label lblPrioridade;
        private System.Windows.Forms.ComboBox cbPrioridade;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.ComboBox cbEstado;
        private System.Windows.Forms.Label lblTecnico;
        private System.Windows.Forms.ComboBox cbTecnico;
        private System.Windows.Forms.Label lblPrecoHora;
        private System.Windows.Forms.NumericUpDown nudPrecoHora;
        private System.Windows.Forms.Label lblObservacoes;
        private System.Windows.Forms.TextBox txtObservacoes;
        private System.Windows.Forms.Label lblDocumentos;
        private System.Windows.Forms.ListBox lstDocumentos;
        private System.Windows.Forms.Button btnAnexar;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.OpenFileDialog ofdDocumento;
    }
}

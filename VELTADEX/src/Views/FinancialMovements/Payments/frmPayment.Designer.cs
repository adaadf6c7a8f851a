namespace VELTADEX.Views.FinancialMovements.Payments
{
    partial class frmPayment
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
            this.groupPagamento = new System.Windows.Forms.GroupBox();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.lblValorPagamento = new System.Windows.Forms.Label();
            this.txtNServico = new System.Windows.Forms.TextBox();
            this.lblNServico = new System.Windows.Forms.Label();
            this.lblFormaPagemento = new System.Windows.Forms.Label();
            this.comboFormasPag = new System.Windows.Forms.ComboBox();
            this.datePickerPagoData = new System.Windows.Forms.DateTimePicker();
            this.lblPagData = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnApagar = new System.Windows.Forms.Button();
            this.groupPagamento.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPagamento
            // 
            this.groupPagamento.Controls.Add(this.txtValor);
            this.groupPagamento.Controls.Add(this.lblValorPagamento);
            this.groupPagamento.Controls.Add(this.txtNServico);
            this.groupPagamento.Controls.Add(this.lblNServico);
            this.groupPagamento.Controls.Add(this.lblFormaPagemento);
            this.groupPagamento.Controls.Add(this.comboFormasPag);
            this.groupPagamento.Controls.Add(this.datePickerPagoData);
            this.groupPagamento.Controls.Add(this.lblPagData);
            this.groupPagamento.Location = new System.Drawing.Point(8, 30);
            this.groupPagamento.Name = "groupPagamento";
            this.groupPagamento.Size = new System.Drawing.Size(304, 138);
            this.groupPagamento.TabIndex = 7;
            this.groupPagamento.TabStop = false;
            this.groupPagamento.Text = "Pagamento";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(112, 100);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(120, 20);
            this.txtValor.TabIndex = 6;
            this.txtValor.TextChanged += new System.EventHandler(this.txtValor_TextChanged);
            // 
            // lblValorPagamento
            // 
            this.lblValorPagamento.AutoSize = true;
            this.lblValorPagamento.Location = new System.Drawing.Point(16, 102);
            this.lblValorPagamento.Name = "lblValorPagamento";
            this.lblValorPagamento.Size = new System.Drawing.Size(31, 13);
            this.lblValorPagamento.TabIndex = 12;
            this.lblValorPagamento.Text = "Valor";
            // 
            // txtNServico
            // 
            this.txtNServico.Location = new System.Drawing.Point(112, 72);
            this.txtNServico.Name = "txtNServico";
            this.txtNServico.Size = new System.Drawing.Size(120, 20);
            this.txtNServico.TabIndex = 5;
            // 
            // lblNServico
            // 
            this.lblNServico.AutoSize = true;
            this.lblNServico.Location = new System.Drawing.Point(16, 74);
            this.lblNServico.Name = "lblNServico";
            this.lblNServico.Size = new System.Drawing.Size(96, 13);
            this.lblNServico.TabIndex = 6;
            this.lblNServico.Text = "Número de serviço";
            // 
            // lblFormaPagemento
            // 
            this.lblFormaPagemento.AutoSize = true;
            this.lblFormaPagemento.Location = new System.Drawing.Point(16, 48);
            this.lblFormaPagemento.Name = "lblFormaPagemento";
            this.lblFormaPagemento.Size = new System.Drawing.Size(36, 13);
            this.lblFormaPagemento.TabIndex = 28;
            this.lblFormaPagemento.Text = "Forma";
            // 
            // comboFormasPag
            // 
            this.comboFormasPag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFormasPag.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFormasPag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFormasPag.FormattingEnabled = true;
            this.comboFormasPag.Location = new System.Drawing.Point(112, 44);
            this.comboFormasPag.Name = "comboFormasPag";
            this.comboFormasPag.Size = new System.Drawing.Size(120, 21);
            this.comboFormasPag.TabIndex = 4;
            // 
            // datePickerPagoData
            // 
            this.datePickerPagoData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerPagoData.Location = new System.Drawing.Point(112, 20);
            this.datePickerPagoData.Name = "datePickerPagoData";
            this.datePickerPagoData.Size = new System.Drawing.Size(120, 20);
            this.datePickerPagoData.TabIndex = 3;
            // 
            // lblPagData
            // 
            this.lblPagData.AutoSize = true;
            this.lblPagData.Location = new System.Drawing.Point(16, 24);
            this.lblPagData.Name = "lblPagData";
            this.lblPagData.Size = new System.Drawing.Size(30, 13);
            this.lblPagData.TabIndex = 6;
            this.lblPagData.Text = "Data";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(0, 0);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 0;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(80, 0);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnApagar
            // 
            this.btnApagar.Location = new System.Drawing.Point(160, 0);
            this.btnApagar.Name = "btnApagar";
            this.btnApagar.Size = new System.Drawing.Size(75, 23);
            this.btnApagar.TabIndex = 2;
            this.btnApagar.Text = "Apagar";
            this.btnApagar.UseVisualStyleBackColor = true;
            this.btnApagar.Click += new System.EventHandler(this.btnApagar_Click);
            // 
            // frmPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 178);
            this.Controls.Add(this.btnApagar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.groupPagamento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmPayment";
            this.Text = "Dados pagamento";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPayment_FormClosing);
            this.groupPagamento.ResumeLayout(false);
            this.groupPagamento.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupPagamento;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label lblValorPagamento;
        private System.Windows.Forms.TextBox txtNServico;
        private System.Windows.Forms.Label lblNServico;
        private System.Windows.Forms.Label lblFormaPagemento;
        private System.Windows.Forms.ComboBox comboFormasPag;
        private System.Windows.Forms.DateTimePicker datePickerPagoData;
        private System.Windows.Forms.Label lblPagData;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnApagar;
    }
}

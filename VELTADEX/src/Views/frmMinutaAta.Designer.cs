namespace VELTADEX.Views
{
    partial class frmMinutaAta
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMinutaAta));
            this.lblDataInicio = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.dtpFim = new System.Windows.Forms.DateTimePicker();
            this.lblFim = new System.Windows.Forms.Label();
            this.lblAno = new System.Windows.Forms.Label();
            this.txtAno = new System.Windows.Forms.NumericUpDown();
            this.gbOrder = new System.Windows.Forms.GroupBox();
            this.rbFracao = new System.Windows.Forms.RadioButton();
            this.rbPagador = new System.Windows.Forms.RadioButton();
            this.btnGerar = new System.Windows.Forms.Button();
            this.lblAta = new System.Windows.Forms.Label();
            this.txtAta = new System.Windows.Forms.TextBox();
            this.chkContas = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtAno)).BeginInit();
            this.gbOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.Location = new System.Drawing.Point(12, 12);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(92, 20);
            this.lblDataInicio.TabIndex = 0;
            this.lblDataInicio.Text = "Data inicio:";
            this.lblDataInicio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(110, 12);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(92, 20);
            this.dtpInicio.TabIndex = 1;
            // 
            // dtpFim
            // 
            this.dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFim.Location = new System.Drawing.Point(110, 38);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new System.Drawing.Size(92, 20);
            this.dtpFim.TabIndex = 3;
            // 
            // lblFim
            // 
            this.lblFim.Location = new System.Drawing.Point(12, 38);
            this.lblFim.Name = "lblFim";
            this.lblFim.Size = new System.Drawing.Size(92, 20);
            this.lblFim.TabIndex = 2;
            this.lblFim.Text = "Data fim:";
            this.lblFim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAno
            // 
            this.lblAno.Location = new System.Drawing.Point(12, 64);
            this.lblAno.Name = "lblAno";
            this.lblAno.Size = new System.Drawing.Size(92, 20);
            this.lblAno.TabIndex = 4;
            this.lblAno.Text = "Ano Nomeação:";
            this.lblAno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAno
            // 
            this.txtAno.Location = new System.Drawing.Point(110, 64);
            this.txtAno.Maximum = new decimal(new int[] {
                2000,
                0,
                0,
                0});
            this.txtAno.Minimum = new decimal(new int[] {
                1980,
                0,
                0,
                0});
            this.txtAno.Name = "txtAno";
            this.txtAno.Size = new System.Drawing.Size(92, 20);
            this.txtAno.TabIndex = 6;
            this.txtAno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAno.Value = new decimal(new int[] {
                2000,
                0,
                0,
                0});
            // 
            // gbOrder
            // 
            this.gbOrder.Controls.Add(this.rbFracao);
            this.gbOrder.Controls.Add(this.rbPagador);
            this.gbOrder.Location = new System.Drawing.Point(208, 12);
            this.gbOrder.Name = "gbOrder";
            this.gbOrder.Size = new System.Drawing.Size(144, 72);
            this.gbOrder.TabIndex = 7;
            this.gbOrder.TabStop = false;
            this.gbOrder.Text = "Ordenar Avisos por";
            // 
            // rbFracao
            // 
            this.rbFracao.AutoSize = true;
            this.rbFracao.Location = new System.Drawing.Point(6, 42);
            this.rbFracao.Name = "rbFracao";
            this.rbFracao.Size = new System.Drawing.Size(58, 17);
            this.rbFracao.TabIndex = 1;
            this.rbFracao.TabStop = true;
            this.rbFracao.Text = "Fração";
            this.rbFracao.UseVisualStyleBackColor = true;
            // 
            // rbPagador
            // 
            this.rbPagador.AutoSize = true;
            this.rbPagador.Location = new System.Drawing.Point(6, 19);
            this.rbPagador.Name = "rbPagador";
            this.rbPagador.Size = new System.Drawing.Size(65, 17);
            this.rbPagador.TabIndex = 0;
            this.rbPagador.TabStop = true;
            this.rbPagador.Text = "Pagador";
            this.rbPagador.UseVisualStyleBackColor = true;
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(209, 120);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(83, 23);
            this.btnGerar.TabIndex = 8;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // lblAta
            // 
            this.lblAta.Location = new System.Drawing.Point(12, 90);
            this.lblAta.Name = "lblAta";
            this.lblAta.Size = new System.Drawing.Size(92, 20);
            this.lblAta.TabIndex = 9;
            this.lblAta.Text = "Ata:";
            this.lblAta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAta
            // 
            this.txtAta.Location = new System.Drawing.Point(110, 90);
            this.txtAta.Name = "txtAta";
            this.txtAta.Size = new System.Drawing.Size(92, 20);
            this.txtAta.TabIndex = 10;
            // 
            // chkContas
            // 
            this.chkContas.Checked = true;
            this.chkContas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContas.Location = new System.Drawing.Point(209, 90);
            this.chkContas.Name = "chkContas";
            this.chkContas.Size = new System.Drawing.Size(143, 24);
            this.chkContas.TabIndex = 11;
            this.chkContas.Text = "Aprovação de contas";
            this.chkContas.UseVisualStyleBackColor = true;
            // 
            // frmMinutaAta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 150);
            this.Controls.Add(this.chkContas);
            this.Controls.Add(this.txtAta);
            this.Controls.Add(this.lblAta);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.gbOrder);
            this.Controls.Add(this.txtAno);
            this.Controls.Add(this.lblAno);
            this.Controls.Add(this.dtpFim);
            this.Controls.Add(this.lblFim);
            this.Controls.Add(this.dtpInicio);
            this.Controls.Add(this.lblDataInicio);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMinutaAta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Criar Minuta de Ata";
            this.Load += new System.EventHandler(this.frmMinutaAta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAno)).EndInit();
            this.gbOrder.ResumeLayout(false);
            this.gbOrder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDataInicio;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.DateTimePicker dtpFim;
        private System.Windows.Forms.Label lblFim;
        private System.Windows.Forms.Label lblAno;
        private System.Windows.Forms.NumericUpDown txtAno;
        private System.Windows.Forms.GroupBox gbOrder;
        private System.Windows.Forms.RadioButton rbFracao;
        private System.Windows.Forms.RadioButton rbPagador;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.Label lblAta;
        private System.Windows.Forms.TextBox txtAta;
        private System.Windows.Forms.CheckBox chkContas;
    }
}

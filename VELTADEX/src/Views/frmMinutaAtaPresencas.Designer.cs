namespace VELTADEX.Views
{
    partial class frmMinutaAtaPresencas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMinutaAtaPresencas));
            this.gbOrder = new System.Windows.Forms.GroupBox();
            this.rbZona = new System.Windows.Forms.RadioButton();
            this.rbFracao = new System.Windows.Forms.RadioButton();
            this.rbPagador = new System.Windows.Forms.RadioButton();
            this.btnGerar = new System.Windows.Forms.Button();
            this.gbOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOrder
            // 
            this.gbOrder.Controls.Add(this.rbZona);
            this.gbOrder.Controls.Add(this.rbFracao);
            this.gbOrder.Controls.Add(this.rbPagador);
            this.gbOrder.Location = new System.Drawing.Point(12, 12);
            this.gbOrder.Name = "gbOrder";
            this.gbOrder.Size = new System.Drawing.Size(144, 90);
            this.gbOrder.TabIndex = 7;
            this.gbOrder.TabStop = false;
            this.gbOrder.Text = "Ordenar Presenças por";
            // 
            // rbZona
            // 
            this.rbZona.AutoSize = true;
            this.rbZona.Location = new System.Drawing.Point(6, 65);
            this.rbZona.Name = "rbZona";
            this.rbZona.Size = new System.Drawing.Size(50, 17);
            this.rbZona.TabIndex = 2;
            this.rbZona.TabStop = true;
            this.rbZona.Text = "Zona";
            this.rbZona.UseVisualStyleBackColor = true;
            this.rbZona.Visible = false;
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
            this.btnGerar.Location = new System.Drawing.Point(72, 108);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(83, 23);
            this.btnGerar.TabIndex = 8;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // frmMinutaAtaPresencas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(167, 138);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.gbOrder);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMinutaAtaPresencas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Criar Minuta de Ata";
            this.Load += new System.EventHandler(this.frmMinutaAtaPresencas_Load);
            this.gbOrder.ResumeLayout(false);
            this.gbOrder.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbOrder;
        private System.Windows.Forms.RadioButton rbFracao;
        private System.Windows.Forms.RadioButton rbPagador;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.RadioButton rbZona;
    }
}

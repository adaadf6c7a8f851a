namespace VELTADEX.Views.FinancialMovements.Receipts
{
    partial class frmReceiptLines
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
            this.lblRecibo = new System.Windows.Forms.Label();
            this.lblPagador = new System.Windows.Forms.Label();
            this.lblPagamento = new System.Windows.Forms.Label();
            this.dataGridLines = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLines)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRecibo
            // 
            this.lblRecibo.AutoSize = true;
            this.lblRecibo.Location = new System.Drawing.Point(8, 8);
            this.lblRecibo.Name = "lblRecibo";
            this.lblRecibo.Text = "Recibo";
            // 
            // lblPagador
            // 
            this.lblPagador.AutoSize = true;
            this.lblPagador.Location = new System.Drawing.Point(8, 28);
            this.lblPagador.Name = "lblPagador";
            this.lblPagador.Text = "Pagador";
            // 
            // lblPagamento
            // 
            this.lblPagamento.AutoSize = true;
            this.lblPagamento.Location = new System.Drawing.Point(8, 48);
            this.lblPagamento.Name = "lblPagamento";
            this.lblPagamento.Text = "Pagamento";
            // 
            // dataGridLines
            // 
            this.dataGridLines.AllowUserToAddRows = false;
            this.dataGridLines.AllowUserToDeleteRows = false;
            this.dataGridLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridLines.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridLines.Location = new System.Drawing.Point(8, 72);
            this.dataGridLines.Name = "dataGridLines";
            this.dataGridLines.ReadOnly = true;
            this.dataGridLines.Size = new System.Drawing.Size(624, 240);
            this.dataGridLines.TabIndex = 0;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(520, 320);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // frmReceiptLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 344);
            this.Controls.Add(this.lblRecibo);
            this.Controls.Add(this.lblPagador);
            this.Controls.Add(this.lblPagamento);
            this.Controls.Add(this.dataGridLines);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmReceiptLines";
            this.Text = "Linhas do recibo";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRecibo;
        private System.Windows.Forms.Label lblPagador;
        private System.Windows.Forms.Label lblPagamento;
        private System.Windows.Forms.DataGridView dataGridLines;
        private System.Windows.Forms.Label lblTotal;
    }
}

namespace VELTADEX.Views.Contencioso
{
    partial class frmProcessoContencioso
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
            this.groupNovo = new System.Windows.Forms.GroupBox();
            this.lblPagador = new System.Windows.Forms.Label();
            this.cbPagadores = new System.Windows.Forms.ComboBox();
            this.lblInicio = new System.Windows.Forms.Label();
            this.dtInicioDivida = new System.Windows.Forms.DateTimePicker();
            this.lblFim = new System.Windows.Forms.Label();
            this.dtFimDivida = new System.Windows.Forms.DateTimePicker();
            this.btnAbrir = new System.Windows.Forms.Button();
            this.groupProcesso = new System.Windows.Forms.GroupBox();
            this.lblProcesso = new System.Windows.Forms.Label();
            this.cbEstados = new System.Windows.Forms.ComboBox();
            this.btnAlterarEstado = new System.Windows.Forms.Button();
            this.groupNovo.SuspendLayout();
            this.groupProcesso.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupNovo
            // 
            this.groupNovo.Controls.Add(this.lblPagador);
            this.groupNovo.Controls.Add(this.cbPagadores);
            this.groupNovo.Controls.Add(this.lblInicio);
            this.groupNovo.Controls.Add(this.dtInicioDivida);
            this.groupNovo.Controls.Add(this.lblFim);
            this.groupNovo.Controls.Add(this.dtFimDivida);
            this.groupNovo.Controls.Add(this.btnAbrir);
            this.groupNovo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupNovo.Name = "groupNovo";
            this.groupNovo.Size = new System.Drawing.Size(424, 110);
            this.groupNovo.TabIndex = 0;
            this.groupNovo.TabStop = false;
            this.groupNovo.Text = "Novo processo";
            // 
            // lblPagador
            // 
            this.lblPagador.AutoSize = true;
            this.lblPagador.Location = new System.Drawing.Point(8, 24);
            this.lblPagador.Name = "lblPagador";
            this.lblPagador.Text = "Pagador";
            // 
            // cbPagadores
            // 
            this.cbPagadores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPagadores.Location = new System.Drawing.Point(100, 20);
            this.cbPagadores.Name = "cbPagadores";
            this.cbPagadores.Size = new System.Drawing.Size(312, 21);
            this.cbPagadores.TabIndex = 0;
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.Location = new System.Drawing.Point(8, 52);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Text = "Dívida desde";
            // 
            // dtInicioDivida
            // 
            this.dtInicioDivida.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicioDivida.Location = new System.Drawing.Point(100, 48);
            this.dtInicioDivida.Name = "dtInicioDivida";
            this.dtInicioDivida.Size = new System.Drawing.Size(100, 20);
            this.dtInicioDivida.TabIndex = 1;
            // 
            // lblFim
            // 
            this.lblFim.AutoSize = true;
            this.lblFim.Location = new System.Drawing.Point(216, 52);
            this.lblFim.Name = "lblFim";
            this.lblFim.Text = "até";
            // 
            // dtFimDivida
            // 
            this.dtFimDivida.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFimDivida.Location = new System.Drawing.Point(248, 48);
            this.dtFimDivida.Name = "dtFimDivida";
            this.dtFimDivida.Size = new System.Drawing.Size(100, 20);
            this.dtFimDivida.TabIndex = 2;
            // 
            // btnAbrir
            // 
            this.btnAbrir.Location = new System.Drawing.Point(312, 78);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(100, 23);
            this.btnAbrir.TabIndex = 3;
            this.btnAbrir.Text = "Abrir processo";
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // groupProcesso
            // 
            this.groupProcesso.Controls.Add(this.lblProcesso);
            this.groupProcesso.Controls.Add(this.cbEstados);
            this.groupProcesso.Controls.Add(this.btnAlterarEstado);
            this.groupProcesso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupProcesso.Name = "groupProcesso";
            this.groupProcesso.Size = new System.Drawing.Size(424, 80);
            this.groupProcesso.TabIndex = 1;
            this.groupProcesso.TabStop = false;
            this.groupProcesso.Text = "Processo";
            // 
            // lblProcesso
            // 
            this.lblProcesso.AutoSize = true;
            this.lblProcesso.Location = new System.Drawing.Point(8, 20);
            this.lblProcesso.Name = "lblProcesso";
            this.lblProcesso.Text = "Processo";
            // 
            // cbEstados
            // 
            this.cbEstados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEstados.Location = new System.Drawing.Point(8, 44);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.Size = new System.Drawing.Size(290, 21);
            this.cbEstados.TabIndex = 0;
            // 
            // btnAlterarEstado
            // 
            this.btnAlterarEstado.Location = new System.Drawing.Point(312, 43);
            this.btnAlterarEstado.Name = "btnAlterarEstado";
            this.btnAlterarEstado.Size = new System.Drawing.Size(100, 23);
            this.btnAlterarEstado.TabIndex = 1;
            this.btnAlterarEstado.Text = "Alterar estado";
            this.btnAlterarEstado.Click += new System.EventHandler(this.btnAlterarEstado_Click);
            // 
            // frmProcessoContencioso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 190);
            this.Controls.Add(this.groupNovo);
            this.Controls.Add(this.groupProcesso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProcessoContencioso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Processo de contencioso";
            this.Load += new System.EventHandler(this.frmProcessoContencioso_Load);
            this.groupNovo.ResumeLayout(false);
            this.groupNovo.PerformLayout();
            this.groupProcesso.ResumeLayout(false);
            this.groupProcesso.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupNovo;
        private System.Windows.Forms.Label lblPagador;
        private System.Windows.Forms.ComboBox cbPagadores;
        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.DateTimePicker dtInicioDivida;
        private System.Windows.Forms.Label lblFim;
        private System.Windows.Forms.DateTimePicker dtFimDivida;
        private System.Windows.Forms.Button btnAbrir;
        private System.Windows.Forms.GroupBox groupProcesso;
        private System.Windows.Forms.Label lblProcesso;
        private System.Windows.Forms.ComboBox cbEstados;
        private System.Windows.Forms.Button btnAlterarEstado;
    }
}

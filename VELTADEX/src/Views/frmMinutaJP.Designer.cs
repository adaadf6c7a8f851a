namespace VELTADEX.Views
{
    partial class frmMinutaJP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMinutaJP));
            this.cbProcesso = new System.Windows.Forms.ComboBox();
            this.btnGerar = new System.Windows.Forms.Button();
            this.dtpMin = new System.Windows.Forms.DateTimePicker();
            this.dtpMax = new System.Windows.Forms.DateTimePicker();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.chkLimiteInicio = new System.Windows.Forms.CheckBox();
            this.chkVincendas = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbProcesso
            // 
            this.cbProcesso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProcesso.FormattingEnabled = true;
            this.cbProcesso.Location = new System.Drawing.Point(12, 12);
            this.cbProcesso.Name = "cbProcesso";
            this.cbProcesso.Size = new System.Drawing.Size(315, 21);
            this.cbProcesso.TabIndex = 0;
            this.cbProcesso.SelectedIndexChanged += new System.EventHandler(this.cbProcesso_SelectedIndexChanged);
            // 
            // btnGerar
            // 
            this.btnGerar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGerar.Location = new System.Drawing.Point(252, 94);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(75, 23);
            this.btnGerar.TabIndex = 2;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // dtpMin
            // 
            this.dtpMin.Enabled = false;
            this.dtpMin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMin.Location = new System.Drawing.Point(56, 39);
            this.dtpMin.Name = "dtpMin";
            this.dtpMin.Size = new System.Drawing.Size(94, 20);
            this.dtpMin.TabIndex = 3;
            // 
            // dtpMax
            // 
            this.dtpMax.Enabled = false;
            this.dtpMax.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMax.Location = new System.Drawing.Point(56, 65);
            this.dtpMax.Name = "dtpMax";
            this.dtpMax.Size = new System.Drawing.Size(94, 20);
            this.dtpMax.TabIndex = 4;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(12, 43);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(38, 16);
            this.lblMin.TabIndex = 5;
            this.lblMin.Text = "De:";
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(12, 69);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(38, 16);
            this.lblMax.TabIndex = 6;
            this.lblMax.Text = "Até:";
            // 
            // chkLimiteInicio
            // 
            this.chkLimiteInicio.AutoSize = true;
            this.chkLimiteInicio.Checked = true;
            this.chkLimiteInicio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLimiteInicio.Location = new System.Drawing.Point(156, 42);
            this.chkLimiteInicio.Name = "chkLimiteInicio";
            this.chkLimiteInicio.Size = new System.Drawing.Size(96, 17);
            this.chkLimiteInicio.TabIndex = 7;
            this.chkLimiteInicio.Text = "Desde Sempre";
            this.chkLimiteInicio.UseVisualStyleBackColor = true;
            this.chkLimiteInicio.CheckedChanged += new System.EventHandler(this.chkLimiteInicio_CheckedChanged);
            // 
            // chkVincendas
            // 
            this.chkVincendas.AutoSize = true;
            this.chkVincendas.Checked = true;
            this.chkVincendas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVincendas.Location = new System.Drawing.Point(156, 68);
            this.chkVincendas.Name = "chkVincendas";
            this.chkVincendas.Size = new System.Drawing.Size(76, 17);
            this.chkVincendas.TabIndex = 8;
            this.chkVincendas.Text = "Vincendas";
            this.chkVincendas.UseVisualStyleBackColor = true;
            this.chkVincendas.CheckedChanged += new System.EventHandler(this.chkVincendas_CheckedChanged);
            // 
            // frmMinutaJP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 129);
            this.Controls.Add(this.chkVincendas);
            this.Controls.Add(this.chkLimiteInicio);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.dtpMax);
            this.Controls.Add(this.dtpMin);
            this.Controls.Add(this.cbProcesso);
            this.Controls.Add(this.btnGerar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMinutaJP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gerar Minuta JP";
            this.Load += new System.EventHandler(this.frmMinutaJP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbProcesso;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.DateTimePicker dtpMin;
        private System.Windows.Forms.DateTimePicker dtpMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.CheckBox chkLimiteInicio;
        private System.Windows.Forms.CheckBox chkVincendas;
    }
}

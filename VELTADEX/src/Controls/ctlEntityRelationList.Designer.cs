namespace VELTADEX.Controls
{
    partial class ctlEntityRelationList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTexto = new System.Windows.Forms.Label();
            this.cbValores = new System.Windows.Forms.ComboBox();
            this.btnEditar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTexto
            // 
            this.lblTexto.AutoSize = true;
            this.lblTexto.Location = new System.Drawing.Point(3, 8);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new System.Drawing.Size(0, 13);
            this.lblTexto.TabIndex = 0;
            // 
            // cbValores
            // 
            this.cbValores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbValores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbValores.Location = new System.Drawing.Point(90, 4);
            this.cbValores.Name = "cbValores";
            this.cbValores.Size = new System.Drawing.Size(194, 21);
            this.cbValores.TabIndex = 1;
            // 
            // btnEditar
            // 
            this.btnEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditar.Location = new System.Drawing.Point(290, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(75, 23);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.Text = "Editar...";
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // ctlEntityRelationList
            // 
            this.Controls.Add(this.lblTexto);
            this.Controls.Add(this.cbValores);
            this.Controls.Add(this.btnEditar);
            this.Name = "ctlEntityRelationList";
            this.Size = new System.Drawing.Size(371, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTexto;
        private System.Windows.Forms.ComboBox cbValores;
        private System.Windows.Forms.Button btnEditar;
    }
}

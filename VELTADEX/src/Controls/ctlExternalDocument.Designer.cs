namespace VELTADEX.Controls
{
    partial class ctlExternalDocument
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
            this.lblDescricao = new System.Windows.Forms.Label();
            this.btnAbrir = new System.Windows.Forms.Button();
            this.btnAnexar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(3, 3);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(135, 15);
            this.lblDescricao.TabIndex = 0;
            this.lblDescricao.Text = "Documento";
            // 
            // btnAbrir
            // 
            this.btnAbrir.Enabled = false;
            this.btnAbrir.Location = new System.Drawing.Point(3, 21);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(64, 23);
            this.btnAbrir.TabIndex = 1;
            this.btnAbrir.Text = "Abrir";
            this.btnAbrir.UseVisualStyleBackColor = true;
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // btnAnexar
            // 
            this.btnAnexar.Enabled = false;
            this.btnAnexar.Location = new System.Drawing.Point(73, 21);
            this.btnAnexar.Name = "btnAnexar";
            this.btnAnexar.Size = new System.Drawing.Size(64, 23);
            this.btnAnexar.TabIndex = 2;
            this.btnAnexar.Text = "Anexar";
            this.btnAnexar.UseVisualStyleBackColor = true;
            this.btnAnexar.Click += new System.EventHandler(this.btnAnexar_Click);
            // 
            // ctlExternalDocument
            // 
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.btnAbrir);
            this.Controls.Add(this.btnAnexar);
            this.Name = "ctlExternalDocument";
            this.Size = new System.Drawing.Size(141, 50);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.Button btnAbrir;
        private System.Windows.Forms.Button btnAnexar;
    }
}

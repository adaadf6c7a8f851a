namespace VELTADEX.Controls
{
    partial class ctlSelectCommonhold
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.cbCommonhold = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.btnCommonhold = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblCondominio, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbCommonhold, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCommonhold, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(687, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblCondominio
            // 
            this.lblCondominio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCondominio.Location = new System.Drawing.Point(3, 0);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Size = new System.Drawing.Size(94, 30);
            this.lblCondominio.TabIndex = 0;
            this.lblCondominio.Text = "Condomínio: ";
            this.lblCondominio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCommonhold
            // 
            this.cbCommonhold.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbCommonhold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCommonhold.Location = new System.Drawing.Point(103, 3);
            this.cbCommonhold.MinimumSize = new System.Drawing.Size(87, 21);
            this.cbCommonhold.Name = "cbCommonhold";
            this.cbCommonhold.SelectedItem = null;
            this.cbCommonhold.Size = new System.Drawing.Size(481, 24);
            this.cbCommonhold.TabIndex = 1;
            this.cbCommonhold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCommonhold_KeyDown);
            // 
            // btnCommonhold
            // 
            this.btnCommonhold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCommonhold.Location = new System.Drawing.Point(590, 3);
            this.btnCommonhold.Name = "btnCommonhold";
            this.btnCommonhold.Size = new System.Drawing.Size(94, 24);
            this.btnCommonhold.TabIndex = 2;
            this.btnCommonhold.Text = "Seleccionar";
            this.btnCommonhold.UseVisualStyleBackColor = true;
            this.btnCommonhold.Click += new System.EventHandler(this.btnCommonhold_Click);
            // 
            // ctlSelectCommonhold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(579, 30);
            this.Name = "ctlSelectCommonhold";
            this.Size = new System.Drawing.Size(687, 30);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCondominio;
        private ctlCommonholdAutoComplete cbCommonhold;
        private System.Windows.Forms.Button btnCommonhold;
    }
}

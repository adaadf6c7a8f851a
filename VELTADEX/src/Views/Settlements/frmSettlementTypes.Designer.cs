namespace VELTADEX.Views.Settlements
{
    partial class frmSettlementTypes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettlementTypes));
            this.ctlTypes = new VELTADEX.Controls.Settlements.ctlSettlementTypes();
            this.SuspendLayout();
            // 
            // ctlTypes
            // 
            this.ctlTypes.AllowSave = true;
            this.ctlTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlTypes.Location = new System.Drawing.Point(0, 0);
            this.ctlTypes.Name = "ctlTipos";
            this.ctlTypes.Size = new System.Drawing.Size(333, 257);
            this.ctlTypes.TabIndex = 0;
            this.ctlTypes.Save += new System.EventHandler(this.ctlTipos_Save);
            // 
            // frmSettlementTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 257);
            this.Controls.Add(this.ctlTypes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(349, 295);
            this.Name = "frmAcordosTipos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tipos de Acordo";
            this.Load += new System.EventHandler(this.frmAcordosTipos_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private VELTADEX.Controls.Settlements.ctlSettlementTypes ctlTypes;
    }
}

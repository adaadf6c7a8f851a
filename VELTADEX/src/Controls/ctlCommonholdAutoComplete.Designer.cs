namespace VELTADEX.Controls
{
    partial class ctlCommonholdAutoComplete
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
            this.cbCommonhold = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbCommonhold
            // 
            this.cbCommonhold.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCommonhold.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCommonhold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCommonhold.FormattingEnabled = true;
            this.cbCommonhold.Location = new System.Drawing.Point(0, 0);
            this.cbCommonhold.Name = "cbCommonhold";
            this.cbCommonhold.Size = new System.Drawing.Size(687, 21);
            this.cbCommonhold.TabIndex = 2;
            this.cbCommonhold.SelectionChangeCommitted += new System.EventHandler(this.cbCommonhold_SelectionChangeCommitted);
            this.cbCommonhold.TextUpdate += new System.EventHandler(this.cbCommonhold_TextUpdate);
            this.cbCommonhold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCommonhold_KeyDown);
            // 
            // ctlCommonholdAutoComplete
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cbCommonhold);
            this.MaximumSize = new System.Drawing.Size(687, 21);
            this.MinimumSize = new System.Drawing.Size(87, 21);
            this.Name = "ctlCommonholdAutoComplete";
            this.Size = new System.Drawing.Size(687, 21);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbCommonhold;
    }
}

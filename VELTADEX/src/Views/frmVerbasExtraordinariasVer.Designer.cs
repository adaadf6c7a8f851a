namespace VELTADEX.Views
{
    partial class frmVerbasExtraordinariasVer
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
            GroupControls.RadioButtonListItem radioButtonListItem1 = new GroupControls.RadioButtonListItem();
            GroupControls.RadioButtonListItem radioButtonListItem2 = new GroupControls.RadioButtonListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVerbasExtraordinariasVer));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.labelCondominio = new System.Windows.Forms.Label();
            this.lblVerba = new System.Windows.Forms.Label();
            this.rblDistribution = new GroupControls.RadioButtonList();
            this.gbDistribuicao = new System.Windows.Forms.GroupBox();
            this.txtValor = new CSUST.Data.TNumEditBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtCommonhold = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.rblDistribution.SuspendLayout();
            this.gbDistribuicao.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(791, 503);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // labelCondominio
            // 
            this.labelCondominio.Location = new System.Drawing.Point(12, 16);
            this.labelCondominio.Name = "labelCondominio";
            this.labelCondominio.Size = new System.Drawing.Size(122, 13);
            this.labelCondominio.TabIndex = 3;
            this.labelCondominio.Text = "Condomínio: ";
            this.labelCondominio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVerba
            // 
            this.lblVerba.AutoSize = true;
            this.lblVerba.Location = new System.Drawing.Point(551, 42);
            this.lblVerba.Name = "lblVerba";
            this.lblVerba.Size = new System.Drawing.Size(34, 13);
            this.lblVerba.TabIndex = 13;
            this.lblVerba.Text = "Valor:";
            // 
            // rblDistribution
            // 
            this.rblDistribution.AutoScrollMinSize = new System.Drawing.Size(100, 32);
            this.rblDistribution.Enabled = false;
            radioButtonListItem1.Checked = true;
            radioButtonListItem1.Text = "Equitativa";
            radioButtonListItem2.Text = "Proporcional";
            this.rblDistribution.Items.AddRange(new GroupControls.RadioButtonListItem[] {
            radioButtonListItem1,
            radioButtonListItem2});
            this.rblDistribution.Location = new System.Drawing.Point(6, 19);
            this.rblDistribution.Name = "rblDistribution";
            this.rblDistribution.Size = new System.Drawing.Size(100, 32);
            this.rblDistribution.TabIndex = 15;
            // 
            // gbDistribuicao
            // 
            this.gbDistribuicao.Controls.Add(this.rblDistribution);
            this.gbDistribuicao.Location = new System.Drawing.Point(697, 13);
            this.gbDistribuicao.Name = "gbDistribuicao";
            this.gbDistribuicao.Size = new System.Drawing.Size(109, 57);
            this.gbDistribuicao.TabIndex = 16;
            this.gbDistribuicao.TabStop = false;
            this.gbDistribuicao.Text = "Distribuição";
            // 
            // txtValor
            // 
            this.txtValor.Enabled = false;
            this.txtValor.Location = new System.Drawing.Point(591, 39);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(100, 20);
            this.txtValor.TabIndex = 17;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(76, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(58, 13);
            this.lblDescription.TabIndex = 20;
            this.lblDescription.Text = "Descrição:";
            // 
            // txtDescription
            // 
            this.txtDescription.Enabled = false;
            this.txtDescription.Location = new System.Drawing.Point(140, 39);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(291, 20);
            this.txtDescription.TabIndex = 21;
            // 
            // txtCommonhold
            // 
            this.txtCommonhold.Enabled = false;
            this.txtCommonhold.Location = new System.Drawing.Point(140, 13);
            this.txtCommonhold.Name = "txtCommonhold";
            this.txtCommonhold.Size = new System.Drawing.Size(551, 20);
            this.txtCommonhold.TabIndex = 22;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(731, 585);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Gravar";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmVerbasExtraordinariasVer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(818, 620);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCommonhold);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.gbDistribuicao);
            this.Controls.Add(this.lblVerba);
            this.Controls.Add(this.labelCondominio);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(834, 659);
            this.Name = "frmVerbasExtraordinariasVer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verbas Extraordinárias";
            this.Load += new System.EventHandler(this.frmVerbasExtraordinariasVer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.rblDistribution.ResumeLayout(true);
            this.gbDistribuicao.ResumeLayout(false);
            this.gbDistribuicao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labelCondominio;
        private System.Windows.Forms.Label lblVerba;
        private GroupControls.RadioButtonList rblDistribution;
        private System.Windows.Forms.GroupBox gbDistribuicao;
        private CSUST.Data.TNumEditBox txtValor;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtCommonhold;
        private System.Windows.Forms.Button btnSave;
    }
}

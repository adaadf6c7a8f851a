namespace VELTADEX.Views
{
    partial class frmVerbasExtraordinariasCriar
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
            this.components = new System.ComponentModel.Container();
            GroupControls.RadioButtonListItem radioButtonListItem1 = new GroupControls.RadioButtonListItem();
            GroupControls.RadioButtonListItem radioButtonListItem2 = new GroupControls.RadioButtonListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVerbasExtraordinariasCriar));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.labelCondominio = new System.Windows.Forms.Label();
            this.chklstzonas = new GroupControls.CheckBoxList();
            this.btnZonasAll = new System.Windows.Forms.Button();
            this.btnZonasInvert = new System.Windows.Forms.Button();
            this.btnZonasNone = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbZonas = new System.Windows.Forms.GroupBox();
            this.lblVerba = new System.Windows.Forms.Label();
            this.rblDistribution = new GroupControls.RadioButtonList();
            this.gbDistribuicao = new System.Windows.Forms.GroupBox();
            this.txtValor = new CSUST.Data.TNumEditBox();
            this.cbCondominio = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.bntResetUnits = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtPrestações = new CSUST.Data.TNumEditBox();
            this.lblPrestações = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblStart = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.chklstzonas.SuspendLayout();
            this.gbZonas.SuspendLayout();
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
            this.dataGridView1.Location = new System.Drawing.Point(195, 93);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(667, 503);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(758, 602);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Gravar";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelCondominio
            // 
            this.labelCondominio.Location = new System.Drawing.Point(67, 15);
            this.labelCondominio.Name = "labelCondominio";
            this.labelCondominio.Size = new System.Drawing.Size(122, 13);
            this.labelCondominio.TabIndex = 3;
            this.labelCondominio.Text = "Condomínio: ";
            this.labelCondominio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chklstzonas
            // 
            this.chklstzonas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chklstzonas.AutoSize = false;
            this.chklstzonas.Location = new System.Drawing.Point(6, 57);
            this.chklstzonas.Name = "chklstzonas";
            this.chklstzonas.Size = new System.Drawing.Size(165, 469);
            this.chklstzonas.TabIndex = 7;
            // 
            // btnZonasAll
            // 
            this.btnZonasAll.BackgroundImage = global::VELTADEX.Properties.Resources.select_all;
            this.btnZonasAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZonasAll.Location = new System.Drawing.Point(6, 19);
            this.btnZonasAll.Name = "btnZonasAll";
            this.btnZonasAll.Size = new System.Drawing.Size(32, 32);
            this.btnZonasAll.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnZonasAll, "Selecionar todos");
            this.btnZonasAll.UseVisualStyleBackColor = true;
            this.btnZonasAll.Click += new System.EventHandler(this.btnZonasAll_Click);
            // 
            // btnZonasInvert
            // 
            this.btnZonasInvert.BackgroundImage = global::VELTADEX.Properties.Resources.check_invert;
            this.btnZonasInvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZonasInvert.Location = new System.Drawing.Point(72, 19);
            this.btnZonasInvert.Name = "btnZonasInvert";
            this.btnZonasInvert.Size = new System.Drawing.Size(32, 32);
            this.btnZonasInvert.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnZonasInvert, "Inverter seleção");
            this.btnZonasInvert.UseVisualStyleBackColor = true;
            this.btnZonasInvert.Click += new System.EventHandler(this.btnZonasInvert_Click);
            // 
            // btnZonasNone
            // 
            this.btnZonasNone.BackgroundImage = global::VELTADEX.Properties.Resources.uncheck;
            this.btnZonasNone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZonasNone.Location = new System.Drawing.Point(138, 19);
            this.btnZonasNone.Name = "btnZonasNone";
            this.btnZonasNone.Size = new System.Drawing.Size(32, 32);
            this.btnZonasNone.TabIndex = 11;
            this.toolTip1.SetToolTip(this.btnZonasNone, "Limpar seleção");
            this.btnZonasNone.UseVisualStyleBackColor = true;
            this.btnZonasNone.Click += new System.EventHandler(this.btnZonasNone_Click);
            // 
            // gbZonas
            // 
            this.gbZonas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbZonas.Controls.Add(this.btnZonasAll);
            this.gbZonas.Controls.Add(this.btnZonasNone);
            this.gbZonas.Controls.Add(this.chklstzonas);
            this.gbZonas.Controls.Add(this.btnZonasInvert);
            this.gbZonas.Location = new System.Drawing.Point(12, 64);
            this.gbZonas.Name = "gbZonas";
            this.gbZonas.Size = new System.Drawing.Size(177, 532);
            this.gbZonas.TabIndex = 12;
            this.gbZonas.TabStop = false;
            this.gbZonas.Text = "Zonas";
            // 
            // lblVerba
            // 
            this.lblVerba.AutoSize = true;
            this.lblVerba.Location = new System.Drawing.Point(606, 41);
            this.lblVerba.Name = "lblVerba";
            this.lblVerba.Size = new System.Drawing.Size(34, 13);
            this.lblVerba.TabIndex = 13;
            this.lblVerba.Text = "Valor:";
            // 
            // rblDistribution
            // 
            this.rblDistribution.AutoScrollMinSize = new System.Drawing.Size(100, 32);
            radioButtonListItem1.Text = "Equitativa";
            radioButtonListItem2.Checked = true;
            radioButtonListItem2.Text = "Proporcional";
            this.rblDistribution.Items.AddRange(new GroupControls.RadioButtonListItem[] {
            radioButtonListItem1,
            radioButtonListItem2});
            this.rblDistribution.Location = new System.Drawing.Point(6, 19);
            this.rblDistribution.Name = "rblDistribution";
            this.rblDistribution.Size = new System.Drawing.Size(100, 32);
            this.rblDistribution.TabIndex = 15;
            this.rblDistribution.SelectedIndexChanged += new System.EventHandler(this.rblDistribution_SelectedIndexChanged);
            // 
            // gbDistribuicao
            // 
            this.gbDistribuicao.Controls.Add(this.rblDistribution);
            this.gbDistribuicao.Location = new System.Drawing.Point(752, 12);
            this.gbDistribuicao.Name = "gbDistribuicao";
            this.gbDistribuicao.Size = new System.Drawing.Size(109, 57);
            this.gbDistribuicao.TabIndex = 16;
            this.gbDistribuicao.TabStop = false;
            this.gbDistribuicao.Text = "Distribuição";
            // 
            // txtValor
            // 
            this.txtValor.AllowNegative = false;
            this.txtValor.DecimalLength = 2;
            this.txtValor.Location = new System.Drawing.Point(646, 38);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(100, 20);
            this.txtValor.TabIndex = 17;
            this.txtValor.Text = "0,00";
            this.txtValor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValor_KeyDown);
            this.txtValor.Leave += new System.EventHandler(this.txtValor_Leave);
            // 
            // cbCondominio
            // 
            this.cbCondominio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbCondominio.Enabled = false;
            this.cbCondominio.Location = new System.Drawing.Point(195, 11);
            this.cbCondominio.MaximumSize = new System.Drawing.Size(687, 21);
            this.cbCondominio.MinimumSize = new System.Drawing.Size(87, 21);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.SelectedItem = null;
            this.cbCondominio.Size = new System.Drawing.Size(551, 21);
            this.cbCondominio.TabIndex = 18;
            this.cbCondominio.Selected += new System.EventHandler<System.EventArgs>(this.cbCondominio_Selected);
            // 
            // bntResetUnits
            // 
            this.bntResetUnits.Location = new System.Drawing.Point(195, 64);
            this.bntResetUnits.Name = "bntResetUnits";
            this.bntResetUnits.Size = new System.Drawing.Size(112, 23);
            this.bntResetUnits.TabIndex = 19;
            this.bntResetUnits.Text = "Incluir Todos";
            this.bntResetUnits.UseVisualStyleBackColor = true;
            this.bntResetUnits.Click += new System.EventHandler(this.bntResetUnits_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(131, 41);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(58, 13);
            this.lblDescription.TabIndex = 20;
            this.lblDescription.Text = "Descrição:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(195, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(376, 20);
            this.txtDescription.TabIndex = 21;
            // 
            // txtPrestações
            // 
            this.txtPrestações.AllowNegative = false;
            this.txtPrestações.Location = new System.Drawing.Point(646, 64);
            this.txtPrestações.Name = "txtPrestações";
            this.txtPrestações.Size = new System.Drawing.Size(100, 20);
            this.txtPrestações.TabIndex = 23;
            this.txtPrestações.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrestações_KeyDown);
            this.txtPrestações.Leave += new System.EventHandler(this.txtPrestações_Leave);
            // 
            // lblPrestações
            // 
            this.lblPrestações.AutoSize = true;
            this.lblPrestações.Location = new System.Drawing.Point(577, 67);
            this.lblPrestações.Name = "lblPrestações";
            this.lblPrestações.Size = new System.Drawing.Size(63, 13);
            this.lblPrestações.TabIndex = 22;
            this.lblPrestações.Text = "Prestações:";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(458, 63);
            this.dtpStart.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpStart.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(113, 20);
            this.dtpStart.TabIndex = 24;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(417, 67);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(35, 13);
            this.lblStart.TabIndex = 25;
            this.lblStart.Text = "Inicio:";
            // 
            // frmVerbasExtraordinariasCriar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(874, 637);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.txtPrestações);
            this.Controls.Add(this.lblPrestações);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.bntResetUnits);
            this.Controls.Add(this.cbCondominio);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.gbDistribuicao);
            this.Controls.Add(this.lblVerba);
            this.Controls.Add(this.gbZonas);
            this.Controls.Add(this.labelCondominio);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(890, 676);
            this.Name = "frmVerbasExtraordinariasCriar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verbas Extraordinárias";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVerbasExtraordinariasCriar_FormClosing);
            this.Load += new System.EventHandler(this.frmVerbasExtraordinariasCriar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.chklstzonas.ResumeLayout(true);
            this.gbZonas.ResumeLayout(false);
            this.rblDistribution.ResumeLayout(true);
            this.gbDistribuicao.ResumeLayout(false);
            this.gbDistribuicao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label labelCondominio;
        private GroupControls.CheckBoxList chklstzonas;
        private System.Windows.Forms.Button btnZonasAll;
        private System.Windows.Forms.Button btnZonasInvert;
        private System.Windows.Forms.Button btnZonasNone;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbZonas;
        private System.Windows.Forms.Label lblVerba;
        private GroupControls.RadioButtonList rblDistribution;
        private System.Windows.Forms.GroupBox gbDistribuicao;
        private CSUST.Data.TNumEditBox txtValor;
        private VELTADEX.Controls.ctlCommonholdAutoComplete cbCondominio;
        private System.Windows.Forms.Button bntResetUnits;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private CSUST.Data.TNumEditBox txtPrestações;
        private System.Windows.Forms.Label lblPrestações;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblStart;
    }
}

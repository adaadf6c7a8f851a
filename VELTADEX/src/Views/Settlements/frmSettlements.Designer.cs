namespace VELTADEX.Views.Settlements
{
    partial class frmSettlements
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettlements));
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.labelCondominio = new System.Windows.Forms.Label();
            this.dgvSettlements = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.settlementTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Document = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
            this.analisarButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.EditarButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.settlementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnCriar = new System.Windows.Forms.Button();
            this.contextDgv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsApagarAcordo = new System.Windows.Forms.ToolStripMenuItem();
            this.chkAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementBindingSource)).BeginInit();
            this.contextDgv.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCondominio
            // 
            this.cbCondominio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.FormattingEnabled = true;
            this.cbCondominio.Location = new System.Drawing.Point(140, 12);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(796, 21);
            this.cbCondominio.TabIndex = 5;
            // 
            // labelCondominio
            // 
            this.labelCondominio.Location = new System.Drawing.Point(58, 17);
            this.labelCondominio.Name = "labelCondominio";
            this.labelCondominio.Size = new System.Drawing.Size(76, 13);
            this.labelCondominio.TabIndex = 6;
            this.labelCondominio.Text = "Condomínio: ";
            this.labelCondominio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvSettlements
            // 
            this.dgvSettlements.AllowUserToAddRows = false;
            this.dgvSettlements.AllowUserToDeleteRows = false;
            this.dgvSettlements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSettlements.AutoGenerateColumns = false;
            this.dgvSettlements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettlements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.holderDataGridViewTextBoxColumn,
            this.settlementTypeDataGridViewTextBoxColumn,
            this.sumDataGridViewTextBoxColumn,
            this.notesDataGridViewTextBoxColumn,
            this.Status,
            this.Document,
            this.analisarButtonColumn,
            this.EditarButtonColumn});
            this.dgvSettlements.DataSource = this.settlementBindingSource;
            this.dgvSettlements.Location = new System.Drawing.Point(12, 41);
            this.dgvSettlements.MultiSelect = false;
            this.dgvSettlements.Name = "dgvSettlements";
            this.dgvSettlements.ReadOnly = true;
            this.dgvSettlements.RowHeadersWidth = 51;
            this.dgvSettlements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettlements.Size = new System.Drawing.Size(998, 617);
            this.dgvSettlements.TabIndex = 7;
            this.dgvSettlements.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSettlements_CellContentClick);
            this.dgvSettlements.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSettlements_CellDoubleClick);
            this.dgvSettlements.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSettlements_CellFormatting);
            this.dgvSettlements.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dgvSettlements_RowContextMenuStripNeeded);
            this.dgvSettlements.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvSettlements_RowsAdded);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 125;
            // 
            // holderDataGridViewTextBoxColumn
            // 
            this.holderDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.holderDataGridViewTextBoxColumn.DataPropertyName = "Holder";
            this.holderDataGridViewTextBoxColumn.HeaderText = "Pagador";
            this.holderDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.holderDataGridViewTextBoxColumn.Name = "holderDataGridViewTextBoxColumn";
            this.holderDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // settlementTypeDataGridViewTextBoxColumn
            // 
            this.settlementTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.settlementTypeDataGridViewTextBoxColumn.DataPropertyName = "SettlementType";
            this.settlementTypeDataGridViewTextBoxColumn.HeaderText = "Tipo";
            this.settlementTypeDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.settlementTypeDataGridViewTextBoxColumn.Name = "settlementTypeDataGridViewTextBoxColumn";
            this.settlementTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.settlementTypeDataGridViewTextBoxColumn.Width = 60;
            // 
            // sumDataGridViewTextBoxColumn
            // 
            this.sumDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sumDataGridViewTextBoxColumn.DataPropertyName = "Sum";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.sumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.sumDataGridViewTextBoxColumn.HeaderText = "Valor";
            this.sumDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.sumDataGridViewTextBoxColumn.Name = "sumDataGridViewTextBoxColumn";
            this.sumDataGridViewTextBoxColumn.ReadOnly = true;
            this.sumDataGridViewTextBoxColumn.Width = 64;
            // 
            // notesDataGridViewTextBoxColumn
            // 
            this.notesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.notesDataGridViewTextBoxColumn.DataPropertyName = "Notes";
            this.notesDataGridViewTextBoxColumn.HeaderText = "Notas";
            this.notesDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.notesDataGridViewTextBoxColumn.Name = "notesDataGridViewTextBoxColumn";
            this.notesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Estado";
            this.Status.MinimumWidth = 6;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 74;
            // 
            // Document
            // 
            this.Document.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Document.DataPropertyName = "Document";
            this.Document.HeaderText = "Ver Documento";
            this.Document.MinimumWidth = 6;
            this.Document.Name = "Document";
            this.Document.ReadOnly = true;
            this.Document.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Document.Text = "Documento";
            this.Document.UseColumnTextForButtonValue = true;
            this.Document.Width = 98;
            // 
            // analisarButtonColumn
            // 
            this.analisarButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.analisarButtonColumn.HeaderText = "Analisar";
            this.analisarButtonColumn.MinimumWidth = 6;
            this.analisarButtonColumn.Name = "analisarButtonColumn";
            this.analisarButtonColumn.ReadOnly = true;
            this.analisarButtonColumn.Text = "Analisar";
            this.analisarButtonColumn.UseColumnTextForButtonValue = true;
            this.analisarButtonColumn.Width = 57;
            // 
            // EditarButtonColumn
            // 
            this.EditarButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EditarButtonColumn.HeaderText = "Editar";
            this.EditarButtonColumn.MinimumWidth = 6;
            this.EditarButtonColumn.Name = "EditarButtonColumn";
            this.EditarButtonColumn.ReadOnly = true;
            this.EditarButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EditarButtonColumn.Text = "Editar";
            this.EditarButtonColumn.UseColumnTextForButtonValue = true;
            this.EditarButtonColumn.Width = 45;
            // 
            // settlementBindingSource
            // 
            this.settlementBindingSource.DataSource = typeof(VELTADEX.Entities.Settlements.Settlement);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(942, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(68, 23);
            this.btnLoad.TabIndex = 8;
            this.btnLoad.Text = "Carregar";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSettings.Image = VELTADEX.Properties.Resources.settings;
            this.btnSettings.Location = new System.Drawing.Point(12, 12);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(27, 23);
            this.btnSettings.TabIndex = 9;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnCriar
            // 
            this.btnCriar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCriar.Location = new System.Drawing.Point(12, 664);
            this.btnCriar.Name = "btnCriar";
            this.btnCriar.Size = new System.Drawing.Size(68, 23);
            this.btnCriar.TabIndex = 13;
            this.btnCriar.Text = "Criar";
            this.btnCriar.UseVisualStyleBackColor = true;
            this.btnCriar.Click += new System.EventHandler(this.btnCriar_Click);
            // 
            // contextDgv
            // 
            this.contextDgv.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextDgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsApagarAcordo});
            this.contextDgv.Name = "contextDgv";
            this.contextDgv.Size = new System.Drawing.Size(181, 28);
            // 
            // tsApagarAcordo
            // 
            this.tsApagarAcordo.Name = "tsApagarAcordo";
            this.tsApagarAcordo.Size = new System.Drawing.Size(180, 24);
            this.tsApagarAcordo.Text = "Apagar Acordo";
            this.tsApagarAcordo.Click += new System.EventHandler(this.tsApagarAcordo_Click);
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(935, 668);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(84, 19);
            this.chkAll.TabIndex = 14;
            this.chkAll.Text = "Ver Todos";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // frmSettlements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 699);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.btnCriar);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.dgvSettlements);
            this.Controls.Add(this.labelCondominio);
            this.Controls.Add(this.cbCondominio);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(903, 737);
            this.Name = "frmSettlements";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acordos";
            this.Load += new System.EventHandler(this.frmSettlements_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementBindingSource)).EndInit();
            this.contextDgv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.Label labelCondominio;
        private System.Windows.Forms.DataGridView dgvSettlements;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnCriar;
        private System.Windows.Forms.BindingSource settlementBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextDgv;
        private System.Windows.Forms.ToolStripMenuItem tsApagarAcordo;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn holderDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn settlementTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn notesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private VELTADEX.Controls.DataGridViewDisableButtonColumn Document;
        private System.Windows.Forms.DataGridViewButtonColumn analisarButtonColumn;
        private System.Windows.Forms.DataGridViewButtonColumn EditarButtonColumn;
        private System.Windows.Forms.CheckBox chkAll;
    }
}

namespace VELTADEX.Controls.Maintenance
{
    partial class ctlListInterventions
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvPendentes = new System.Windows.Forms.DataGridView();
            this.pedidoTextBoxColumn = new VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn();
            this.dataCriacaoTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diasTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.condominioTextBoxColumn = new VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn();
            this.prioridadeTextBoxColumn = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.tecnicoTextBoxColumn = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.estadoTextBoxColumn = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.userTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proprietarioTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxPendentes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteInterventionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pendingInterventionListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvFinalized = new System.Windows.Forms.DataGridView();
            this.pedidoTextBoxColumn1 = new VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn();
            this.dataCriacaoTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diasTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.condominioTextBoxColumn1 = new VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn();
            this.prioridadeTextBoxColumn1 = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.tecnicoTextBoxColumn1 = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.estadoTextBoxColumn1 = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.pedidoporTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proprietarioTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pagar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.finalizedInterventionListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvPaidInterventions = new System.Windows.Forms.DataGridView();
            this.pedidoTextBoxColumn2 = new VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn();
            this.datacriacaoTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diasTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.condominioTextBoxColumn2 = new VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn();
            this.prioridadeTextBoxColumn2 = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.tecnicoTextBoxColumn2 = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.estadoTextBoxColumn2 = new VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn();
            this.pedidoporTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proprietarioTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paidInterventionListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCreateIntervention = new System.Windows.Forms.Button();
            this.lblStatusDescription = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewDisableButtonColumn1 = new DataGridViewDisableButtonColumn();
            this.dataGridViewDisableButtonColumn2 = new DataGridViewDisableButtonColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendentes)).BeginInit();
            this.ctxPendentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pendingInterventionListBindingSource)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinalized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finalizedInterventionListBindingSource)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaidInterventions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paidInterventionListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(859, 622);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvPendentes);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(851, 596);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Pendentes";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvPendentes
            // 
            this.dgvPendentes.AllowUserToAddRows = false;
            this.dgvPendentes.AllowUserToDeleteRows = false;
            this.dgvPendentes.AllowUserToOrderColumns = true;
            this.dgvPendentes.AutoGenerateColumns = false;
            this.dgvPendentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPendentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pedidoTextBoxColumn,
            this.dataCriacaoTextBoxColumn,
            this.diasTextBoxColumn,
            this.condominioTextBoxColumn,
            this.prioridadeTextBoxColumn,
            this.tecnicoTextBoxColumn,
            this.estadoTextBoxColumn,
            this.userTextBoxColumn,
            this.proprietarioTextBoxColumn});
            this.dgvPendentes.ContextMenuStrip = this.ctxPendentes;
            this.dgvPendentes.DataSource = this.pendingInterventionListBindingSource;
            this.dgvPendentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPendentes.Location = new System.Drawing.Point(3, 3);
            this.dgvPendentes.MultiSelect = false;
            this.dgvPendentes.Name = "dgvPendentes";
            this.dgvPendentes.ReadOnly = true;
            this.dgvPendentes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPendentes.Size = new System.Drawing.Size(845, 590);
            this.dgvPendentes.TabIndex = 6;
            this.dgvPendentes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPendentes_CellDoubleClick);
            this.dgvPendentes.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPendentes_CellMouseDown);
            this.dgvPendentes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvPendentes_RowsAdded);
            this.dgvPendentes.BindingContextChanged += new System.EventHandler(this.dgvPendentes_BindingContextChanged);
            // 
            // pedidoTextBoxColumn
            // 
            this.pedidoTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.pedidoTextBoxColumn.DataPropertyName = "Id";
            this.pedidoTextBoxColumn.FilteringEnabled = false;
            this.pedidoTextBoxColumn.HeaderText = "Pedido";
            this.pedidoTextBoxColumn.Name = "pedidoTextBoxColumn";
            this.pedidoTextBoxColumn.ReadOnly = true;
            this.pedidoTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pedidoTextBoxColumn.Width = 65;
            // 
            // dataCriacaoTextBoxColumn
            // 
            this.dataCriacaoTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataCriacaoTextBoxColumn.DataPropertyName = "CreationDate";
            this.dataCriacaoTextBoxColumn.HeaderText = "Data Criação";
            this.dataCriacaoTextBoxColumn.Name = "dataCriacaoTextBoxColumn";
            this.dataCriacaoTextBoxColumn.ReadOnly = true;
            this.dataCriacaoTextBoxColumn.Width = 94;
            // 
            // diasTextBoxColumn
            // 
            this.diasTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.diasTextBoxColumn.DataPropertyName = "AgeInDays";
            this.diasTextBoxColumn.HeaderText = "Dias";
            this.diasTextBoxColumn.Name = "diasTextBoxColumn";
            this.diasTextBoxColumn.ReadOnly = true;
            this.diasTextBoxColumn.Width = 53;
            // 
            // condominioTextBoxColumn
            // 
            this.condominioTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.condominioTextBoxColumn.DataPropertyName = "Commonhold";
            this.condominioTextBoxColumn.FilteringEnabled = false;
            this.condominioTextBoxColumn.HeaderText = "Condomínio";
            this.condominioTextBoxColumn.Name = "condominioTextBoxColumn";
            this.condominioTextBoxColumn.ReadOnly = true;
            this.condominioTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // prioridadeTextBoxColumn
            // 
            this.prioridadeTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.prioridadeTextBoxColumn.DataPropertyName = "Priority";
            this.prioridadeTextBoxColumn.FilteringEnabled = false;
            this.prioridadeTextBoxColumn.HeaderText = "Prioridade";
            this.prioridadeTextBoxColumn.Name = "prioridadeTextBoxColumn";
            this.prioridadeTextBoxColumn.ReadOnly = true;
            this.prioridadeTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prioridadeTextBoxColumn.Width = 79;
            // 
            // tecnicoTextBoxColumn
            // 
            this.tecnicoTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tecnicoTextBoxColumn.DataPropertyName = "Technician";
            this.tecnicoTextBoxColumn.FilteringEnabled = false;
            this.tecnicoTextBoxColumn.HeaderText = "Técnico";
            this.tecnicoTextBoxColumn.Name = "tecnicoTextBoxColumn";
            this.tecnicoTextBoxColumn.ReadOnly = true;
            this.tecnicoTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tecnicoTextBoxColumn.Width = 71;
            // 
            // estadoTextBoxColumn
            // 
            this.estadoTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.estadoTextBoxColumn.DataPropertyName = "Status";
            this.estadoTextBoxColumn.FilteringEnabled = false;
            this.estadoTextBoxColumn.HeaderText = "Estado";
            this.estadoTextBoxColumn.Name = "estadoTextBoxColumn";
            this.estadoTextBoxColumn.ReadOnly = true;
            this.estadoTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.estadoTextBoxColumn.Width = 65;
            // 
            // userTextBoxColumn
            // 
            this.userTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.userTextBoxColumn.DataPropertyName = "User";
            this.userTextBoxColumn.HeaderText = "Pedido por";
            this.userTextBoxColumn.Name = "userTextBoxColumn";
            this.userTextBoxColumn.ReadOnly = true;
            this.userTextBoxColumn.Width = 83;
            // 
            // proprietarioTextBoxColumn
            // 
            this.proprietarioTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.proprietarioTextBoxColumn.DataPropertyName = "Claimant";
            this.proprietarioTextBoxColumn.HeaderText = "Proprietário";
            this.proprietarioTextBoxColumn.Name = "proprietarioTextBoxColumn";
            this.proprietarioTextBoxColumn.ReadOnly = true;
            // 
            // ctxPendentes
            // 
            this.ctxPendentes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteInterventionToolStripMenuItem});
            this.ctxPendentes.Name = "ctxPendentes";
            this.ctxPendentes.Size = new System.Drawing.Size(178, 26);
            // 
            // deleteInterventionToolStripMenuItem
            // 
            this.deleteInterventionToolStripMenuItem.Name = "deleteInterventionToolStripMenuItem";
            this.deleteInterventionToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.deleteInterventionToolStripMenuItem.Text = "Apagar Intervenção";
            this.deleteInterventionToolStripMenuItem.Click += new System.EventHandler(this.deleteInterventionToolStripMenuItem_Click);
            // 
            // pendingInterventionListBindingSource
            // 
            this.pendingInterventionListBindingSource.DataSource = typeof(VELTADEX.ViewModels.InterventionListViewModel);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvFinalized);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(851, 596);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Concluídos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvFinalized
            // 
            this.dgvFinalized.AllowUserToAddRows = false;
            this.dgvFinalized.AllowUserToDeleteRows = false;
            this.dgvFinalized.AllowUserToOrderColumns = true;
            this.dgvFinalized.AutoGenerateColumns = false;
            this.dgvFinalized.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFinalized.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pedidoTextBoxColumn1,
            this.dataCriacaoTextBoxColumn1,
            this.diasTextBoxColumn1,
            this.condominioTextBoxColumn1,
            this.prioridadeTextBoxColumn1,
            this.tecnicoTextBoxColumn1,
            this.estadoTextBoxColumn1,
            this.pedidoporTextBoxColumn1,
            this.proprietarioTextBoxColumn1,
            this.Pagar});
            this.dgvFinalized.DataSource = this.finalizedInterventionListBindingSource;
            this.dgvFinalized.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFinalized.Location = new System.Drawing.Point(3, 3);
            this.dgvFinalized.MultiSelect = false;
            this.dgvFinalized.Name = "dgvFinalized";
            this.dgvFinalized.ReadOnly = true;
            this.dgvFinalized.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFinalized.Size = new System.Drawing.Size(845, 590);
            this.dgvFinalized.TabIndex = 6;
            this.dgvFinalized.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFinalized_CellContentClick);
            this.dgvFinalized.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFinalized_CellDoubleClick);
            this.dgvFinalized.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFinalized_RowsAdded);
            this.dgvFinalized.BindingContextChanged += new System.EventHandler(this.dgvFinalized_BindingContextChanged);
            // 
            // pedidoTextBoxColumn1
            // 
            this.pedidoTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.pedidoTextBoxColumn1.DataPropertyName = "Id";
            this.pedidoTextBoxColumn1.FilteringEnabled = false;
            this.pedidoTextBoxColumn1.HeaderText = "Pedido";
            this.pedidoTextBoxColumn1.Name = "pedidoTextBoxColumn1";
            this.pedidoTextBoxColumn1.ReadOnly = true;
            this.pedidoTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pedidoTextBoxColumn1.Width = 65;
            // 
            // dataCriacaoTextBoxColumn1
            // 
            this.dataCriacaoTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataCriacaoTextBoxColumn1.DataPropertyName = "CreationDate";
            this.dataCriacaoTextBoxColumn1.HeaderText = "Data Criação";
            this.dataCriacaoTextBoxColumn1.Name = "dataCriacaoTextBoxColumn1";
            this.dataCriacaoTextBoxColumn1.ReadOnly = true;
            this.dataCriacaoTextBoxColumn1.Width = 87;
            // 
            // diasTextBoxColumn1
            // 
            this.diasTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.diasTextBoxColumn1.DataPropertyName = "AgeInDays";
            this.diasTextBoxColumn1.HeaderText = "Dias";
            this.diasTextBoxColumn1.Name = "diasTextBoxColumn1";
            this.diasTextBoxColumn1.ReadOnly = true;
            this.diasTextBoxColumn1.Width = 53;
            // 
            // condominioTextBoxColumn1
            // 
            this.condominioTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.condominioTextBoxColumn1.DataPropertyName = "Commonhold";
            this.condominioTextBoxColumn1.FilteringEnabled = false;
            this.condominioTextBoxColumn1.HeaderText = "Condomínio";
            this.condominioTextBoxColumn1.Name = "condominioTextBoxColumn1";
            this.condominioTextBoxColumn1.ReadOnly = true;
            this.condominioTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // prioridadeTextBoxColumn1
            // 
            this.prioridadeTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.prioridadeTextBoxColumn1.DataPropertyName = "Priority";
            this.prioridadeTextBoxColumn1.FilteringEnabled = false;
            this.prioridadeTextBoxColumn1.HeaderText = "Prioridade";
            this.prioridadeTextBoxColumn1.Name = "prioridadeTextBoxColumn1";
            this.prioridadeTextBoxColumn1.ReadOnly = true;
            this.prioridadeTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prioridadeTextBoxColumn1.Width = 79;
            // 
            // tecnicoTextBoxColumn1
            // 
            this.tecnicoTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tecnicoTextBoxColumn1.DataPropertyName = "Technician";
            this.tecnicoTextBoxColumn1.FilteringEnabled = false;
            this.tecnicoTextBoxColumn1.HeaderText = "Técnico";
            this.tecnicoTextBoxColumn1.Name = "tecnicoTextBoxColumn1";
            this.tecnicoTextBoxColumn1.ReadOnly = true;
            this.tecnicoTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // estadoTextBoxColumn1
            // 
            this.estadoTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.estadoTextBoxColumn1.DataPropertyName = "Status";
            this.estadoTextBoxColumn1.FilteringEnabled = false;
            this.estadoTextBoxColumn1.HeaderText = "Estado";
            this.estadoTextBoxColumn1.Name = "estadoTextBoxColumn1";
            this.estadoTextBoxColumn1.ReadOnly = true;
            this.estadoTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.estadoTextBoxColumn1.Width = 65;
            // 
            // pedidoporTextBoxColumn1
            // 
            this.pedidoporTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pedidoporTextBoxColumn1.DataPropertyName = "User";
            this.pedidoporTextBoxColumn1.HeaderText = "Pedido por";
            this.pedidoporTextBoxColumn1.Name = "pedidoporTextBoxColumn1";
            this.pedidoporTextBoxColumn1.ReadOnly = true;
            // 
            // proprietarioTextBoxColumn1
            // 
            this.proprietarioTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.proprietarioTextBoxColumn1.DataPropertyName = "Claimant";
            this.proprietarioTextBoxColumn1.HeaderText = "Proprietário";
            this.proprietarioTextBoxColumn1.Name = "proprietarioTextBoxColumn1";
            this.proprietarioTextBoxColumn1.ReadOnly = true;
            // 
            // Pagar
            // 
            this.Pagar.HeaderText = "Pagar";
            this.Pagar.Name = "Pagar";
            this.Pagar.ReadOnly = true;
            this.Pagar.Text = "Pagar";
            this.Pagar.UseColumnTextForButtonValue = true;
            // 
            // finalizedInterventionListBindingSource
            // 
            this.finalizedInterventionListBindingSource.DataSource = typeof(VELTADEX.ViewModels.InterventionListViewModel);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvPaidInterventions);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(851, 596);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Pagamento";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvPaidInterventions
            // 
            this.dgvPaidInterventions.AllowUserToAddRows = false;
            this.dgvPaidInterventions.AllowUserToDeleteRows = false;
            this.dgvPaidInterventions.AllowUserToOrderColumns = true;
            this.dgvPaidInterventions.AutoGenerateColumns = false;
            this.dgvPaidInterventions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaidInterventions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pedidoTextBoxColumn2,
            this.datacriacaoTextBoxColumn2,
            this.diasTextBoxColumn2,
            this.condominioTextBoxColumn2,
            this.prioridadeTextBoxColumn2,
            this.tecnicoTextBoxColumn2,
            this.estadoTextBoxColumn2,
            this.pedidoporTextBoxColumn2,
            this.proprietarioTextBoxColumn2});
            this.dgvPaidInterventions.DataSource = this.paidInterventionListBindingSource;
            this.dgvPaidInterventions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaidInterventions.Location = new System.Drawing.Point(0, 0);
            this.dgvPaidInterventions.MultiSelect = false;
            this.dgvPaidInterventions.Name = "dgvPaidInterventions";
            this.dgvPaidInterventions.ReadOnly = true;
            this.dgvPaidInterventions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPaidInterventions.Size = new System.Drawing.Size(851, 596);
            this.dgvPaidInterventions.TabIndex = 7;
            this.dgvPaidInterventions.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPaidInterventions_CellDoubleClick);
            this.dgvPaidInterventions.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvPaidInterventions_RowsAdded);
            this.dgvPaidInterventions.BindingContextChanged += new System.EventHandler(this.dgvPaidInterventions_BindingContextChanged);
            // 
            // pedidoTextBoxColumn2
            // 
            this.pedidoTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.pedidoTextBoxColumn2.DataPropertyName = "Id";
            this.pedidoTextBoxColumn2.FilteringEnabled = false;
            this.pedidoTextBoxColumn2.HeaderText = "Pedido";
            this.pedidoTextBoxColumn2.Name = "pedidoTextBoxColumn2";
            this.pedidoTextBoxColumn2.ReadOnly = true;
            this.pedidoTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pedidoTextBoxColumn2.Width = 65;
            // 
            // datacriacaoTextBoxColumn2
            // 
            this.datacriacaoTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.datacriacaoTextBoxColumn2.DataPropertyName = "CreationDate";
            this.datacriacaoTextBoxColumn2.HeaderText = "Data Criação";
            this.datacriacaoTextBoxColumn2.Name = "datacriacaoTextBoxColumn2";
            this.datacriacaoTextBoxColumn2.ReadOnly = true;
            this.datacriacaoTextBoxColumn2.Width = 94;
            // 
            // diasTextBoxColumn2
            // 
            this.diasTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.diasTextBoxColumn2.DataPropertyName = "AgeInDays";
            this.diasTextBoxColumn2.HeaderText = "Dias";
            this.diasTextBoxColumn2.Name = "diasTextBoxColumn2";
            this.diasTextBoxColumn2.ReadOnly = true;
            this.diasTextBoxColumn2.Width = 53;
            // 
            // condominioTextBoxColumn2
            // 
            this.condominioTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.condominioTextBoxColumn2.DataPropertyName = "Commonhold";
            this.condominioTextBoxColumn2.FilteringEnabled = false;
            this.condominioTextBoxColumn2.HeaderText = "Condomínio";
            this.condominioTextBoxColumn2.Name = "condominioTextBoxColumn2";
            this.condominioTextBoxColumn2.ReadOnly = true;
            this.condominioTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // prioridadeTextBoxColumn2
            // 
            this.prioridadeTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.prioridadeTextBoxColumn2.DataPropertyName = "Priority";
            this.prioridadeTextBoxColumn2.FilteringEnabled = false;
            this.prioridadeTextBoxColumn2.HeaderText = "Prioridade";
            this.prioridadeTextBoxColumn2.Name = "prioridadeTextBoxColumn2";
            this.prioridadeTextBoxColumn2.ReadOnly = true;
            this.prioridadeTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prioridadeTextBoxColumn2.Width = 79;
            // 
            // tecnicoTextBoxColumn2
            // 
            this.tecnicoTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tecnicoTextBoxColumn2.DataPropertyName = "Technician";
            this.tecnicoTextBoxColumn2.FilteringEnabled = false;
            this.tecnicoTextBoxColumn2.HeaderText = "Técnico";
            this.tecnicoTextBoxColumn2.Name = "tecnicoTextBoxColumn2";
            this.tecnicoTextBoxColumn2.ReadOnly = true;
            this.tecnicoTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // estadoTextBoxColumn2
            // 
            this.estadoTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.estadoTextBoxColumn2.DataPropertyName = "Status";
            this.estadoTextBoxColumn2.FilteringEnabled = false;
            this.estadoTextBoxColumn2.HeaderText = "Estado";
            this.estadoTextBoxColumn2.Name = "estadoTextBoxColumn2";
            this.estadoTextBoxColumn2.ReadOnly = true;
            this.estadoTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.estadoTextBoxColumn2.Width = 65;
            // 
            // pedidoporTextBoxColumn2
            // 
            this.pedidoporTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pedidoporTextBoxColumn2.DataPropertyName = "User";
            this.pedidoporTextBoxColumn2.HeaderText = "Pedido por";
            this.pedidoporTextBoxColumn2.Name = "pedidoporTextBoxColumn2";
            this.pedidoporTextBoxColumn2.ReadOnly = true;
            // 
            // proprietarioTextBoxColumn2
            // 
            this.proprietarioTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.proprietarioTextBoxColumn2.DataPropertyName = "Claimant";
            this.proprietarioTextBoxColumn2.HeaderText = "Proprietário";
            this.proprietarioTextBoxColumn2.Name = "proprietarioTextBoxColumn2";
            this.proprietarioTextBoxColumn2.ReadOnly = true;
            // 
            // paidInterventionListBindingSource
            // 
            this.paidInterventionListBindingSource.DataSource = typeof(VELTADEX.ViewModels.InterventionListViewModel);
            // 
            // btnCreateIntervention
            // 
            this.btnCreateIntervention.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateIntervention.Enabled = false;
            this.btnCreateIntervention.Location = new System.Drawing.Point(730, 0);
            this.btnCreateIntervention.Name = "btnCreateIntervention";
            this.btnCreateIntervention.Size = new System.Drawing.Size(129, 23);
            this.btnCreateIntervention.TabIndex = 6;
            this.btnCreateIntervention.Text = "Criar Intervenção";
            this.btnCreateIntervention.UseVisualStyleBackColor = true;
            this.btnCreateIntervention.Click += new System.EventHandler(this.btnCriarIntervencao_Click);
            // 
            // lblStatusDescription
            // 
            this.lblStatusDescription.Location = new System.Drawing.Point(0, 0);
            this.lblStatusDescription.Name = "lblStatusDescription";
            this.lblStatusDescription.Size = new System.Drawing.Size(85, 23);
            this.lblStatusDescription.TabIndex = 7;
            this.lblStatusDescription.Text = "Estado serviço:";
            this.lblStatusDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Image = global::VELTADEX.Properties.Resources.ajax_loader;
            this.lblStatus.Location = new System.Drawing.Point(91, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(23, 23);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Pagar";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Text = "Pagar";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewDisableButtonColumn1
            // 
            this.dataGridViewDisableButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewDisableButtonColumn1.HeaderText = "Atualizar";
            this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
            this.dataGridViewDisableButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDisableButtonColumn1.Text = "Atualizar";
            this.dataGridViewDisableButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewDisableButtonColumn2
            // 
            this.dataGridViewDisableButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewDisableButtonColumn2.HeaderText = "Remover";
            this.dataGridViewDisableButtonColumn2.Name = "dataGridViewDisableButtonColumn2";
            this.dataGridViewDisableButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDisableButtonColumn2.Text = "Remover";
            this.dataGridViewDisableButtonColumn2.UseColumnTextForButtonValue = true;
            // 
            // ctlListInterventions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusDescription);
            this.Controls.Add(this.btnCreateIntervention);
            this.Controls.Add(this.tabControl1);
            this.Name = "ctlListInterventions";
            this.Size = new System.Drawing.Size(859, 651);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendentes)).EndInit();
            this.ctxPendentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pendingInterventionListBindingSource)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinalized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finalizedInterventionListBindingSource)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaidInterventions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paidInterventionListBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnCreateIntervention;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
        private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn2;
        internal System.Windows.Forms.BindingSource pendingInterventionListBindingSource;
        private System.Windows.Forms.Label lblStatusDescription;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgvPendentes;
        private System.Windows.Forms.DataGridView dgvFinalized;
        internal System.Windows.Forms.BindingSource finalizedInterventionListBindingSource;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvPaidInterventions;
        internal System.Windows.Forms.BindingSource paidInterventionListBindingSource;
        private VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn pedidoTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn datacriacaoTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn diasTextBoxColumn2;
        private VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn condominioTextBoxColumn2;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn prioridadeTextBoxColumn2;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn tecnicoTextBoxColumn2;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn estadoTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn pedidoporTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn proprietarioTextBoxColumn2;
        private VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn pedidoTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataCriacaoTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn diasTextBoxColumn1;
        private VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn condominioTextBoxColumn1;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn prioridadeTextBoxColumn1;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn tecnicoTextBoxColumn1;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn estadoTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pedidoporTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn proprietarioTextBoxColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn Pagar;
        private VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn pedidoTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataCriacaoTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn diasTextBoxColumn;
        private VELTADEX.UIHelpers.Controls.DataGridViewAutoFilterTextBoxColumn condominioTextBoxColumn;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn prioridadeTextBoxColumn;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn tecnicoTextBoxColumn;
        private VELTADEX.UIHelpers.Controls.DataGridViewFilterTextBoxColumn estadoTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn proprietarioTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.ContextMenuStrip ctxPendentes;
        private System.Windows.Forms.ToolStripMenuItem deleteInterventionToolStripMenuItem;
    }
}

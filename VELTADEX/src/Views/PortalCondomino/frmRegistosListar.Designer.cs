namespace VELTADEX.Views.PortalCondomino
{
    partial class frmRegistosListar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistosListar));
            this.dgvRegistos = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buildingNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VATNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdAtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updatedAtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.atualizarDataGridViewButtonColumn = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
            this.removerDataGridViewButtonColumn = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
            this.userAccessRequestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gbFiltros = new System.Windows.Forms.GroupBox();
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.cbEstados = new System.Windows.Forms.ComboBox();
            this.lblEstados = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.txtNIF = new System.Windows.Forms.TextBox();
            this.lblMail = new System.Windows.Forms.Label();
            this.lblNIF = new System.Windows.Forms.Label();
            this.chkMin = new System.Windows.Forms.CheckBox();
            this.chkMax = new System.Windows.Forms.CheckBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.dtpMax = new System.Windows.Forms.DateTimePicker();
            this.dtpMin = new System.Windows.Forms.DateTimePicker();
            this.lblTotalUsers = new System.Windows.Forms.Label();
            this.lblTotalUsersValue = new System.Windows.Forms.Label();
            this.lblSelectedUsersValue = new System.Windows.Forms.Label();
            this.lblSelectedUsers = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userAccessRequestBindingSource)).BeginInit();
            this.gbFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRegistos
            // 
            this.dgvRegistos.AllowUserToAddRows = false;
            this.dgvRegistos.AllowUserToDeleteRows = false;
            this.dgvRegistos.AutoGenerateColumns = false;
            this.dgvRegistos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegistos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.buildingNameDataGridViewTextBoxColumn,
            this.VATNumber,
            this.emailDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.createdAtDataGridViewTextBoxColumn,
            this.updatedAtDataGridViewTextBoxColumn,
            this.atualizarDataGridViewButtonColumn,
            this.removerDataGridViewButtonColumn});
            this.dgvRegistos.DataSource = this.userAccessRequestBindingSource;
            this.dgvRegistos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvRegistos.Location = new System.Drawing.Point(0, 100);
            this.dgvRegistos.Name = "dgvRegistos";
            this.dgvRegistos.Size = new System.Drawing.Size(846, 410);
            this.dgvRegistos.TabIndex = 1;
            this.dgvRegistos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegistos_CellContentClick);
            this.dgvRegistos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvRegistos_CellFormatting);
            this.dgvRegistos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvRegistos_RowsAdded);
            this.dgvRegistos.SelectionChanged += new System.EventHandler(this.dgvRegistos_SelectionChanged);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // buildingNameDataGridViewTextBoxColumn
            // 
            this.buildingNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.buildingNameDataGridViewTextBoxColumn.DataPropertyName = "BuildingName";
            this.buildingNameDataGridViewTextBoxColumn.HeaderText = "Nome Condomínio";
            this.buildingNameDataGridViewTextBoxColumn.Name = "buildingNameDataGridViewTextBoxColumn";
            this.buildingNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // VATNumber
            // 
            this.VATNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.VATNumber.DataPropertyName = "VATNumber";
            this.VATNumber.HeaderText = "NIF";
            this.VATNumber.Name = "VATNumber";
            this.VATNumber.Width = 49;
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            this.emailDataGridViewTextBoxColumn.HeaderText = "Email";
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            this.emailDataGridViewTextBoxColumn.ReadOnly = true;
            this.emailDataGridViewTextBoxColumn.Width = 57;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.Width = 65;
            // 
            // createdAtDataGridViewTextBoxColumn
            // 
            this.createdAtDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.createdAtDataGridViewTextBoxColumn.DataPropertyName = "CreatedAt";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.createdAtDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.createdAtDataGridViewTextBoxColumn.HeaderText = "Data Criação";
            this.createdAtDataGridViewTextBoxColumn.Name = "createdAtDataGridViewTextBoxColumn";
            this.createdAtDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdAtDataGridViewTextBoxColumn.Width = 94;
            // 
            // updatedAtDataGridViewTextBoxColumn
            // 
            this.updatedAtDataGridViewTextBoxColumn.DataPropertyName = "UpdatedAt";
            this.updatedAtDataGridViewTextBoxColumn.HeaderText = "UpdatedAt";
            this.updatedAtDataGridViewTextBoxColumn.Name = "updatedAtDataGridViewTextBoxColumn";
            this.updatedAtDataGridViewTextBoxColumn.ReadOnly = true;
            this.updatedAtDataGridViewTextBoxColumn.Visible = false;
            // 
            // atualizarDataGridViewButtonColumn
            // 
            this.atualizarDataGridViewButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.atualizarDataGridViewButtonColumn.HeaderText = "Atualizar";
            this.atualizarDataGridViewButtonColumn.Name = "atualizarDataGridViewButtonColumn";
            this.atualizarDataGridViewButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.atualizarDataGridViewButtonColumn.Text = "Atualizar";
            this.atualizarDataGridViewButtonColumn.UseColumnTextForButtonValue = true;
            this.atualizarDataGridViewButtonColumn.Width = 53;
            // 
            // removerDataGridViewButtonColumn
            // 
            this.removerDataGridViewButtonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.removerDataGridViewButtonColumn.HeaderText = "Remover";
            this.removerDataGridViewButtonColumn.Name = "removerDataGridViewButtonColumn";
            this.removerDataGridViewButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.removerDataGridViewButtonColumn.Text = "Remover";
            this.removerDataGridViewButtonColumn.UseColumnTextForButtonValue = true;
            this.removerDataGridViewButtonColumn.Width = 56;
            // 
            // userAccessRequestBindingSource
            // 
            this.userAccessRequestBindingSource.DataSource = typeof(VELTADEX.PortalCondomino.Client.Admin.Models.UserAccessRequest);
            // 
            // gbFiltros
            // 
            this.gbFiltros.Controls.Add(this.cbCondominio);
            this.gbFiltros.Controls.Add(this.lblCondominio);
            this.gbFiltros.Controls.Add(this.chkActive);
            this.gbFiltros.Controls.Add(this.cbEstados);
            this.gbFiltros.Controls.Add(this.lblEstados);
            this.gbFiltros.Controls.Add(this.txtMail);
            this.gbFiltros.Controls.Add(this.txtNIF);
            this.gbFiltros.Controls.Add(this.lblMail);
            this.gbFiltros.Controls.Add(this.lblNIF);
            this.gbFiltros.Controls.Add(this.chkMin);
            this.gbFiltros.Controls.Add(this.chkMax);
            this.gbFiltros.Controls.Add(this.btnFilter);
            this.gbFiltros.Controls.Add(this.lblMax);
            this.gbFiltros.Controls.Add(this.lblMin);
            this.gbFiltros.Controls.Add(this.dtpMax);
            this.gbFiltros.Controls.Add(this.dtpMin);
            this.gbFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFiltros.Location = new System.Drawing.Point(0, 0);
            this.gbFiltros.Name = "gbFiltros";
            this.gbFiltros.Size = new System.Drawing.Size(846, 70);
            this.gbFiltros.TabIndex = 2;
            this.gbFiltros.TabStop = false;
            this.gbFiltros.Text = "Filtros";
            // 
            // cbCondominio
            // 
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.FormattingEnabled = true;
            this.cbCondominio.Location = new System.Drawing.Point(461, 16);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(373, 21);
            this.cbCondominio.TabIndex = 22;
            // 
            // lblCondominio
            // 
            this.lblCondominio.Location = new System.Drawing.Point(380, 16);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Size = new System.Drawing.Size(75, 20);
            this.lblCondominio.TabIndex = 21;
            this.lblCondominio.Text = "Condominio:";
            this.lblCondominio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(639, 43);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(114, 17);
            this.chkActive.TabIndex = 20;
            this.chkActive.Text = "Mostrar Eliminados";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // cbEstados
            // 
            this.cbEstados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEstados.FormattingEnabled = true;
            this.cbEstados.Location = new System.Drawing.Point(461, 41);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.Size = new System.Drawing.Size(172, 21);
            this.cbEstados.TabIndex = 19;
            // 
            // lblEstados
            // 
            this.lblEstados.Location = new System.Drawing.Point(383, 43);
            this.lblEstados.Name = "lblEstados";
            this.lblEstados.Size = new System.Drawing.Size(72, 20);
            this.lblEstados.TabIndex = 18;
            this.lblEstados.Text = "Estado:";
            this.lblEstados.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(244, 43);
            this.txtMail.MaxLength = 50;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(130, 20);
            this.txtMail.TabIndex = 17;
            // 
            // txtNIF
            // 
            this.txtNIF.Location = new System.Drawing.Point(244, 17);
            this.txtNIF.MaxLength = 9;
            this.txtNIF.Name = "txtNIF";
            this.txtNIF.Size = new System.Drawing.Size(130, 20);
            this.txtNIF.TabIndex = 16;
            // 
            // lblMail
            // 
            this.lblMail.Location = new System.Drawing.Point(194, 42);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(44, 20);
            this.lblMail.TabIndex = 15;
            this.lblMail.Text = "Email:";
            this.lblMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNIF
            // 
            this.lblNIF.Location = new System.Drawing.Point(194, 16);
            this.lblNIF.Name = "lblNIF";
            this.lblNIF.Size = new System.Drawing.Size(44, 20);
            this.lblNIF.TabIndex = 14;
            this.lblNIF.Text = "NIF:";
            this.lblNIF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkMin
            // 
            this.chkMin.AutoSize = true;
            this.chkMin.Location = new System.Drawing.Point(156, 18);
            this.chkMin.Name = "chkMin";
            this.chkMin.Size = new System.Drawing.Size(15, 14);
            this.chkMin.TabIndex = 13;
            this.chkMin.UseVisualStyleBackColor = true;
            this.chkMin.CheckedChanged += new System.EventHandler(this.chkMin_CheckedChanged);
            // 
            // chkMax
            // 
            this.chkMax.AutoSize = true;
            this.chkMax.Location = new System.Drawing.Point(156, 44);
            this.chkMax.Name = "chkMax";
            this.chkMax.Size = new System.Drawing.Size(15, 14);
            this.chkMax.TabIndex = 12;
            this.chkMax.UseVisualStyleBackColor = true;
            this.chkMax.CheckedChanged += new System.EventHandler(this.chkMax_CheckedChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(759, 41);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 11;
            this.btnFilter.Text = "Pesquisar";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(12, 42);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(38, 20);
            this.lblMax.TabIndex = 10;
            this.lblMax.Text = "Até:";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(12, 16);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(38, 20);
            this.lblMin.TabIndex = 9;
            this.lblMin.Text = "De:";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpMax
            // 
            this.dtpMax.Enabled = false;
            this.dtpMax.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMax.Location = new System.Drawing.Point(56, 42);
            this.dtpMax.Name = "dtpMax";
            this.dtpMax.Size = new System.Drawing.Size(94, 20);
            this.dtpMax.TabIndex = 8;
            // 
            // dtpMin
            // 
            this.dtpMin.Enabled = false;
            this.dtpMin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMin.Location = new System.Drawing.Point(56, 16);
            this.dtpMin.Name = "dtpMin";
            this.dtpMin.Size = new System.Drawing.Size(94, 20);
            this.dtpMin.TabIndex = 7;
            // 
            // lblTotalUsers
            // 
            this.lblTotalUsers.Location = new System.Drawing.Point(0, 77);
            this.lblTotalUsers.Name = "lblTotalUsers";
            this.lblTotalUsers.Size = new System.Drawing.Size(108, 20);
            this.lblTotalUsers.TabIndex = 3;
            this.lblTotalUsers.Text = "Total de utilizadores: ";
            // 
            // lblTotalUsersValue
            // 
            this.lblTotalUsersValue.Location = new System.Drawing.Point(114, 77);
            this.lblTotalUsersValue.Name = "lblTotalUsersValue";
            this.lblTotalUsersValue.Size = new System.Drawing.Size(57, 20);
            this.lblTotalUsersValue.TabIndex = 4;
            // 
            // lblSelectedUsersValue
            // 
            this.lblSelectedUsersValue.Location = new System.Drawing.Point(323, 77);
            this.lblSelectedUsersValue.Name = "lblSelectedUsersValue";
            this.lblSelectedUsersValue.Size = new System.Drawing.Size(51, 20);
            this.lblSelectedUsersValue.TabIndex = 6;
            // 
            // lblSelectedUsers
            // 
            this.lblSelectedUsers.Location = new System.Drawing.Point(177, 77);
            this.lblSelectedUsers.Name = "lblSelectedUsers";
            this.lblSelectedUsers.Size = new System.Drawing.Size(140, 20);
            this.lblSelectedUsers.TabIndex = 5;
            this.lblSelectedUsers.Text = "Utilizadores seleccionados: ";
            // 
            // frmRegistosListar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 510);
            this.Controls.Add(this.lblSelectedUsersValue);
            this.Controls.Add(this.lblSelectedUsers);
            this.Controls.Add(this.lblTotalUsersValue);
            this.Controls.Add(this.lblTotalUsers);
            this.Controls.Add(this.gbFiltros);
            this.Controls.Add(this.dgvRegistos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRegistosListar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gerir Pedidos de Registos";
            this.Load += new System.EventHandler(this.frmRegistosListar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userAccessRequestBindingSource)).EndInit();
            this.gbFiltros.ResumeLayout(false);
            this.gbFiltros.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvRegistos;
        private System.Windows.Forms.BindingSource userAccessRequestBindingSource;
        private System.Windows.Forms.GroupBox gbFiltros;
        private System.Windows.Forms.CheckBox chkMin;
        private System.Windows.Forms.CheckBox chkMax;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.DateTimePicker dtpMax;
        private System.Windows.Forms.DateTimePicker dtpMin;
        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.TextBox txtNIF;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.Label lblNIF;
        private System.Windows.Forms.ComboBox cbEstados;
        private System.Windows.Forms.Label lblEstados;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn buildingNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VATNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdAtDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn updatedAtDataGridViewTextBoxColumn;
        private VELTADEX.Controls.DataGridViewDisableButtonColumn atualizarDataGridViewButtonColumn;
        private VELTADEX.Controls.DataGridViewDisableButtonColumn removerDataGridViewButtonColumn;
        private System.Windows.Forms.Label lblTotalUsers;
        private System.Windows.Forms.Label lblTotalUsersValue;
        private System.Windows.Forms.Label lblSelectedUsersValue;
        private System.Windows.Forms.Label lblSelectedUsers;
    }
}

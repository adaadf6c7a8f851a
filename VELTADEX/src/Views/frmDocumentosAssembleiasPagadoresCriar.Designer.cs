namespace VELTADEX.Views
{
    partial class frmDocumentosAssembleiasPagadoresCriar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocumentosAssembleiasPagadoresCriar));
            this.dgvPagadores = new System.Windows.Forms.DataGridView();
            this.documentByAssembleiaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblAtaDesc = new System.Windows.Forms.Label();
            this.lblAssembleiaDesc = new System.Windows.Forms.Label();
            this.lblCondominioDesc = new System.Windows.Forms.Label();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.lblAssembleia = new System.Windows.Forms.Label();
            this.lblAta = new System.Windows.Forms.Label();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.apagarDocumentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctlTipoPagadorLegenda1 = new VELTADEX.Controls.ctlTipoPagadorLegenda();
            this.Pagador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocumentoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Localizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsMaxVersion = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Abrir = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
            this.Anexar = new VELTADEX.Controls.DataGridViewDisableButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentByAssembleiaBindingSource)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPagadores
            // 
            this.dgvPagadores.AllowUserToAddRows = false;
            this.dgvPagadores.AllowUserToDeleteRows = false;
            this.dgvPagadores.AutoGenerateColumns = false;
            this.dgvPagadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pagador,
            this.DocumentoId,
            this.Localizacao,
            this.DateEntry,
            this.Version,
            this.IsMaxVersion,
            this.Abrir,
            this.Anexar});
            this.dgvPagadores.DataSource = this.documentByAssembleiaBindingSource;
            this.dgvPagadores.Location = new System.Drawing.Point(12, 60);
            this.dgvPagadores.Name = "dgvPagadores";
            this.dgvPagadores.Size = new System.Drawing.Size(671, 389);
            this.dgvPagadores.TabIndex = 0;
            this.dgvPagadores.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPagadores_CellContentClick);
            this.dgvPagadores.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPagadores_CellFormatting);
            this.dgvPagadores.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPagadores_CellMouseDown);
            this.dgvPagadores.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dgvPagadores_RowContextMenuStripNeeded);
            this.dgvPagadores.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvPagadores_RowsAdded);
            // 
            // documentByAssembleiaBindingSource
            // 
            this.documentByAssembleiaBindingSource.DataSource = typeof(VELTADEX.Documents.DocumentByAssembleia);
            // 
            // lblAtaDesc
            // 
            this.lblAtaDesc.Location = new System.Drawing.Point(12, 9);
            this.lblAtaDesc.Name = "lblAtaDesc";
            this.lblAtaDesc.Size = new System.Drawing.Size(76, 16);
            this.lblAtaDesc.TabIndex = 1;
            this.lblAtaDesc.Text = "Ata:";
            this.lblAtaDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAssembleiaDesc
            // 
            this.lblAssembleiaDesc.Location = new System.Drawing.Point(12, 25);
            this.lblAssembleiaDesc.Name = "lblAssembleiaDesc";
            this.lblAssembleiaDesc.Size = new System.Drawing.Size(76, 16);
            this.lblAssembleiaDesc.TabIndex = 2;
            this.lblAssembleiaDesc.Text = "Assembleia:";
            this.lblAssembleiaDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCondominioDesc
            // 
            this.lblCondominioDesc.Location = new System.Drawing.Point(12, 41);
            this.lblCondominioDesc.Name = "lblCondominioDesc";
            this.lblCondominioDesc.Size = new System.Drawing.Size(76, 16);
            this.lblCondominioDesc.TabIndex = 3;
            this.lblCondominioDesc.Text = "Condominio:";
            this.lblCondominioDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCondominio
            // 
            this.lblCondominio.Location = new System.Drawing.Point(94, 41);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Size = new System.Drawing.Size(256, 16);
            this.lblCondominio.TabIndex = 6;
            // 
            // lblAssembleia
            // 
            this.lblAssembleia.Location = new System.Drawing.Point(94, 25);
            this.lblAssembleia.Name = "lblAssembleia";
            this.lblAssembleia.Size = new System.Drawing.Size(256, 16);
            this.lblAssembleia.TabIndex = 5;
            // 
            // lblAta
            // 
            this.lblAta.Location = new System.Drawing.Point(94, 9);
            this.lblAta.Name = "lblAta";
            this.lblAta.Size = new System.Drawing.Size(256, 16);
            this.lblAta.TabIndex = 4;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewButtonColumn1.HeaderText = "Abrir";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "Abrir";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewButtonColumn2.HeaderText = "Anexar";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "Anexar";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apagarDocumentoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 26);
            // 
            // apagarDocumentoToolStripMenuItem
            // 
            this.apagarDocumentoToolStripMenuItem.Name = "apagarDocumentoToolStripMenuItem";
            this.apagarDocumentoToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.apagarDocumentoToolStripMenuItem.Text = "Apagar Documento";
            this.apagarDocumentoToolStripMenuItem.Click += new System.EventHandler(this.apagarDocumentoToolStripMenuItem_Click);
            // 
            // ctlTipoPagadorLegenda1
            // 
            this.ctlTipoPagadorLegenda1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlTipoPagadorLegenda1.Location = new System.Drawing.Point(298, 455);
            this.ctlTipoPagadorLegenda1.MaximumSize = new System.Drawing.Size(385, 56);
            this.ctlTipoPagadorLegenda1.MinimumSize = new System.Drawing.Size(385, 56);
            this.ctlTipoPagadorLegenda1.Name = "ctlTipoPagadorLegenda1";
            this.ctlTipoPagadorLegenda1.Size = new System.Drawing.Size(385, 56);
            this.ctlTipoPagadorLegenda1.TabIndex = 7;
            // 
            // Pagador
            // 
            this.Pagador.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Pagador.DataPropertyName = "Pagador";
            this.Pagador.HeaderText = "Pagador";
            this.Pagador.Name = "Pagador";
            // 
            // DocumentoId
            // 
            this.DocumentoId.DataPropertyName = "ID";
            this.DocumentoId.HeaderText = "ID";
            this.DocumentoId.Name = "DocumentoId";
            this.DocumentoId.Visible = false;
            // 
            // Localizacao
            // 
            this.Localizacao.DataPropertyName = "Name";
            this.Localizacao.HeaderText = "Name";
            this.Localizacao.Name = "Localizacao";
            this.Localizacao.Visible = false;
            // 
            // DateEntry
            // 
            this.DateEntry.DataPropertyName = "DateEntry";
            this.DateEntry.HeaderText = "Criado em";
            this.DateEntry.Name = "DateEntry";
            this.DateEntry.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Version.DataPropertyName = "Version";
            this.Version.HeaderText = "Versão";
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.Width = 65;
            // 
            // IsMaxVersion
            // 
            this.IsMaxVersion.DataPropertyName = "IsMaxVersion";
            this.IsMaxVersion.HeaderText = "IsMaxVersion";
            this.IsMaxVersion.Name = "IsMaxVersion";
            this.IsMaxVersion.Visible = false;
            // 
            // Abrir
            // 
            this.Abrir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Abrir.HeaderText = "Abrir";
            this.Abrir.Name = "Abrir";
            this.Abrir.Text = "Abrir";
            this.Abrir.UseColumnTextForButtonValue = true;
            this.Abrir.Width = 34;
            // 
            // Anexar
            // 
            this.Anexar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Anexar.HeaderText = "Anexar";
            this.Anexar.Name = "Anexar";
            this.Anexar.Text = "Anexar";
            this.Anexar.UseColumnTextForButtonValue = true;
            this.Anexar.Width = 46;
            // 
            // frmDocumentosAssembleiasPagadoresCriar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 515);
            this.Controls.Add(this.ctlTipoPagadorLegenda1);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.lblAssembleia);
            this.Controls.Add(this.lblAta);
            this.Controls.Add(this.lblCondominioDesc);
            this.Controls.Add(this.lblAssembleiaDesc);
            this.Controls.Add(this.lblAtaDesc);
            this.Controls.Add(this.dgvPagadores);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDocumentosAssembleiasPagadoresCriar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Criação de AR  de Pagadores";
            this.Load += new System.EventHandler(this.frmDocumentosAssembleiasPagadoresCriar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentByAssembleiaBindingSource)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPagadores;
        private System.Windows.Forms.Label lblAtaDesc;
        private System.Windows.Forms.Label lblAssembleiaDesc;
        private System.Windows.Forms.Label lblCondominioDesc;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.Label lblAssembleia;
        private System.Windows.Forms.Label lblAta;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.BindingSource documentByAssembleiaBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem apagarDocumentoToolStripMenuItem;
        private Controls.ctlTipoPagadorLegenda ctlTipoPagadorLegenda1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pagador;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocumentoId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Localizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsMaxVersion;
        private Controls.DataGridViewDisableButtonColumn Abrir;
        private Controls.DataGridViewDisableButtonColumn Anexar;
    }
}

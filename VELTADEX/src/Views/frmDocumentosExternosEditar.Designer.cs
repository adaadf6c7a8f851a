namespace VELTADEX.Views
{
    partial class frmDocumentosExternosEditar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocumentosExternosEditar));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbProprietarios = new System.Windows.Forms.ComboBox();
            this.lblRelativo = new System.Windows.Forms.Label();
            this.lblNegocio = new System.Windows.Forms.Label();
            this.cbNegocio = new System.Windows.Forms.ComboBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.cbChaveSecundaria = new System.Windows.Forms.ComboBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(672, 84);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Abrir";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblFile
            // 
            this.lblFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.lblFile, 2);
            this.lblFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFile.Location = new System.Drawing.Point(83, 81);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(564, 29);
            this.lblFile.TabIndex = 2;
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuardar.Location = new System.Drawing.Point(672, 116);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 3;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // cbProprietarios
            // 
            this.cbProprietarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbProprietarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProprietarios.FormattingEnabled = true;
            this.cbProprietarios.Location = new System.Drawing.Point(83, 3);
            this.cbProprietarios.Name = "cbProprietarios";
            this.cbProprietarios.Size = new System.Drawing.Size(279, 21);
            this.cbProprietarios.TabIndex = 4;
            this.cbProprietarios.SelectedIndexChanged += new System.EventHandler(this.cbProprietarios_SelectedIndexChanged);
            // 
            // lblRelativo
            // 
            this.lblRelativo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRelativo.Location = new System.Drawing.Point(3, 0);
            this.lblRelativo.Name = "lblRelativo";
            this.lblRelativo.Size = new System.Drawing.Size(74, 27);
            this.lblRelativo.TabIndex = 7;
            this.lblRelativo.Text = "Relativo a:";
            this.lblRelativo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNegocio
            // 
            this.lblNegocio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNegocio.Location = new System.Drawing.Point(3, 27);
            this.lblNegocio.Name = "lblNegocio";
            this.lblNegocio.Size = new System.Drawing.Size(74, 27);
            this.lblNegocio.TabIndex = 9;
            this.lblNegocio.Text = "Contexto:";
            this.lblNegocio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNegocio
            // 
            this.cbNegocio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNegocio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNegocio.FormattingEnabled = true;
            this.cbNegocio.Location = new System.Drawing.Point(83, 30);
            this.cbNegocio.Name = "cbNegocio";
            this.cbNegocio.Size = new System.Drawing.Size(279, 21);
            this.cbNegocio.TabIndex = 8;
            this.cbNegocio.SelectedIndexChanged += new System.EventHandler(this.cbNegocio_SelectedIndexChanged);
            // 
            // lblTipo
            // 
            this.lblTipo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipo.Location = new System.Drawing.Point(3, 54);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(74, 27);
            this.lblTipo.TabIndex = 11;
            this.lblTipo.Text = "Tipo:";
            this.lblTipo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTipo.Visible = false;
            // 
            // cbTipo
            // 
            this.cbTipo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(83, 57);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(279, 21);
            this.cbTipo.TabIndex = 10;
            this.cbTipo.Visible = false;
            // 
            // cbCondominio
            // 
            this.cbCondominio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.FormattingEnabled = true;
            this.cbCondominio.Location = new System.Drawing.Point(368, 3);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(279, 21);
            this.cbCondominio.TabIndex = 12;
            this.cbCondominio.Visible = false;
            this.cbCondominio.SelectedIndexChanged += new System.EventHandler(this.cbCondominio_SelectedIndexChanged);
            // 
            // cbChaveSecundaria
            // 
            this.cbChaveSecundaria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbChaveSecundaria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChaveSecundaria.FormattingEnabled = true;
            this.cbChaveSecundaria.Location = new System.Drawing.Point(368, 30);
            this.cbChaveSecundaria.Name = "cbChaveSecundaria";
            this.cbChaveSecundaria.Size = new System.Drawing.Size(279, 21);
            this.cbChaveSecundaria.TabIndex = 13;
            this.cbChaveSecundaria.Visible = false;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(545, 71);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(27, 23);
            this.lblResult.TabIndex = 17;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblRelativo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbProprietarios, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTipo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbChaveSecundaria, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbTipo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbCondominio, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNegocio, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbNegocio, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFile, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnOpen, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnGuardar, 3, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(750, 142);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // frmDocumentosExternosEditar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 142);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblResult);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDocumentosExternosCriar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Novo Documento";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cbProprietarios;
        private System.Windows.Forms.Label lblRelativo;
        private System.Windows.Forms.Label lblNegocio;
        private System.Windows.Forms.ComboBox cbNegocio;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.ComboBox cbChaveSecundaria;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

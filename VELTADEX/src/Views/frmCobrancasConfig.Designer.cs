namespace VELTADEX.Views
{
    partial class frmCobrancasConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCobrancasConfig));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lTratamento = new System.Windows.Forms.Label();
            this.lDias = new System.Windows.Forms.Label();
            this.lNome = new System.Windows.Forms.Label();
            this.txNome = new System.Windows.Forms.TextBox();
            this.btCancelar = new System.Windows.Forms.Button();
            this.btEditar = new System.Windows.Forms.Button();
            this.btRemover = new System.Windows.Forms.Button();
            this.btNovo = new System.Windows.Forms.Button();
            this.btGravar = new System.Windows.Forms.Button();
            this.cbSujeito = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbCondomino = new System.Windows.Forms.RadioButton();
            this.rbCondominio = new System.Windows.Forms.RadioButton();
            this.rbNenhum = new System.Windows.Forms.RadioButton();
            this.txDias = new System.Windows.Forms.TextBox();
            this.cbTratamentos = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lModelo = new System.Windows.Forms.Label();
            this.cbModelo = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(546, 302);
            this.dataGridView1.TabIndex = 43;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.DataGridView1_SelectionChanged);
            // 
            // lTratamento
            // 
            this.lTratamento.Location = new System.Drawing.Point(564, 42);
            this.lTratamento.Name = "lTratamento";
            this.lTratamento.Size = new System.Drawing.Size(122, 13);
            this.lTratamento.TabIndex = 42;
            this.lTratamento.Text = "Passo de cobrança:";
            this.lTratamento.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lDias
            // 
            this.lDias.Enabled = false;
            this.lDias.Location = new System.Drawing.Point(719, 162);
            this.lDias.Name = "lDias";
            this.lDias.Size = new System.Drawing.Size(84, 13);
            this.lDias.TabIndex = 41;
            this.lDias.Text = "Dias sem pagar:";
            this.lDias.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lNome
            // 
            this.lNome.Location = new System.Drawing.Point(592, 16);
            this.lNome.Name = "lNome";
            this.lNome.Size = new System.Drawing.Size(94, 13);
            this.lNome.TabIndex = 40;
            this.lNome.Text = "Nome:";
            this.lNome.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txNome
            // 
            this.txNome.Location = new System.Drawing.Point(692, 13);
            this.txNome.Name = "txNome";
            this.txNome.Size = new System.Drawing.Size(337, 20);
            this.txNome.TabIndex = 39;
            // 
            // btCancelar
            // 
            this.btCancelar.Location = new System.Drawing.Point(809, 215);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(103, 23);
            this.btCancelar.TabIndex = 38;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Visible = false;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // btEditar
            // 
            this.btEditar.Location = new System.Drawing.Point(809, 291);
            this.btEditar.Name = "btEditar";
            this.btEditar.Size = new System.Drawing.Size(103, 23);
            this.btEditar.TabIndex = 37;
            this.btEditar.Text = "Editar";
            this.btEditar.UseVisualStyleBackColor = true;
            this.btEditar.Click += new System.EventHandler(this.btEditar_Click);
            // 
            // btRemover
            // 
            this.btRemover.Location = new System.Drawing.Point(926, 291);
            this.btRemover.Name = "btRemover";
            this.btRemover.Size = new System.Drawing.Size(103, 23);
            this.btRemover.TabIndex = 36;
            this.btRemover.Text = "Remover";
            this.btRemover.UseVisualStyleBackColor = true;
            this.btRemover.Click += new System.EventHandler(this.btRemover_Click);
            // 
            // btNovo
            // 
            this.btNovo.Location = new System.Drawing.Point(692, 291);
            this.btNovo.Name = "btNovo";
            this.btNovo.Size = new System.Drawing.Size(103, 23);
            this.btNovo.TabIndex = 35;
            this.btNovo.Text = "Nova Notificação";
            this.btNovo.UseVisualStyleBackColor = true;
            this.btNovo.Click += new System.EventHandler(this.btNovo_Click);
            // 
            // btGravar
            // 
            this.btGravar.Location = new System.Drawing.Point(695, 215);
            this.btGravar.Name = "btGravar";
            this.btGravar.Size = new System.Drawing.Size(100, 23);
            this.btGravar.TabIndex = 34;
            this.btGravar.Text = "Gravar";
            this.btGravar.UseVisualStyleBackColor = true;
            this.btGravar.Visible = false;
            this.btGravar.Click += new System.EventHandler(this.btGravar_Click);
            // 
            // cbSujeito
            // 
            this.cbSujeito.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbSujeito.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSujeito.FormattingEnabled = true;
            this.cbSujeito.Location = new System.Drawing.Point(695, 185);
            this.cbSujeito.Name = "cbSujeito";
            this.cbSujeito.Size = new System.Drawing.Size(337, 21);
            this.cbSujeito.TabIndex = 33;
            this.cbSujeito.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbCondomino);
            this.groupBox1.Controls.Add(this.rbCondominio);
            this.groupBox1.Controls.Add(this.rbNenhum);
            this.groupBox1.Location = new System.Drawing.Point(567, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(122, 91);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de Notificação";
            // 
            // rbCondomino
            // 
            this.rbCondomino.AutoSize = true;
            this.rbCondomino.Location = new System.Drawing.Point(6, 65);
            this.rbCondomino.Name = "rbCondomino";
            this.rbCondomino.Size = new System.Drawing.Size(78, 17);
            this.rbCondomino.TabIndex = 26;
            this.rbCondomino.TabStop = true;
            this.rbCondomino.Text = "Condómino";
            this.rbCondomino.UseVisualStyleBackColor = true;
            this.rbCondomino.CheckedChanged += new System.EventHandler(this.rbCondomino_CheckedChanged);
            // 
            // rbCondominio
            // 
            this.rbCondominio.AutoSize = true;
            this.rbCondominio.Location = new System.Drawing.Point(6, 42);
            this.rbCondominio.Name = "rbCondominio";
            this.rbCondominio.Size = new System.Drawing.Size(80, 17);
            this.rbCondominio.TabIndex = 25;
            this.rbCondominio.TabStop = true;
            this.rbCondominio.Text = "Condominio";
            this.rbCondominio.UseVisualStyleBackColor = true;
            this.rbCondominio.CheckedChanged += new System.EventHandler(this.rbCondominio_CheckedChanged);
            // 
            // rbNenhum
            // 
            this.rbNenhum.AutoSize = true;
            this.rbNenhum.Location = new System.Drawing.Point(6, 19);
            this.rbNenhum.Name = "rbNenhum";
            this.rbNenhum.Size = new System.Drawing.Size(78, 17);
            this.rbNenhum.TabIndex = 24;
            this.rbNenhum.TabStop = true;
            this.rbNenhum.Text = "Por Defeito";
            this.rbNenhum.UseVisualStyleBackColor = true;
            this.rbNenhum.CheckedChanged += new System.EventHandler(this.rbNenhum_CheckedChanged);
            // 
            // txDias
            // 
            this.txDias.Enabled = false;
            this.txDias.Location = new System.Drawing.Point(809, 159);
            this.txDias.Name = "txDias";
            this.txDias.Size = new System.Drawing.Size(75, 20);
            this.txDias.TabIndex = 1;
            // 
            // cbTratamentos
            // 
            this.cbTratamentos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTratamentos.FormattingEnabled = true;
            this.cbTratamentos.Location = new System.Drawing.Point(692, 39);
            this.cbTratamentos.Name = "cbTratamentos";
            this.cbTratamentos.Size = new System.Drawing.Size(337, 21);
            this.cbTratamentos.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lModelo
            // 
            this.lModelo.Location = new System.Drawing.Point(564, 69);
            this.lModelo.Name = "lModelo";
            this.lModelo.Size = new System.Drawing.Size(122, 13);
            this.lModelo.TabIndex = 45;
            this.lModelo.Text = "Modelo de Carta:";
            this.lModelo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbModelo
            // 
            this.cbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelo.FormattingEnabled = true;
            this.cbModelo.Location = new System.Drawing.Point(692, 66);
            this.cbModelo.Name = "cbModelo";
            this.cbModelo.Size = new System.Drawing.Size(337, 21);
            this.cbModelo.TabIndex = 44;
            // 
            // frmCobrancasConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 323);
            this.Controls.Add(this.lModelo);
            this.Controls.Add(this.cbModelo);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lTratamento);
            this.Controls.Add(this.lDias);
            this.Controls.Add(this.lNome);
            this.Controls.Add(this.txNome);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btEditar);
            this.Controls.Add(this.btRemover);
            this.Controls.Add(this.btNovo);
            this.Controls.Add(this.btGravar);
            this.Controls.Add(this.cbSujeito);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txDias);
            this.Controls.Add(this.cbTratamentos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCobrancasConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuração de notificações de cobranças";
            this.Load += new System.EventHandler(this.frmCobrancasConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbTratamentos;
        private System.Windows.Forms.TextBox txDias;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbCondomino;
        private System.Windows.Forms.RadioButton rbCondominio;
        private System.Windows.Forms.RadioButton rbNenhum;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Button btEditar;
        private System.Windows.Forms.Button btRemover;
        private System.Windows.Forms.Button btNovo;
        private System.Windows.Forms.Button btGravar;
        private System.Windows.Forms.ComboBox cbSujeito;
        private System.Windows.Forms.Label lNome;
        private System.Windows.Forms.TextBox txNome;
        private System.Windows.Forms.Label lDias;
        private System.Windows.Forms.Label lTratamento;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label lModelo;
        private System.Windows.Forms.ComboBox cbModelo;
    }
}

namespace VELTADEX.Views
{
    partial class frmAvisos
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão a ser usados.
        /// </summary>
        /// <param name="disposing">verdadeiro se for necessário descartar os recursos geridos; caso contrário, falso.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAvisos));
            this.grpPesquisa = new System.Windows.Forms.GroupBox();
            this.checkBoxCondominio = new System.Windows.Forms.CheckBox();
            this.btnGerarEmail = new System.Windows.Forms.Button();
            this.btnGerar = new System.Windows.Forms.Button();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.cbPagador = new System.Windows.Forms.ComboBox();
            this.cbFracao = new System.Windows.Forms.ComboBox();
            this.cbCondominio = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstAvisos = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hAviso = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hData = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hFracao = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hProcessamento = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hCondomino = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hValor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.hDebito = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.grpDadosAdicionais = new System.Windows.Forms.GroupBox();
            this.chRestringirDatas = new System.Windows.Forms.CheckBox();
            this.chTodos = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtMax = new System.Windows.Forms.DateTimePicker();
            this.dtMin = new System.Windows.Forms.DateTimePicker();
            this.lbSumDebito = new System.Windows.Forms.Label();
            this.lbSumValor = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSubDebito = new System.Windows.Forms.Label();
            this.lblSubValor = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.grpPesquisa.SuspendLayout();
            this.grpDadosAdicionais.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPesquisa
            // 
            this.grpPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPesquisa.Controls.Add(this.checkBoxCondominio);
            this.grpPesquisa.Controls.Add(this.btnGerarEmail);
            this.grpPesquisa.Controls.Add(this.btnGerar);
            this.grpPesquisa.Controls.Add(this.btnPesquisar);
            this.grpPesquisa.Controls.Add(this.cbPagador);
            this.grpPesquisa.Controls.Add(this.cbFracao);
            this.grpPesquisa.Controls.Add(this.cbCondominio);
            this.grpPesquisa.Controls.Add(this.label3);
            this.grpPesquisa.Controls.Add(this.label2);
            this.grpPesquisa.Controls.Add(this.label1);
            this.grpPesquisa.Location = new System.Drawing.Point(12, 12);
            this.grpPesquisa.Name = "grpPesquisa";
            this.grpPesquisa.Size = new System.Drawing.Size(657, 141);
            this.grpPesquisa.TabIndex = 0;
            this.grpPesquisa.TabStop = false;
            this.grpPesquisa.Text = "Dados Principais";
            // 
            // checkBoxCondominio
            // 
            this.checkBoxCondominio.AutoSize = true;
            this.checkBoxCondominio.Location = new System.Drawing.Point(497, 24);
            this.checkBoxCondominio.Name = "checkBoxCondominio";
            this.checkBoxCondominio.Size = new System.Drawing.Size(56, 17);
            this.checkBoxCondominio.TabIndex = 5;
            this.checkBoxCondominio.Text = "Todos";
            this.checkBoxCondominio.UseVisualStyleBackColor = true;
            this.checkBoxCondominio.CheckedChanged += new System.EventHandler(this.checkBoxCondominio_CheckedChanged);
            // 
            // btnGerarEmail
            // 
            this.btnGerarEmail.Location = new System.Drawing.Point(273, 103);
            this.btnGerarEmail.Name = "btnGerarEmail";
            this.btnGerarEmail.Size = new System.Drawing.Size(106, 23);
            this.btnGerarEmail.TabIndex = 4;
            this.btnGerarEmail.Text = "Email";
            this.btnGerarEmail.UseVisualStyleBackColor = true;
            this.btnGerarEmail.Visible = false;
            this.btnGerarEmail.Click += new System.EventHandler(this.btnGerarEmail_Click);
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(385, 103);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(106, 23);
            this.btnGerar.TabIndex = 4;
            this.btnGerar.Text = "PDF";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Visible = false;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPesquisar.Location = new System.Drawing.Point(82, 103);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(118, 23);
            this.btnPesquisar.TabIndex = 3;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // cbPagador
            // 
            this.cbPagador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPagador.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbPagador.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPagador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPagador.FormattingEnabled = true;
            this.cbPagador.Location = new System.Drawing.Point(82, 49);
            this.cbPagador.Name = "cbCondomino";
            this.cbPagador.Size = new System.Drawing.Size(409, 21);
            this.cbPagador.TabIndex = 2;
            this.cbPagador.SelectedIndexChanged += new System.EventHandler(this.cbCondomino_SelectedIndexChanged);
            this.cbPagador.Enter += new System.EventHandler(this.cbCondomino_Enter);
            // 
            // cbFracao
            // 
            this.cbFracao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFracao.FormattingEnabled = true;
            this.cbFracao.Location = new System.Drawing.Point(82, 76);
            this.cbFracao.Name = "cbFracao";
            this.cbFracao.Size = new System.Drawing.Size(409, 21);
            this.cbFracao.TabIndex = 2;
            // 
            // cbCondominio
            // 
            this.cbCondominio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCondominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondominio.FormattingEnabled = true;
            this.cbCondominio.Location = new System.Drawing.Point(82, 22);
            this.cbCondominio.Name = "cbCondominio";
            this.cbCondominio.Size = new System.Drawing.Size(409, 21);
            this.cbCondominio.TabIndex = 2;
            this.cbCondominio.SelectedIndexChanged += new System.EventHandler(this.cbCondominio_SelectedIndexChanged);
            this.cbCondominio.Enter += new System.EventHandler(this.cbCondominio_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Condómino: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Fração: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Condomínio: ";
            // 
            // lstAvisos
            // 
            this.lstAvisos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAvisos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.hAviso,
            this.hData,
            this.hFracao,
            this.hProcessamento,
            this.hCondomino,
            this.hValor,
            this.hDebito});
            this.lstAvisos.FullRowSelect = true;
            this.lstAvisos.Location = new System.Drawing.Point(12, 172);
            this.lstAvisos.Name = "lstAvisos";
            this.lstAvisos.Size = new System.Drawing.Size(973, 360);
            this.lstAvisos.TabIndex = 1;
            this.lstAvisos.UseCompatibleStateImageBehavior = false;
            this.lstAvisos.View = System.Windows.Forms.View.Details;
            this.lstAvisos.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstAvisos_ColumnClick);
            this.lstAvisos.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstAvisos_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // hAviso
            // 
            this.hAviso.Text = "Aviso";
            this.hAviso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hData
            // 
            this.hData.Text = "Data";
            this.hData.Width = 83;
            // 
            // hFracao
            // 
            this.hFracao.Text = "Fração";
            this.hFracao.Width = 71;
            // 
            // hProcessamento
            // 
            this.hProcessamento.Text = "Processamento";
            this.hProcessamento.Width = 211;
            // 
            // hCondomino
            // 
            this.hCondomino.Text = "Condómino";
            this.hCondomino.Width = 237;
            // 
            // hValor
            // 
            this.hValor.Text = "Valor";
            this.hValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hDebito
            // 
            this.hDebito.Text = "Débito";
            this.hDebito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpDadosAdicionais
            // 
            this.grpDadosAdicionais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDadosAdicionais.Controls.Add(this.chRestringirDatas);
            this.grpDadosAdicionais.Controls.Add(this.chTodos);
            this.grpDadosAdicionais.Controls.Add(this.label5);
            this.grpDadosAdicionais.Controls.Add(this.label4);
            this.grpDadosAdicionais.Controls.Add(this.dtMax);
            this.grpDadosAdicionais.Controls.Add(this.dtMin);
            this.grpDadosAdicionais.Location = new System.Drawing.Point(675, 12);
            this.grpDadosAdicionais.Name = "grpDadosAdicionais";
            this.grpDadosAdicionais.Size = new System.Drawing.Size(310, 141);
            this.grpDadosAdicionais.TabIndex = 2;
            this.grpDadosAdicionais.TabStop = false;
            this.grpDadosAdicionais.Text = "Dados Adicionais";
            // 
            // chRestringirDatas
            // 
            this.chRestringirDatas.AutoSize = true;
            this.chRestringirDatas.Location = new System.Drawing.Point(9, 25);
            this.chRestringirDatas.Name = "chRestringirDatas";
            this.chRestringirDatas.Size = new System.Drawing.Size(99, 17);
            this.chRestringirDatas.TabIndex = 3;
            this.chRestringirDatas.Text = "Restringir datas";
            this.chRestringirDatas.UseVisualStyleBackColor = true;
            this.chRestringirDatas.CheckedChanged += new System.EventHandler(this.chRestringirDatas_CheckedChanged);
            // 
            // chTodos
            // 
            this.chTodos.AutoSize = true;
            this.chTodos.Location = new System.Drawing.Point(9, 91);
            this.chTodos.Name = "chTodos";
            this.chTodos.Size = new System.Drawing.Size(242, 17);
            this.chTodos.TabIndex = 2;
            this.chTodos.Text = "[ON] Ver Todos / [OFF] Só Valores em Débito";
            this.chTodos.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Até:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Desde:";
            // 
            // dtMax
            // 
            this.dtMax.CustomFormat = "";
            this.dtMax.Enabled = false;
            this.dtMax.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtMax.Location = new System.Drawing.Point(205, 47);
            this.dtMax.Name = "dtMax";
            this.dtMax.Size = new System.Drawing.Size(99, 20);
            this.dtMax.TabIndex = 0;
            // 
            // dtMin
            // 
            this.dtMin.CustomFormat = "";
            this.dtMin.Enabled = false;
            this.dtMin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtMin.Location = new System.Drawing.Point(68, 47);
            this.dtMin.Name = "dtMin";
            this.dtMin.Size = new System.Drawing.Size(99, 20);
            this.dtMin.TabIndex = 0;
            // 
            // lbSumDebito
            // 
            this.lbSumDebito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSumDebito.AutoSize = true;
            this.lbSumDebito.Location = new System.Drawing.Point(919, 535);
            this.lbSumDebito.Name = "lbSumDebito";
            this.lbSumDebito.Size = new System.Drawing.Size(13, 13);
            this.lbSumDebito.TabIndex = 3;
            this.lbSumDebito.Text = "0";
            // 
            // lbSumValor
            // 
            this.lbSumValor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSumValor.AutoSize = true;
            this.lbSumValor.Location = new System.Drawing.Point(854, 536);
            this.lbSumValor.Name = "lbSumValor";
            this.lbSumValor.Size = new System.Drawing.Size(13, 13);
            this.lbSumValor.TabIndex = 3;
            this.lbSumValor.Text = "0";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(777, 535);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Totais:";
            // 
            // lblSubDebito
            // 
            this.lblSubDebito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubDebito.AutoSize = true;
            this.lblSubDebito.Location = new System.Drawing.Point(919, 156);
            this.lblSubDebito.Name = "lblSubDebito";
            this.lblSubDebito.Size = new System.Drawing.Size(13, 13);
            this.lblSubDebito.TabIndex = 3;
            this.lblSubDebito.Text = "0";
            this.lblSubDebito.Visible = false;
            // 
            // lblSubValor
            // 
            this.lblSubValor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubValor.AutoSize = true;
            this.lblSubValor.Location = new System.Drawing.Point(854, 156);
            this.lblSubValor.Name = "lblSubValor";
            this.lblSubValor.Size = new System.Drawing.Size(13, 13);
            this.lblSubValor.TabIndex = 3;
            this.lblSubValor.Text = "0";
            this.lblSubValor.Visible = false;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotal.AutoSize = true;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(681, 156);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(142, 13);
            this.lblSubTotal.TabIndex = 4;
            this.lblSubTotal.Text = "SubTotal (selecionado):";
            this.lblSubTotal.Visible = false;
            // 
            // frmAvisos
            // 
            this.AcceptButton = this.btnPesquisar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 558);
            this.Controls.Add(this.lblSubTotal);
            this.Controls.Add(this.lblSubValor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblSubDebito);
            this.Controls.Add(this.lbSumValor);
            this.Controls.Add(this.lbSumDebito);
            this.Controls.Add(this.grpDadosAdicionais);
            this.Controls.Add(this.lstAvisos);
            this.Controls.Add(this.grpPesquisa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAvisos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Avisos";
            this.Load += new System.EventHandler(this.frmAvisos_Load);
            this.grpPesquisa.ResumeLayout(false);
            this.grpPesquisa.PerformLayout();
            this.grpDadosAdicionais.ResumeLayout(false);
            this.grpDadosAdicionais.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPesquisa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbFracao;
        private System.Windows.Forms.ComboBox cbCondominio;
        private System.Windows.Forms.ComboBox cbPagador;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.ListView lstAvisos;
        private System.Windows.Forms.GroupBox grpDadosAdicionais;
        private System.Windows.Forms.DateTimePicker dtMax;
        private System.Windows.Forms.DateTimePicker dtMin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chTodos;
        private System.Windows.Forms.CheckBox chRestringirDatas;
        private System.Windows.Forms.ColumnHeader hAviso;
        private System.Windows.Forms.ColumnHeader hData;
        private System.Windows.Forms.ColumnHeader hFracao;
        private System.Windows.Forms.ColumnHeader hProcessamento;
        private System.Windows.Forms.ColumnHeader hCondomino;
        private System.Windows.Forms.ColumnHeader hValor;
        private System.Windows.Forms.ColumnHeader hDebito;
        private System.Windows.Forms.Label lbSumDebito;
        private System.Windows.Forms.Label lbSumValor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblSubDebito;
        private System.Windows.Forms.Label lblSubValor;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.Button btnGerarEmail;
        private System.Windows.Forms.CheckBox checkBoxCondominio;
    }
}

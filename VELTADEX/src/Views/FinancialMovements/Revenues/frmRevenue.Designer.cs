namespace VELTADEX.Views.FinancialMovements.Revenues
{
    partial class frmRevenue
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
            this.lblCondominio = new System.Windows.Forms.Label();
            this.ctlCommonholdAutoComplete = new VELTADEX.Controls.ctlCommonholdAutoComplete();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.comboFornecedores = new System.Windows.Forms.ComboBox();
            this.lblRubrica = new System.Windows.Forms.Label();
            this.comboRubricas = new System.Windows.Forms.ComboBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.txtDocumento = new System.Windows.Forms.TextBox();
            this.checkTemFatura = new System.Windows.Forms.CheckBox();
            this.lblData = new System.Windows.Forms.Label();
            this.datePickerRevenueDate = new System.Windows.Forms.DateTimePicker();
            this.checkDueDate = new System.Windows.Forms.CheckBox();
            this.datePickerDueDate = new System.Windows.Forms.DateTimePicker();
            this.lblValor = new System.Windows.Forms.Label();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.groupPagamentos = new System.Windows.Forms.GroupBox();
            this.dataGridPayments = new System.Windows.Forms.DataGridView();
            this.lblTotalPaid = new System.Windows.Forms.Label();
            this.txtTotalPaid = new System.Windows.Forms.TextBox();
            this.lblValorEmFalta = new System.Windows.Forms.Label();
            this.txtTotalInDue = new System.Windows.Forms.TextBox();
            this.btnInserirPagamento = new System.Windows.Forms.Button();
            this.btnEliminarPagamento = new System.Windows.Forms.Button();
            this.btnEditarPagamento = new System.Windows.Forms.Button();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnEliminarReceita = new System.Windows.Forms.Button();
            this.groupPagamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPayments)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(8, 12);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Text = "Condomínio";
            // 
            // ctlCommonholdAutoComplete
            // 
            this.ctlCommonholdAutoComplete.Location = new System.Drawing.Point(90, 8);
            this.ctlCommonholdAutoComplete.MaximumSize = new System.Drawing.Size(687, 21);
            this.ctlCommonholdAutoComplete.MinimumSize = new System.Drawing.Size(87, 21);
            this.ctlCommonholdAutoComplete.Name = "ctlCommonholdAutoComplete";
            this.ctlCommonholdAutoComplete.Size = new System.Drawing.Size(344, 21);
            this.ctlCommonholdAutoComplete.TabIndex = 0;
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Location = new System.Drawing.Point(8, 40);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Text = "Fornecedor";
            // 
            // comboFornecedores
            // 
            this.comboFornecedores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFornecedores.Location = new System.Drawing.Point(90, 36);
            this.comboFornecedores.Name = "comboFornecedores";
            this.comboFornecedores.Size = new System.Drawing.Size(344, 21);
            this.comboFornecedores.TabIndex = 1;
            // 
            // lblRubrica
            // 
            this.lblRubrica.AutoSize = true;
            this.lblRubrica.Location = new System.Drawing.Point(8, 68);
            this.lblRubrica.Name = "lblRubrica";
            this.lblRubrica.Text = "Rubrica";
            // 
            // comboRubricas
            // 
            this.comboRubricas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRubricas.Location = new System.Drawing.Point(90, 64);
            this.comboRubricas.Name = "comboRubricas";
            this.comboRubricas.Size = new System.Drawing.Size(344, 21);
            this.comboRubricas.TabIndex = 2;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(8, 96);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(90, 92);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(344, 20);
            this.txtDescricao.TabIndex = 3;
            // 
            // lblDocumento
            // 
            this.lblDocumento.AutoSize = true;
            this.lblDocumento.Location = new System.Drawing.Point(8, 124);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Text = "Nº documento";
            // 
            // txtDocumento
            // 
            this.txtDocumento.Location = new System.Drawing.Point(90, 120);
            this.txtDocumento.Name = "txtDocumento";
            this.txtDocumento.Size = new System.Drawing.Size(120, 20);
            this.txtDocumento.TabIndex = 4;
            // 
            // checkTemFatura
            // 
            this.checkTemFatura.AutoSize = true;
            this.checkTemFatura.Location = new System.Drawing.Point(230, 122);
            this.checkTemFatura.Name = "checkTemFatura";
            this.checkTemFatura.TabIndex = 5;
            this.checkTemFatura.Text = "Tem fatura";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(8, 152);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data";
            // 
            // datePickerRevenueDate
            // 
            this.datePickerRevenueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerRevenueDate.Location = new System.Drawing.Point(90, 148);
            this.datePickerRevenueDate.Name = "datePickerRevenueDate";
            this.datePickerRevenueDate.Size = new System.Drawing.Size(120, 20);
            this.datePickerRevenueDate.TabIndex = 6;
            // 
            // checkDueDate
            // 
            this.checkDueDate.AutoSize = true;
            this.checkDueDate.Location = new System.Drawing.Point(8, 178);
            this.checkDueDate.Name = "checkDueDate";
            this.checkDueDate.TabIndex = 7;
            this.checkDueDate.Text = "Vencimento";
            this.checkDueDate.CheckedChanged += new System.EventHandler(this.checkDueDate_CheckedChanged);
            // 
            // datePickerDueDate
            // 
            this.datePickerDueDate.Enabled = false;
            this.datePickerDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePickerDueDate.Location = new System.Drawing.Point(90, 176);
            this.datePickerDueDate.Name = "datePickerDueDate";
            this.datePickerDueDate.Size = new System.Drawing.Size(120, 20);
            this.datePickerDueDate.TabIndex = 8;
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(8, 208);
            this.lblValor.Name = "lblValor";
            this.lblValor.Text = "Valor";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(90, 204);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(120, 20);
            this.txtValor.TabIndex = 9;
            // 
            // groupPagamentos
            // 
            this.groupPagamentos.Controls.Add(this.dataGridPayments);
            this.groupPagamentos.Controls.Add(this.lblTotalPaid);
            this.groupPagamentos.Controls.Add(this.txtTotalPaid);
            this.groupPagamentos.Controls.Add(this.lblValorEmFalta);
            this.groupPagamentos.Controls.Add(this.txtTotalInDue);
            this.groupPagamentos.Controls.Add(this.btnInserirPagamento);
            this.groupPagamentos.Controls.Add(this.btnEliminarPagamento);
            this.groupPagamentos.Controls.Add(this.btnEditarPagamento);
            this.groupPagamentos.Location = new System.Drawing.Point(450, 8);
            this.groupPagamentos.Name = "groupPagamentos";
            this.groupPagamentos.Size = new System.Drawing.Size(400, 220);
            this.groupPagamentos.TabIndex = 10;
            this.groupPagamentos.TabStop = false;
            this.groupPagamentos.Text = "Pagamentos";
            // 
            // dataGridPayments
            // 
            this.dataGridPayments.AllowUserToAddRows = false;
            this.dataGridPayments.AllowUserToDeleteRows = false;
            this.dataGridPayments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridPayments.Location = new System.Drawing.Point(6, 19);
            this.dataGridPayments.MultiSelect = false;
            this.dataGridPayments.Name = "dataGridPayments";
            this.dataGridPayments.ReadOnly = true;
            this.dataGridPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridPayments.Size = new System.Drawing.Size(388, 130);
            this.dataGridPayments.TabIndex = 0;
            // 
            // lblTotalPaid
            // 
            this.lblTotalPaid.AutoSize = true;
            this.lblTotalPaid.Location = new System.Drawing.Point(6, 158);
            this.lblTotalPaid.Name = "lblTotalPaid";
            this.lblTotalPaid.Text = "Total pago";
            // 
            // txtTotalPaid
            // 
            this.txtTotalPaid.Location = new System.Drawing.Point(80, 155);
            this.txtTotalPaid.Name = "txtTotalPaid";
            this.txtTotalPaid.ReadOnly = true;
            this.txtTotalPaid.Size = new System.Drawing.Size(100, 20);
            this.txtTotalPaid.TabStop = false;
            // 
            // lblValorEmFalta
            // 
            this.lblValorEmFalta.AutoSize = true;
            this.lblValorEmFalta.Location = new System.Drawing.Point(200, 158);
            this.lblValorEmFalta.Name = "lblValorEmFalta";
            this.lblValorEmFalta.Text = "Em falta";
            // 
            // txtTotalInDue
            // 
            this.txtTotalInDue.Location = new System.Drawing.Point(260, 155);
            this.txtTotalInDue.Name = "txtTotalInDue";
            this.txtTotalInDue.ReadOnly = true;
            this.txtTotalInDue.Size = new System.Drawing.Size(100, 20);
            this.txtTotalInDue.TabStop = false;
            // 
            // btnInserirPagamento
            // 
            this.btnInserirPagamento.Location = new System.Drawing.Point(6, 185);
            this.btnInserirPagamento.Name = "btnInserirPagamento";
            this.btnInserirPagamento.Size = new System.Drawing.Size(120, 23);
            this.btnInserirPagamento.TabIndex = 1;
            this.btnInserirPagamento.Text = "Inserir pagamento";
            this.btnInserirPagamento.Click += new System.EventHandler(this.btnInserirPagamento_Click);
            // 
            // btnEliminarPagamento
            // 
            this.btnEliminarPagamento.Location = new System.Drawing.Point(132, 185);
            this.btnEliminarPagamento.Name = "btnEliminarPagamento";
            this.btnEliminarPagamento.Size = new System.Drawing.Size(130, 23);
            this.btnEliminarPagamento.TabIndex = 2;
            this.btnEliminarPagamento.Text = "Eliminar pagamento";
            this.btnEliminarPagamento.Click += new System.EventHandler(this.btnEliminarPagamento_Click);
            // 
            // btnEditarPagamento
            // 
            this.btnEditarPagamento.Location = new System.Drawing.Point(268, 185);
            this.btnEditarPagamento.Name = "btnEditarPagamento";
            this.btnEditarPagamento.Size = new System.Drawing.Size(120, 23);
            this.btnEditarPagamento.TabIndex = 3;
            this.btnEditarPagamento.Text = "Editar pagamento";
            this.btnEditarPagamento.Click += new System.EventHandler(this.btnEditarPagamento_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(8, 240);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 11;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnEliminarReceita
            // 
            this.btnEliminarReceita.Location = new System.Drawing.Point(90, 240);
            this.btnEliminarReceita.Name = "btnEliminarReceita";
            this.btnEliminarReceita.Size = new System.Drawing.Size(110, 23);
            this.btnEliminarReceita.TabIndex = 12;
            this.btnEliminarReceita.Text = "Apagar receita";
            this.btnEliminarReceita.Click += new System.EventHandler(this.btnEliminarReceita_Click);
            // 
            // frmRevenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 272);
            this.Controls.Add(this.lblCondominio);
            this.Controls.Add(this.ctlCommonholdAutoComplete);
            this.Controls.Add(this.lblFornecedor);
            this.Controls.Add(this.comboFornecedores);
            this.Controls.Add(this.lblRubrica);
            this.Controls.Add(this.comboRubricas);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblDocumento);
            this.Controls.Add(this.txtDocumento);
            this.Controls.Add(this.checkTemFatura);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.datePickerRevenueDate);
            this.Controls.Add(this.checkDueDate);
            this.Controls.Add(this.datePickerDueDate);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.groupPagamentos);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.btnEliminarReceita);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmRevenue";
            this.Text = "Receitas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRevenue_FormClosing);
            this.groupPagamentos.ResumeLayout(false);
            this.groupPagamentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPayments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCondominio;
        private VELTADEX.Controls.ctlCommonholdAutoComplete ctlCommonholdAutoComplete;
        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.ComboBox comboFornecedores;
        private System.Windows.Forms.Label lblRubrica;
        private System.Windows.Forms.ComboBox comboRubricas;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.TextBox txtDocumento;
        private System.Windows.Forms.CheckBox checkTemFatura;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker datePickerRevenueDate;
        private System.Windows.Forms.CheckBox checkDueDate;
        private System.Windows.Forms.DateTimePicker datePickerDueDate;
        private System.Windows.Forms.Label lblValor;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.GroupBox groupPagamentos;
        private System.Windows.Forms.DataGridView dataGridPayments;
        private System.Windows.Forms.Label lblTotalPaid;
        private System.Windows.Forms.TextBox txtTotalPaid;
        private System.Windows.Forms.Label lblValorEmFalta;
        private System.Windows.Forms.TextBox txtTotalInDue;
        private System.Windows.Forms.Button btnInserirPagamento;
        private System.Windows.Forms.Button btnEliminarPagamento;
        private System.Windows.Forms.Button btnEditarPagamento;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnEliminarReceita;
    }
}

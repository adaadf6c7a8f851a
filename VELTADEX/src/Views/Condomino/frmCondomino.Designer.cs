namespace VELTADEX.Views.Condomino
{
    partial class frmCondomino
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
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtMorada = new System.Windows.Forms.TextBox();
            this.lblMorada = new System.Windows.Forms.Label();
            this.txtMoradaCorrespondencia = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnProcurador = new System.Windows.Forms.Button();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail1 = new System.Windows.Forms.Label();
            this.txtEmail2 = new System.Windows.Forms.TextBox();
            this.lblEmail2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboEstadoCivil = new System.Windows.Forms.ComboBox();
            this.comboProcurador = new System.Windows.Forms.ComboBox();
            this.groupBoxConjugue = new System.Windows.Forms.GroupBox();
            this.txtConjugueNIF = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtConjugueBI = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtConjugueDataNasc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNomeConjugue = new System.Windows.Forms.TextBox();
            this.lblNomeConjugue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboTipo = new System.Windows.Forms.ComboBox();
            this.btnTipo = new System.Windows.Forms.Button();
            this.txtProfissao = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.lblObs = new System.Windows.Forms.Label();
            this.groupBoxDadosBancarios = new System.Windows.Forms.GroupBox();
            this.comboPagamento = new System.Windows.Forms.ComboBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBanco = new System.Windows.Forms.TextBox();
            this.lblBanco = new System.Windows.Forms.Label();
            this.comboTratamento = new System.Windows.Forms.ComboBox();
            this.lblTratamento = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDocIdentificacao = new System.Windows.Forms.TextBox();
            this.txtNIF = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblDataNasc = new System.Windows.Forms.Label();
            this.datePickerDataNascimento = new System.Windows.Forms.DateTimePicker();
            this.lblTelefones = new System.Windows.Forms.Label();
            this.txtTelefones = new System.Windows.Forms.TextBox();
            this.txtMatriculas = new System.Windows.Forms.TextBox();
            this.lblMatriculas = new System.Windows.Forms.Label();
            this.groupBoxRecepcaoDocs = new System.Windows.Forms.GroupBox();
            this.checkCarta = new System.Windows.Forms.CheckBox();
            this.checkEmail = new System.Windows.Forms.CheckBox();
            this.groupBoxConjugue.SuspendLayout();
            this.groupBoxDadosBancarios.SuspendLayout();
            this.groupBoxRecepcaoDocs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(8, 6);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(35, 13);
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(96, 6);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(304, 20);
            this.txtNome.TabIndex = 1;
            // 
            // txtMorada
            // 
            this.txtMorada.Location = new System.Drawing.Point(96, 30);
            this.txtMorada.Multiline = true;
            this.txtMorada.Name = "txtMorada";
            this.txtMorada.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMorada.Size = new System.Drawing.Size(304, 60);
            this.txtMorada.TabIndex = 3;
            // 
            // lblMorada
            // 
            this.lblMorada.AutoSize = true;
            this.lblMorada.Location = new System.Drawing.Point(8, 38);
            this.lblMorada.Name = "lblMorada";
            this.lblMorada.Size = new System.Drawing.Size(43, 13);
            this.lblMorada.TabIndex = 2;
            this.lblMorada.Text = "Morada";
            // 
            // txtMoradaCorrespondencia
            // 
            this.txtMoradaCorrespondencia.Location = new System.Drawing.Point(96, 96);
            this.txtMoradaCorrespondencia.Multiline = true;
            this.txtMoradaCorrespondencia.Name = "txtMoradaCorrespondencia";
            this.txtMoradaCorrespondencia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMoradaCorrespondencia.Size = new System.Drawing.Size(304, 66);
            this.txtMoradaCorrespondencia.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 26);
            this.label1.TabIndex = 4;
            this.label1.Text = "Morada para \r\ncorrespondência";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Procurador";
            // 
            // btnProcurador
            // 
            this.btnProcurador.BackgroundImage = global::VELTADEX.Properties.Resources.edit;
            this.btnProcurador.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnProcurador.Location = new System.Drawing.Point(376, 168);
            this.btnProcurador.Name = "btnProcurador";
            this.btnProcurador.Size = new System.Drawing.Size(24, 24);
            this.btnProcurador.TabIndex = 8;
            this.btnProcurador.UseVisualStyleBackColor = true;
            this.btnProcurador.Click += new System.EventHandler(this.btnProcurador_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(96, 198);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(304, 20);
            this.txtEmail.TabIndex = 10;
            // 
            // lblEmail1
            // 
            this.lblEmail1.AutoSize = true;
            this.lblEmail1.Location = new System.Drawing.Point(8, 198);
            this.lblEmail1.Name = "lblEmail1";
            this.lblEmail1.Size = new System.Drawing.Size(41, 13);
            this.lblEmail1.TabIndex = 9;
            this.lblEmail1.Text = "Email 1";
            // 
            // txtEmail2
            // 
            this.txtEmail2.Location = new System.Drawing.Point(96, 228);
            this.txtEmail2.Name = "txtEmail2";
            this.txtEmail2.Size = new System.Drawing.Size(304, 20);
            this.txtEmail2.TabIndex = 12;
            // 
            // lblEmail2
            // 
            this.lblEmail2.AutoSize = true;
            this.lblEmail2.Location = new System.Drawing.Point(8, 228);
            this.lblEmail2.Name = "lblEmail2";
            this.lblEmail2.Size = new System.Drawing.Size(41, 13);
            this.lblEmail2.TabIndex = 11;
            this.lblEmail2.Text = "Email 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 258);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Estado civil";
            // 
            // comboEstadoCivil
            // 
            this.comboEstadoCivil.FormattingEnabled = true;
            this.comboEstadoCivil.Items.AddRange(new object[] {
            "Casado/a",
            "Solteiro/a",
            "Divorciado/a",
            "Viuvo/a",
            "União de Facto"});
            this.comboEstadoCivil.Location = new System.Drawing.Point(96, 258);
            this.comboEstadoCivil.Name = "comboEstadoCivil";
            this.comboEstadoCivil.Size = new System.Drawing.Size(176, 21);
            this.comboEstadoCivil.TabIndex = 14;
            // 
            // comboProcurador
            // 
            this.comboProcurador.FormattingEnabled = true;
            this.comboProcurador.Location = new System.Drawing.Point(96, 168);
            this.comboProcurador.Name = "comboProcurador";
            this.comboProcurador.Size = new System.Drawing.Size(272, 21);
            this.comboProcurador.TabIndex = 15;
            // 
            // groupBoxConjugue
            // 
            this.groupBoxConjugue.Controls.Add(this.txtConjugueNIF);
            this.groupBoxConjugue.Controls.Add(this.label6);
            this.groupBoxConjugue.Controls.Add(this.txtConjugueBI);
            this.groupBoxConjugue.Controls.Add(this.label5);
            this.groupBoxConjugue.Controls.Add(this.txtConjugueDataNasc);
            this.groupBoxConjugue.Controls.Add(this.label4);
            this.groupBoxConjugue.Controls.Add(this.txtNomeConjugue);
            this.groupBoxConjugue.Controls.Add(this.lblNomeConjugue);
            this.groupBoxConjugue.Location = new System.Drawing.Point(8, 288);
            this.groupBoxConjugue.Name = "groupBoxConjugue";
            this.groupBoxConjugue.Size = new System.Drawing.Size(384, 102);
            this.groupBoxConjugue.TabIndex = 16;
            this.groupBoxConjugue.TabStop = false;
            this.groupBoxConjugue.Text = "Conjugue";
            // 
            // txtConjugueNIF
            // 
            this.txtConjugueNIF.Location = new System.Drawing.Point(304, 56);
            this.txtConjugueNIF.Name = "txtConjugueNIF";
            this.txtConjugueNIF.Size = new System.Drawing.Size(72, 20);
            this.txtConjugueNIF.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(280, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "NIF";
            // 
            // txtConjugueBI
            // 
            this.txtConjugueBI.Location = new System.Drawing.Point(200, 56);
            this.txtConjugueBI.Name = "txtConjugueBI";
            this.txtConjugueBI.Size = new System.Drawing.Size(72, 20);
            this.txtConjugueBI.TabIndex = 22;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(176, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "BI";
            // 
            // txtConjugueDataNasc
            // 
            this.txtConjugueDataNasc.Location = new System.Drawing.Point(96, 56);
            this.txtConjugueDataNasc.Name = "txtConjugueDataNasc";
            this.txtConjugueDataNasc.Size = new System.Drawing.Size(72, 20);
            this.txtConjugueDataNasc.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Data nascimento";
            // 
            // txtNomeConjugue
            // 
            this.txtNomeConjugue.Location = new System.Drawing.Point(48, 24);
            this.txtNomeConjugue.Name = "txtNomeConjugue";
            this.txtNomeConjugue.Size = new System.Drawing.Size(328, 20);
            this.txtNomeConjugue.TabIndex = 18;
            // 
            // lblNomeConjugue
            // 
            this.lblNomeConjugue.AutoSize = true;
            this.lblNomeConjugue.Location = new System.Drawing.Point(8, 24);
            this.lblNomeConjugue.Name = "lblNomeConjugue";
            this.lblNomeConjugue.Size = new System.Drawing.Size(35, 13);
            this.lblNomeConjugue.TabIndex = 17;
            this.lblNomeConjugue.Text = "Nome";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 396);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Tipo";
            // 
            // comboTipo
            // 
            this.comboTipo.FormattingEnabled = true;
            this.comboTipo.Location = new System.Drawing.Point(96, 396);
            this.comboTipo.Name = "comboTipo";
            this.comboTipo.Size = new System.Drawing.Size(272, 21);
            this.comboTipo.TabIndex = 19;
            // 
            // btnTipo
            // 
            this.btnTipo.BackgroundImage = global::VELTADEX.Properties.Resources.edit;
            this.btnTipo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTipo.Location = new System.Drawing.Point(376, 396);
            this.btnTipo.Name = "btnTipo";
            this.btnTipo.Size = new System.Drawing.Size(24, 24);
            this.btnTipo.TabIndex = 18;
            this.btnTipo.UseVisualStyleBackColor = true;
            this.btnTipo.Click += new System.EventHandler(this.btnTipo_Click);
            // 
            // txtProfissao
            // 
            this.txtProfissao.Location = new System.Drawing.Point(96, 426);
            this.txtProfissao.Name = "txtProfissao";
            this.txtProfissao.Size = new System.Drawing.Size(304, 20);
            this.txtProfissao.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 432);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Profissão";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(96, 456);
            this.txtObs.Multiline = true;
            this.txtObs.Name = "txtObs";
            this.txtObs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObs.Size = new System.Drawing.Size(304, 78);
            this.txtObs.TabIndex = 23;
            // 
            // lblObs
            // 
            this.lblObs.AutoSize = true;
            this.lblObs.Location = new System.Drawing.Point(8, 456);
            this.lblObs.Name = "lblObs";
            this.lblObs.Size = new System.Drawing.Size(70, 13);
            this.lblObs.TabIndex = 22;
            this.lblObs.Text = "Observações";
            // 
            // groupBoxDadosBancarios
            // 
            this.groupBoxDadosBancarios.Controls.Add(this.comboPagamento);
            this.groupBoxDadosBancarios.Controls.Add(this.textBox4);
            this.groupBoxDadosBancarios.Controls.Add(this.label13);
            this.groupBoxDadosBancarios.Controls.Add(this.label12);
            this.groupBoxDadosBancarios.Controls.Add(this.textBox3);
            this.groupBoxDadosBancarios.Controls.Add(this.label11);
            this.groupBoxDadosBancarios.Controls.Add(this.txtBanco);
            this.groupBoxDadosBancarios.Controls.Add(this.lblBanco);
            this.groupBoxDadosBancarios.Location = new System.Drawing.Point(408, 396);
            this.groupBoxDadosBancarios.Name = "groupBoxDadosBancarios";
            this.groupBoxDadosBancarios.Size = new System.Drawing.Size(296, 138);
            this.groupBoxDadosBancarios.TabIndex = 24;
            this.groupBoxDadosBancarios.TabStop = false;
            this.groupBoxDadosBancarios.Text = "Dados bancários";
            // 
            // comboPagamento
            // 
            this.comboPagamento.FormattingEnabled = true;
            this.comboPagamento.Items.AddRange(new object[] {
            "Numerário",
            "Cheque",
            "Transferência",
            "Multibanco",
            "Débito direto",
            "Outra",
            "CTT"});
            this.comboPagamento.Location = new System.Drawing.Point(80, 102);
            this.comboPagamento.Name = "comboPagamento";
            this.comboPagamento.Size = new System.Drawing.Size(208, 21);
            this.comboPagamento.TabIndex = 37;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(80, 72);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(208, 20);
            this.textBox4.TabIndex = 30;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 36;
            this.label13.Text = "Pagamento";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "NIB";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(80, 48);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(208, 20);
            this.textBox3.TabIndex = 28;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Nº de Conta";
            // 
            // txtBanco
            // 
            this.txtBanco.Location = new System.Drawing.Point(80, 24);
            this.txtBanco.Name = "txtBanco";
            this.txtBanco.Size = new System.Drawing.Size(208, 20);
            this.txtBanco.TabIndex = 26;
            // 
            // lblBanco
            // 
            this.lblBanco.AutoSize = true;
            this.lblBanco.Location = new System.Drawing.Point(8, 24);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Size = new System.Drawing.Size(38, 13);
            this.lblBanco.TabIndex = 25;
            this.lblBanco.Text = "Banco";
            // 
            // comboTratamento
            // 
            this.comboTratamento.FormattingEnabled = true;
            this.comboTratamento.Items.AddRange(new object[] {
            "",
            "Arq.",
            "Arqª.",
            "Dr.",
            "Drª.",
            "Sr.",
            "Sr.ª",
            "Eng.",
            "Eng.ª",
            "Prof.",
            "Prof.ª"});
            this.comboTratamento.Location = new System.Drawing.Point(512, 6);
            this.comboTratamento.Name = "comboTratamento";
            this.comboTratamento.Size = new System.Drawing.Size(200, 21);
            this.comboTratamento.TabIndex = 26;
            // 
            // lblTratamento
            // 
            this.lblTratamento.AutoSize = true;
            this.lblTratamento.Location = new System.Drawing.Point(416, 6);
            this.lblTratamento.Name = "lblTratamento";
            this.lblTratamento.Size = new System.Drawing.Size(61, 13);
            this.lblTratamento.TabIndex = 25;
            this.lblTratamento.Text = "Tratamento";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(416, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "BI/CC";
            // 
            // txtDocIdentificacao
            // 
            this.txtDocIdentificacao.Location = new System.Drawing.Point(512, 36);
            this.txtDocIdentificacao.Name = "txtDocIdentificacao";
            this.txtDocIdentificacao.Size = new System.Drawing.Size(200, 20);
            this.txtDocIdentificacao.TabIndex = 25;
            // 
            // txtNIF
            // 
            this.txtNIF.Location = new System.Drawing.Point(512, 66);
            this.txtNIF.Name = "txtNIF";
            this.txtNIF.Size = new System.Drawing.Size(200, 20);
            this.txtNIF.TabIndex = 29;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(416, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "NIF";
            // 
            // lblDataNasc
            // 
            this.lblDataNasc.AutoSize = true;
            this.lblDataNasc.Location = new System.Drawing.Point(416, 96);
            this.lblDataNasc.Name = "lblDataNasc";
            this.lblDataNasc.Size = new System.Drawing.Size(89, 13);
            this.lblDataNasc.TabIndex = 30;
            this.lblDataNasc.Text = "Data Nascimento";
            // 
            // datePickerDataNascimento
            // 
            this.datePickerDataNascimento.CustomFormat = "dd/MM/yyyy";
            this.datePickerDataNascimento.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerDataNascimento.Location = new System.Drawing.Point(512, 96);
            this.datePickerDataNascimento.Name = "datePickerDataNascimento";
            this.datePickerDataNascimento.Size = new System.Drawing.Size(200, 20);
            this.datePickerDataNascimento.TabIndex = 31;
            // 
            // lblTelefones
            // 
            this.lblTelefones.AutoSize = true;
            this.lblTelefones.Location = new System.Drawing.Point(416, 132);
            this.lblTelefones.Name = "lblTelefones";
            this.lblTelefones.Size = new System.Drawing.Size(54, 13);
            this.lblTelefones.TabIndex = 32;
            this.lblTelefones.Text = "Telefones";
            // 
            // txtTelefones
            // 
            this.txtTelefones.Location = new System.Drawing.Point(512, 126);
            this.txtTelefones.Multiline = true;
            this.txtTelefones.Name = "txtTelefones";
            this.txtTelefones.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTelefones.Size = new System.Drawing.Size(200, 66);
            this.txtTelefones.TabIndex = 33;
            // 
            // txtMatriculas
            // 
            this.txtMatriculas.Location = new System.Drawing.Point(512, 204);
            this.txtMatriculas.Multiline = true;
            this.txtMatriculas.Name = "txtMatriculas";
            this.txtMatriculas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMatriculas.Size = new System.Drawing.Size(200, 78);
            this.txtMatriculas.TabIndex = 35;
            // 
            // lblMatriculas
            // 
            this.lblMatriculas.AutoSize = true;
            this.lblMatriculas.Location = new System.Drawing.Point(416, 204);
            this.lblMatriculas.Name = "lblMatriculas";
            this.lblMatriculas.Size = new System.Drawing.Size(70, 26);
            this.lblMatriculas.TabIndex = 34;
            this.lblMatriculas.Text = "Matricula das\r\nViaturas";
            // 
            // groupBoxRecepcaoDocs
            // 
            this.groupBoxRecepcaoDocs.Controls.Add(this.checkCarta);
            this.groupBoxRecepcaoDocs.Controls.Add(this.checkEmail);
            this.groupBoxRecepcaoDocs.Location = new System.Drawing.Point(408, 288);
            this.groupBoxRecepcaoDocs.Name = "groupBoxRecepcaoDocs";
            this.groupBoxRecepcaoDocs.Size = new System.Drawing.Size(296, 102);
            this.groupBoxRecepcaoDocs.TabIndex = 25;
            this.groupBoxRecepcaoDocs.TabStop = false;
            this.groupBoxRecepcaoDocs.Text = "Receção de Documentos";
            // 
            // checkCarta
            // 
            this.checkCarta.AutoSize = true;
            this.checkCarta.Location = new System.Drawing.Point(16, 60);
            this.checkCarta.Name = "checkCarta";
            this.checkCarta.Size = new System.Drawing.Size(112, 17);
            this.checkCarta.TabIndex = 1;
            this.checkCarta.Text = "Receber por carta";
            this.checkCarta.UseVisualStyleBackColor = true;
            // 
            // checkEmail
            // 
            this.checkEmail.AutoSize = true;
            this.checkEmail.Location = new System.Drawing.Point(16, 36);
            this.checkEmail.Name = "checkEmail";
            this.checkEmail.Size = new System.Drawing.Size(112, 17);
            this.checkEmail.TabIndex = 0;
            this.checkEmail.Text = "Receber por email";
            this.checkEmail.UseVisualStyleBackColor = true;
            // 
            // frmCondomino
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 550);
            this.Controls.Add(this.groupBoxRecepcaoDocs);
            this.Controls.Add(this.txtMatriculas);
            this.Controls.Add(this.lblMatriculas);
            this.Controls.Add(this.txtTelefones);
            this.Controls.Add(this.lblTelefones);
            this.Controls.Add(this.datePickerDataNascimento);
            this.Controls.Add(this.lblDataNasc);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtNIF);
            this.Controls.Add(this.txtDocIdentificacao);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboTratamento);
            this.Controls.Add(this.lblTratamento);
            this.Controls.Add(this.groupBoxDadosBancarios);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.lblObs);
            this.Controls.Add(this.txtProfissao);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboTipo);
            this.Controls.Add(this.btnTipo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBoxConjugue);
            this.Controls.Add(this.comboProcurador);
            this.Controls.Add(this.comboEstadoCivil);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEmail2);
            this.Controls.Add(this.lblEmail2);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail1);
            this.Controls.Add(this.btnProcurador);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMoradaCorrespondencia);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMorada);
            this.Controls.Add(this.lblMorada);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lblNome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmCondomino";
            this.Text = "Condómino";
            this.groupBoxConjugue.ResumeLayout(false);
            this.groupBoxConjugue.PerformLayout();
            this.groupBoxDadosBancarios.ResumeLayout(false);
            this.groupBoxDadosBancarios.PerformLayout();
            this.groupBoxRecepcaoDocs.ResumeLayout(false);
            this.groupBoxRecepcaoDocs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.TextBox txtMorada;
        private System.Windows.Forms.Label lblMorada;
        private System.Windows.Forms.TextBox txtMoradaCorrespondencia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnProcurador;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail1;
        private System.Windows.Forms.TextBox txtEmail2;
        private System.Windows.Forms.Label lblEmail2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboEstadoCivil;
        private System.Windows.Forms.ComboBox comboProcurador;
        private System.Windows.Forms.GroupBox groupBoxConjugue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtConjugueDataNasc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNomeConjugue;
        private System.Windows.Forms.Label lblNomeConjugue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboTipo;
        private System.Windows.Forms.Button btnTipo;
        private System.Windows.Forms.TextBox txtProfissao;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Label lblObs;
        private System.Windows.Forms.TextBox txtConjugueNIF;
        private System.Windows.Forms.TextBox txtConjugueBI;
        private System.Windows.Forms.GroupBox groupBoxDadosBancarios;
        private System.Windows.Forms.ComboBox comboTratamento;
        private System.Windows.Forms.Label lblTratamento;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDocIdentificacao;
        private System.Windows.Forms.TextBox txtNIF;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblDataNasc;
        private System.Windows.Forms.DateTimePicker datePickerDataNascimento;
        private System.Windows.Forms.Label lblTelefones;
        private System.Windows.Forms.TextBox txtTelefones;
        private System.Windows.Forms.TextBox txtMatriculas;
        private System.Windows.Forms.Label lblMatriculas;
        private System.Windows.Forms.GroupBox groupBoxRecepcaoDocs;
        private System.Windows.Forms.CheckBox checkCarta;
        private System.Windows.Forms.CheckBox checkEmail;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBanco;
        private System.Windows.Forms.Label lblBanco;
        private System.Windows.Forms.ComboBox comboPagamento;
        private System.Windows.Forms.Label label13;
    }
}

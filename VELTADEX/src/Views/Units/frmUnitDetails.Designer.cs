namespace VELTADEX.Views.Units
{
    partial class frmUnitDetails
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnitDetails));
            this.groupBoxPermilagens = new System.Windows.Forms.GroupBox();
            this.txtAux2 = new System.Windows.Forms.TextBox();
            this.lblAux2 = new System.Windows.Forms.Label();
            this.txtAux1 = new System.Windows.Forms.TextBox();
            this.lblAux1 = new System.Windows.Forms.Label();
            this.txtPropHorizontal = new System.Windows.Forms.TextBox();
            this.lblArealblPropoHorizontal = new System.Windows.Forms.Label();
            this.groupBoxFracao = new System.Windows.Forms.GroupBox();
            this.btnEditInquilino = new System.Windows.Forms.Button();
            this.btnEditProprietario = new System.Windows.Forms.Button();
            this.btnEditZone = new System.Windows.Forms.Button();
            this.txtProprietario = new System.Windows.Forms.TextBox();
            this.txtInquilino = new System.Windows.Forms.TextBox();
            this.txtZona = new System.Windows.Forms.TextBox();
            this.txtNomeFracao = new System.Windows.Forms.TextBox();
            this.txtCodFracao = new System.Windows.Forms.TextBox();
            this.lblInquilino = new System.Windows.Forms.Label();
            this.lblProprietario = new System.Windows.Forms.Label();
            this.lblZona = new System.Windows.Forms.Label();
            this.lblFraccao = new System.Windows.Forms.Label();
            this.groupBoxArea = new System.Windows.Forms.GroupBox();
            this.txtActas = new System.Windows.Forms.TextBox();
            this.lblActas = new System.Windows.Forms.Label();
            this.txtVotos = new System.Windows.Forms.TextBox();
            this.lblVotos = new System.Windows.Forms.Label();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.groupBoxSeguro = new System.Windows.Forms.GroupBox();
            this.comboCompanhias = new System.Windows.Forms.ComboBox();
            this.btnEditCompanhiaSeg = new System.Windows.Forms.Button();
            this.txtExpira = new System.Windows.Forms.TextBox();
            this.txtComprovativo = new System.Windows.Forms.TextBox();
            this.lblExpira = new System.Windows.Forms.Label();
            this.txtPremio = new System.Windows.Forms.TextBox();
            this.lblComprovativo = new System.Windows.Forms.Label();
            this.txtCapSeguro = new System.Windows.Forms.TextBox();
            this.lblPremio = new System.Windows.Forms.Label();
            this.txtApolice = new System.Windows.Forms.TextBox();
            this.lblCapSeguro = new System.Windows.Forms.Label();
            this.lblApolice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCapObrigatorio = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTipo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxQuotas = new System.Windows.Forms.GroupBox();
            this.txtExtraInq = new System.Windows.Forms.TextBox();
            this.txtExtraProp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSegValor = new System.Windows.Forms.TextBox();
            this.txtSegAtualizacao = new System.Windows.Forms.TextBox();
            this.txtSegInq = new System.Windows.Forms.TextBox();
            this.txtSegProp = new System.Windows.Forms.TextBox();
            this.txtFundValor = new System.Windows.Forms.TextBox();
            this.txtFundAtualizacao = new System.Windows.Forms.TextBox();
            this.txtFundInq = new System.Windows.Forms.TextBox();
            this.txtFundProp = new System.Windows.Forms.TextBox();
            this.txtOrcValor = new System.Windows.Forms.TextBox();
            this.txtOrcAtualizacao = new System.Windows.Forms.TextBox();
            this.txtOrcInq = new System.Windows.Forms.TextBox();
            this.txtOrcProp = new System.Windows.Forms.TextBox();
            this.lblQuotaInq = new System.Windows.Forms.Label();
            this.lblProp = new System.Windows.Forms.Label();
            this.lblValor = new System.Windows.Forms.Label();
            this.lblQuotaSeguro = new System.Windows.Forms.Label();
            this.lblFundoReserva = new System.Windows.Forms.Label();
            this.lblOrcamento = new System.Windows.Forms.Label();
            this.lblAtualizacao = new System.Windows.Forms.Label();
            this.groupBoxContencioso = new System.Windows.Forms.GroupBox();
            this.groupBoxObs = new System.Windows.Forms.GroupBox();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.txtDifCapitais = new System.Windows.Forms.TextBox();
            this.lblDifCapitais = new System.Windows.Forms.Label();
            this.groupBoxPermilagens.SuspendLayout();
            this.groupBoxFracao.SuspendLayout();
            this.groupBoxArea.SuspendLayout();
            this.groupBoxSeguro.SuspendLayout();
            this.groupBoxQuotas.SuspendLayout();
            this.groupBoxObs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPermilagens
            // 
            this.groupBoxPermilagens.Controls.Add(this.txtAux2);
            this.groupBoxPermilagens.Controls.Add(this.lblAux2);
            this.groupBoxPermilagens.Controls.Add(this.txtAux1);
            this.groupBoxPermilagens.Controls.Add(this.lblAux1);
            this.groupBoxPermilagens.Controls.Add(this.txtPropHorizontal);
            this.groupBoxPermilagens.Controls.Add(this.lblArealblPropoHorizontal);
            this.groupBoxPermilagens.Location = new System.Drawing.Point(423, 12);
            this.groupBoxPermilagens.Name = "groupBoxPermilagens";
            this.groupBoxPermilagens.Size = new System.Drawing.Size(171, 133);
            this.groupBoxPermilagens.TabIndex = 0;
            this.groupBoxPermilagens.TabStop = false;
            this.groupBoxPermilagens.Text = "Permilagens";
            // 
            // txtAux2
            // 
            this.txtAux2.Location = new System.Drawing.Point(94, 70);
            this.txtAux2.Name = "txtAux2";
            this.txtAux2.Size = new System.Drawing.Size(71, 20);
            this.txtAux2.TabIndex = 10;
            this.txtAux2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAux2
            // 
            this.lblAux2.AutoSize = true;
            this.lblAux2.Location = new System.Drawing.Point(6, 73);
            this.lblAux2.Name = "lblAux2";
            this.lblAux2.Size = new System.Drawing.Size(49, 13);
            this.lblAux2.TabIndex = 9;
            this.lblAux2.Text = "Auxiliar 2";
            // 
            // txtAux1
            // 
            this.txtAux1.Location = new System.Drawing.Point(94, 44);
            this.txtAux1.Name = "txtAux1";
            this.txtAux1.Size = new System.Drawing.Size(71, 20);
            this.txtAux1.TabIndex = 8;
            this.txtAux1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAux1
            // 
            this.lblAux1.AutoSize = true;
            this.lblAux1.Location = new System.Drawing.Point(6, 47);
            this.lblAux1.Name = "lblAux1";
            this.lblAux1.Size = new System.Drawing.Size(49, 13);
            this.lblAux1.TabIndex = 7;
            this.lblAux1.Text = "Auxiliar 1";
            // 
            // txtPropHorizontal
            // 
            this.txtPropHorizontal.Location = new System.Drawing.Point(94, 19);
            this.txtPropHorizontal.Name = "txtPropHorizontal";
            this.txtPropHorizontal.Size = new System.Drawing.Size(71, 20);
            this.txtPropHorizontal.TabIndex = 6;
            this.txtPropHorizontal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblArealblPropoHorizontal
            // 
            this.lblArealblPropoHorizontal.AutoSize = true;
            this.lblArealblPropoHorizontal.Location = new System.Drawing.Point(6, 22);
            this.lblArealblPropoHorizontal.Name = "lblArealblPropoHorizontal";
            this.lblArealblPropoHorizontal.Size = new System.Drawing.Size(82, 13);
            this.lblArealblPropoHorizontal.TabIndex = 5;
            this.lblArealblPropoHorizontal.Text = "Prop. Horizontal";
            // 
            // groupBoxFracao
            // 
            this.groupBoxFracao.Controls.Add(this.btnEditInquilino);
            this.groupBoxFracao.Controls.Add(this.btnEditProprietario);
            this.groupBoxFracao.Controls.Add(this.btnEditZone);
            this.groupBoxFracao.Controls.Add(this.txtProprietario);
            this.groupBoxFracao.Controls.Add(this.txtInquilino);
            this.groupBoxFracao.Controls.Add(this.txtZona);
            this.groupBoxFracao.Controls.Add(this.txtNomeFracao);
            this.groupBoxFracao.Controls.Add(this.txtCodFracao);
            this.groupBoxFracao.Controls.Add(this.lblInquilino);
            this.groupBoxFracao.Controls.Add(this.lblProprietario);
            this.groupBoxFracao.Controls.Add(this.lblZona);
            this.groupBoxFracao.Controls.Add(this.lblFraccao);
            this.groupBoxFracao.Location = new System.Drawing.Point(12, 12);
            this.groupBoxFracao.Name = "groupBoxFracao";
            this.groupBoxFracao.Size = new System.Drawing.Size(405, 133);
            this.groupBoxFracao.TabIndex = 1;
            this.groupBoxFracao.TabStop = false;
            // 
            // btnEditInquilino
            // 
            this.btnEditInquilino.BackgroundImage = global::VELTADEX.Properties.Resources.edit;
            this.btnEditInquilino.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditInquilino.Location = new System.Drawing.Point(376, 94);
            this.btnEditInquilino.Name = "btnEditInquilino";
            this.btnEditInquilino.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnEditInquilino.Size = new System.Drawing.Size(22, 22);
            this.btnEditInquilino.TabIndex = 11;
            this.btnEditInquilino.UseVisualStyleBackColor = true;
            this.btnEditInquilino.Click += new System.EventHandler(this.btnEditInquilino_Click);
            // 
            // btnEditProprietario
            // 
            this.btnEditProprietario.BackgroundImage = global::VELTADEX.Properties.Resources.edit;
            this.btnEditProprietario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditProprietario.Location = new System.Drawing.Point(376, 68);
            this.btnEditProprietario.Name = "btnEditProprietario";
            this.btnEditProprietario.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnEditProprietario.Size = new System.Drawing.Size(22, 22);
            this.btnEditProprietario.TabIndex = 10;
            this.btnEditProprietario.UseVisualStyleBackColor = true;
            this.btnEditProprietario.Click += new System.EventHandler(this.btnEditProprietario_Click);
            // 
            // btnEditZone
            // 
            this.btnEditZone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditZone.BackgroundImage")));
            this.btnEditZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditZone.Location = new System.Drawing.Point(376, 42);
            this.btnEditZone.Name = "btnEditZone";
            this.btnEditZone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnEditZone.Size = new System.Drawing.Size(22, 22);
            this.btnEditZone.TabIndex = 9;
            this.btnEditZone.UseVisualStyleBackColor = true;
            this.btnEditZone.Click += new System.EventHandler(this.btnEditZone_Click);
            // 
            // txtProprietario
            // 
            this.txtProprietario.Location = new System.Drawing.Point(73, 70);
            this.txtProprietario.Name = "txtProprietario";
            this.txtProprietario.Size = new System.Drawing.Size(297, 20);
            this.txtProprietario.TabIndex = 8;
            // 
            // txtInquilino
            // 
            this.txtInquilino.Location = new System.Drawing.Point(73, 96);
            this.txtInquilino.Name = "txtInquilino";
            this.txtInquilino.Size = new System.Drawing.Size(297, 20);
            this.txtInquilino.TabIndex = 7;
            // 
            // txtZona
            // 
            this.txtZona.Location = new System.Drawing.Point(73, 44);
            this.txtZona.Name = "txtZona";
            this.txtZona.Size = new System.Drawing.Size(297, 20);
            this.txtZona.TabIndex = 6;
            // 
            // txtNomeFracao
            // 
            this.txtNomeFracao.Location = new System.Drawing.Point(133, 19);
            this.txtNomeFracao.Name = "txtNomeFracao";
            this.txtNomeFracao.Size = new System.Drawing.Size(265, 20);
            this.txtNomeFracao.TabIndex = 5;
            // 
            // txtCodFracao
            // 
            this.txtCodFracao.Location = new System.Drawing.Point(73, 19);
            this.txtCodFracao.Name = "txtCodFracao";
            this.txtCodFracao.Size = new System.Drawing.Size(54, 20);
            this.txtCodFracao.TabIndex = 4;
            // 
            // lblInquilino
            // 
            this.lblInquilino.AutoSize = true;
            this.lblInquilino.Location = new System.Drawing.Point(7, 99);
            this.lblInquilino.Name = "lblInquilino";
            this.lblInquilino.Size = new System.Drawing.Size(46, 13);
            this.lblInquilino.TabIndex = 3;
            this.lblInquilino.Text = "Inquilino";
            // 
            // lblProprietario
            // 
            this.lblProprietario.AutoSize = true;
            this.lblProprietario.Location = new System.Drawing.Point(6, 73);
            this.lblProprietario.Name = "lblProprietario";
            this.lblProprietario.Size = new System.Drawing.Size(60, 13);
            this.lblProprietario.TabIndex = 2;
            this.lblProprietario.Text = "Proprietário";
            // 
            // lblZona
            // 
            this.lblZona.AutoSize = true;
            this.lblZona.Location = new System.Drawing.Point(7, 47);
            this.lblZona.Name = "lblZona";
            this.lblZona.Size = new System.Drawing.Size(32, 13);
            this.lblZona.TabIndex = 1;
            this.lblZona.Text = "Zona";
            // 
            // lblFraccao
            // 
            this.lblFraccao.AutoSize = true;
            this.lblFraccao.Location = new System.Drawing.Point(7, 22);
            this.lblFraccao.Name = "lblFraccao";
            this.lblFraccao.Size = new System.Drawing.Size(46, 13);
            this.lblFraccao.TabIndex = 0;
            this.lblFraccao.Text = "Fracção";
            // 
            // groupBoxArea
            // 
            this.groupBoxArea.Controls.Add(this.txtActas);
            this.groupBoxArea.Controls.Add(this.lblActas);
            this.groupBoxArea.Controls.Add(this.txtVotos);
            this.groupBoxArea.Controls.Add(this.lblVotos);
            this.groupBoxArea.Controls.Add(this.txtArea);
            this.groupBoxArea.Controls.Add(this.lblArea);
            this.groupBoxArea.Location = new System.Drawing.Point(600, 12);
            this.groupBoxArea.Name = "groupBoxArea";
            this.groupBoxArea.Size = new System.Drawing.Size(171, 133);
            this.groupBoxArea.TabIndex = 11;
            this.groupBoxArea.TabStop = false;
            // 
            // txtActas
            // 
            this.txtActas.Location = new System.Drawing.Point(94, 70);
            this.txtActas.Name = "txtActas";
            this.txtActas.Size = new System.Drawing.Size(71, 20);
            this.txtActas.TabIndex = 10;
            this.txtActas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblActas
            // 
            this.lblActas.AutoSize = true;
            this.lblActas.Location = new System.Drawing.Point(6, 73);
            this.lblActas.Name = "lblActas";
            this.lblActas.Size = new System.Drawing.Size(81, 13);
            this.lblActas.TabIndex = 9;
            this.lblActas.Text = "Actas p/assinar";
            // 
            // txtVotos
            // 
            this.txtVotos.Location = new System.Drawing.Point(94, 44);
            this.txtVotos.Name = "txtVotos";
            this.txtVotos.Size = new System.Drawing.Size(71, 20);
            this.txtVotos.TabIndex = 8;
            this.txtVotos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVotos
            // 
            this.lblVotos.AutoSize = true;
            this.lblVotos.Location = new System.Drawing.Point(6, 47);
            this.lblVotos.Name = "lblVotos";
            this.lblVotos.Size = new System.Drawing.Size(34, 13);
            this.lblVotos.TabIndex = 7;
            this.lblVotos.Text = "Votos";
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(94, 19);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(71, 20);
            this.txtArea.TabIndex = 6;
            this.txtArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(6, 22);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(52, 13);
            this.lblArea.TabIndex = 5;
            this.lblArea.Text = "Área (m2)";
            // 
            // groupBoxSeguro
            // 
            this.groupBoxSeguro.Controls.Add(this.txtDifCapitais);
            this.groupBoxSeguro.Controls.Add(this.lblDifCapitais);
            this.groupBoxSeguro.Controls.Add(this.comboCompanhias);
            this.groupBoxSeguro.Controls.Add(this.btnEditCompanhiaSeg);
            this.groupBoxSeguro.Controls.Add(this.txtExpira);
            this.groupBoxSeguro.Controls.Add(this.txtComprovativo);
            this.groupBoxSeguro.Controls.Add(this.lblExpira);
            this.groupBoxSeguro.Controls.Add(this.txtPremio);
            this.groupBoxSeguro.Controls.Add(this.lblComprovativo);
            this.groupBoxSeguro.Controls.Add(this.txtCapSeguro);
            this.groupBoxSeguro.Controls.Add(this.label1);
            this.groupBoxSeguro.Controls.Add(this.lblPremio);
            this.groupBoxSeguro.Controls.Add(this.txtApolice);
            this.groupBoxSeguro.Controls.Add(this.lblCapSeguro);
            this.groupBoxSeguro.Controls.Add(this.lblApolice);
            this.groupBoxSeguro.Controls.Add(this.txtCapObrigatorio);
            this.groupBoxSeguro.Controls.Add(this.label2);
            this.groupBoxSeguro.Controls.Add(this.txtTipo);
            this.groupBoxSeguro.Controls.Add(this.label3);
            this.groupBoxSeguro.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxSeguro.Location = new System.Drawing.Point(423, 151);
            this.groupBoxSeguro.Name = "groupBoxSeguro";
            this.groupBoxSeguro.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxSeguro.Size = new System.Drawing.Size(348, 241);
            this.groupBoxSeguro.TabIndex = 11;
            this.groupBoxSeguro.TabStop = false;
            this.groupBoxSeguro.Text = "Seguro";
            // 
            // comboCompanhias
            // 
            this.comboCompanhias.FormattingEnabled = true;
            this.comboCompanhias.Location = new System.Drawing.Point(104, 42);
            this.comboCompanhias.Name = "comboCompanhias";
            this.comboCompanhias.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboCompanhias.Size = new System.Drawing.Size(208, 21);
            this.comboCompanhias.TabIndex = 18;
            // 
            // btnEditCompanhiaSeg
            // 
            this.btnEditCompanhiaSeg.BackgroundImage = global::VELTADEX.Properties.Resources.edit;
            this.btnEditCompanhiaSeg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditCompanhiaSeg.Location = new System.Drawing.Point(320, 42);
            this.btnEditCompanhiaSeg.Name = "btnEditCompanhiaSeg";
            this.btnEditCompanhiaSeg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnEditCompanhiaSeg.Size = new System.Drawing.Size(22, 22);
            this.btnEditCompanhiaSeg.TabIndex = 17;
            this.btnEditCompanhiaSeg.UseVisualStyleBackColor = true;
            this.btnEditCompanhiaSeg.Click += new System.EventHandler(this.btnEditCompanhiaSeg_Click);
            // 
            // txtExpira
            // 
            this.txtExpira.Location = new System.Drawing.Point(104, 210);
            this.txtExpira.Name = "txtExpira";
            this.txtExpira.Size = new System.Drawing.Size(208, 20);
            this.txtExpira.TabIndex = 13;
            this.txtExpira.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComprovativo
            // 
            this.txtComprovativo.Location = new System.Drawing.Point(104, 186);
            this.txtComprovativo.Name = "txtComprovativo";
            this.txtComprovativo.Size = new System.Drawing.Size(208, 20);
            this.txtComprovativo.TabIndex = 13;
            this.txtComprovativo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExpira
            // 
            this.lblExpira.AutoSize = true;
            this.lblExpira.Location = new System.Drawing.Point(8, 210);
            this.lblExpira.Name = "lblExpira";
            this.lblExpira.Size = new System.Drawing.Size(53, 13);
            this.lblExpira.TabIndex = 12;
            this.lblExpira.Text = "Expira em";
            // 
            // txtPremio
            // 
            this.txtPremio.Location = new System.Drawing.Point(104, 138);
            this.txtPremio.Name = "txtPremio";
            this.txtPremio.Size = new System.Drawing.Size(208, 20);
            this.txtPremio.TabIndex = 13;
            this.txtPremio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblComprovativo
            // 
            this.lblComprovativo.AutoSize = true;
            this.lblComprovativo.Location = new System.Drawing.Point(8, 186);
            this.lblComprovativo.Name = "lblComprovativo";
            this.lblComprovativo.Size = new System.Drawing.Size(89, 13);
            this.lblComprovativo.TabIndex = 12;
            this.lblComprovativo.Text = "Comprovativo em";
            // 
            // txtCapSeguro
            // 
            this.txtCapSeguro.Location = new System.Drawing.Point(104, 114);
            this.txtCapSeguro.Name = "txtCapSeguro";
            this.txtCapSeguro.Size = new System.Drawing.Size(208, 20);
            this.txtCapSeguro.TabIndex = 13;
            this.txtCapSeguro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPremio
            // 
            this.lblPremio.AutoSize = true;
            this.lblPremio.Location = new System.Drawing.Point(8, 138);
            this.lblPremio.Name = "lblPremio";
            this.lblPremio.Size = new System.Drawing.Size(39, 13);
            this.lblPremio.TabIndex = 12;
            this.lblPremio.Text = "Prémio";
            // 
            // txtApolice
            // 
            this.txtApolice.Location = new System.Drawing.Point(104, 66);
            this.txtApolice.Name = "txtApolice";
            this.txtApolice.Size = new System.Drawing.Size(208, 20);
            this.txtApolice.TabIndex = 12;
            this.txtApolice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCapSeguro
            // 
            this.lblCapSeguro.AutoSize = true;
            this.lblCapSeguro.Location = new System.Drawing.Point(8, 114);
            this.lblCapSeguro.Name = "lblCapSeguro";
            this.lblCapSeguro.Size = new System.Drawing.Size(74, 13);
            this.lblCapSeguro.TabIndex = 12;
            this.lblCapSeguro.Text = "Capital seguro";
            // 
            // lblApolice
            // 
            this.lblApolice.AutoSize = true;
            this.lblApolice.Location = new System.Drawing.Point(8, 66);
            this.lblApolice.Name = "lblApolice";
            this.lblApolice.Size = new System.Drawing.Size(42, 13);
            this.lblApolice.TabIndex = 11;
            this.lblApolice.Text = "Apólice";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Companhia";
            // 
            // txtCapObrigatorio
            // 
            this.txtCapObrigatorio.Location = new System.Drawing.Point(104, 90);
            this.txtCapObrigatorio.Name = "txtCapObrigatorio";
            this.txtCapObrigatorio.Size = new System.Drawing.Size(208, 20);
            this.txtCapObrigatorio.TabIndex = 8;
            this.txtCapObrigatorio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Cap. Obrigatório";
            // 
            // txtTipo
            // 
            this.txtTipo.Location = new System.Drawing.Point(104, 18);
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new System.Drawing.Size(208, 20);
            this.txtTipo.TabIndex = 6;
            this.txtTipo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Tipo";
            // 
            // groupBoxQuotas
            // 
            this.groupBoxQuotas.Controls.Add(this.txtExtraInq);
            this.groupBoxQuotas.Controls.Add(this.txtExtraProp);
            this.groupBoxQuotas.Controls.Add(this.label4);
            this.groupBoxQuotas.Controls.Add(this.txtSegValor);
            this.groupBoxQuotas.Controls.Add(this.txtSegAtualizacao);
            this.groupBoxQuotas.Controls.Add(this.txtSegInq);
            this.groupBoxQuotas.Controls.Add(this.txtSegProp);
            this.groupBoxQuotas.Controls.Add(this.txtFundValor);
            this.groupBoxQuotas.Controls.Add(this.txtFundAtualizacao);
            this.groupBoxQuotas.Controls.Add(this.txtFundInq);
            this.groupBoxQuotas.Controls.Add(this.txtFundProp);
            this.groupBoxQuotas.Controls.Add(this.txtOrcValor);
            this.groupBoxQuotas.Controls.Add(this.txtOrcAtualizacao);
            this.groupBoxQuotas.Controls.Add(this.txtOrcInq);
            this.groupBoxQuotas.Controls.Add(this.txtOrcProp);
            this.groupBoxQuotas.Controls.Add(this.lblQuotaInq);
            this.groupBoxQuotas.Controls.Add(this.lblProp);
            this.groupBoxQuotas.Controls.Add(this.lblValor);
            this.groupBoxQuotas.Controls.Add(this.lblQuotaSeguro);
            this.groupBoxQuotas.Controls.Add(this.lblFundoReserva);
            this.groupBoxQuotas.Controls.Add(this.lblOrcamento);
            this.groupBoxQuotas.Controls.Add(this.lblAtualizacao);
            this.groupBoxQuotas.Location = new System.Drawing.Point(12, 151);
            this.groupBoxQuotas.Name = "groupBoxQuotas";
            this.groupBoxQuotas.Size = new System.Drawing.Size(405, 159);
            this.groupBoxQuotas.TabIndex = 9;
            this.groupBoxQuotas.TabStop = false;
            this.groupBoxQuotas.Text = "Quotas em exercício";
            // 
            // txtExtraInq
            // 
            this.txtExtraInq.Location = new System.Drawing.Point(353, 121);
            this.txtExtraInq.Name = "txtExtraInq";
            this.txtExtraInq.Size = new System.Drawing.Size(45, 20);
            this.txtExtraInq.TabIndex = 27;
            this.txtExtraInq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtExtraProp
            // 
            this.txtExtraProp.Location = new System.Drawing.Point(304, 121);
            this.txtExtraProp.Name = "txtExtraProp";
            this.txtExtraProp.Size = new System.Drawing.Size(45, 20);
            this.txtExtraProp.TabIndex = 26;
            this.txtExtraProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Extraordinárias";
            // 
            // txtSegValor
            // 
            this.txtSegValor.Location = new System.Drawing.Point(202, 96);
            this.txtSegValor.Name = "txtSegValor";
            this.txtSegValor.Size = new System.Drawing.Size(96, 20);
            this.txtSegValor.TabIndex = 24;
            this.txtSegValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSegAtualizacao
            // 
            this.txtSegAtualizacao.Location = new System.Drawing.Point(100, 96);
            this.txtSegAtualizacao.Name = "txtSegAtualizacao";
            this.txtSegAtualizacao.Size = new System.Drawing.Size(96, 20);
            this.txtSegAtualizacao.TabIndex = 23;
            // 
            // txtSegInq
            // 
            this.txtSegInq.Location = new System.Drawing.Point(353, 96);
            this.txtSegInq.Name = "txtSegInq";
            this.txtSegInq.Size = new System.Drawing.Size(45, 20);
            this.txtSegInq.TabIndex = 22;
            this.txtSegInq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSegProp
            // 
            this.txtSegProp.Location = new System.Drawing.Point(304, 96);
            this.txtSegProp.Name = "txtSegProp";
            this.txtSegProp.Size = new System.Drawing.Size(45, 20);
            this.txtSegProp.TabIndex = 21;
            this.txtSegProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFundValor
            // 
            this.txtFundValor.Location = new System.Drawing.Point(202, 70);
            this.txtFundValor.Name = "txtFundValor";
            this.txtFundValor.Size = new System.Drawing.Size(96, 20);
            this.txtFundValor.TabIndex = 20;
            this.txtFundValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFundAtualizacao
            // 
            this.txtFundAtualizacao.Location = new System.Drawing.Point(100, 70);
            this.txtFundAtualizacao.Name = "txtFundAtualizacao";
            this.txtFundAtualizacao.Size = new System.Drawing.Size(96, 20);
            this.txtFundAtualizacao.TabIndex = 19;
            // 
            // txtFundInq
            // 
            this.txtFundInq.Location = new System.Drawing.Point(353, 70);
            this.txtFundInq.Name = "txtFundInq";
            this.txtFundInq.Size = new System.Drawing.Size(45, 20);
            this.txtFundInq.TabIndex = 18;
            this.txtFundInq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFundProp
            // 
            this.txtFundProp.Location = new System.Drawing.Point(304, 70);
            this.txtFundProp.Name = "txtFundProp";
            this.txtFundProp.Size = new System.Drawing.Size(45, 20);
            this.txtFundProp.TabIndex = 17;
            this.txtFundProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOrcValor
            // 
            this.txtOrcValor.Location = new System.Drawing.Point(202, 44);
            this.txtOrcValor.Name = "txtOrcValor";
            this.txtOrcValor.Size = new System.Drawing.Size(96, 20);
            this.txtOrcValor.TabIndex = 16;
            this.txtOrcValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOrcAtualizacao
            // 
            this.txtOrcAtualizacao.Location = new System.Drawing.Point(100, 44);
            this.txtOrcAtualizacao.Name = "txtOrcAtualizacao";
            this.txtOrcAtualizacao.Size = new System.Drawing.Size(96, 20);
            this.txtOrcAtualizacao.TabIndex = 15;
            // 
            // txtOrcInq
            // 
            this.txtOrcInq.Location = new System.Drawing.Point(353, 44);
            this.txtOrcInq.Name = "txtOrcInq";
            this.txtOrcInq.Size = new System.Drawing.Size(45, 20);
            this.txtOrcInq.TabIndex = 14;
            this.txtOrcInq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOrcProp
            // 
            this.txtOrcProp.Location = new System.Drawing.Point(304, 44);
            this.txtOrcProp.Name = "txtOrcProp";
            this.txtOrcProp.Size = new System.Drawing.Size(45, 20);
            this.txtOrcProp.TabIndex = 13;
            this.txtOrcProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQuotaInq
            // 
            this.lblQuotaInq.AutoSize = true;
            this.lblQuotaInq.Location = new System.Drawing.Point(355, 21);
            this.lblQuotaInq.Name = "lblQuotaInq";
            this.lblQuotaInq.Size = new System.Drawing.Size(33, 13);
            this.lblQuotaInq.TabIndex = 12;
            this.lblQuotaInq.Text = "%Inq.";
            // 
            // lblProp
            // 
            this.lblProp.AutoSize = true;
            this.lblProp.Location = new System.Drawing.Point(309, 21);
            this.lblProp.Name = "lblProp";
            this.lblProp.Size = new System.Drawing.Size(40, 13);
            this.lblProp.TabIndex = 11;
            this.lblProp.Text = "%Prop.";
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(234, 21);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(31, 13);
            this.lblValor.TabIndex = 9;
            this.lblValor.Text = "Valor";
            // 
            // lblQuotaSeguro
            // 
            this.lblQuotaSeguro.AutoSize = true;
            this.lblQuotaSeguro.Location = new System.Drawing.Point(7, 99);
            this.lblQuotaSeguro.Name = "lblQuotaSeguro";
            this.lblQuotaSeguro.Size = new System.Drawing.Size(41, 13);
            this.lblQuotaSeguro.TabIndex = 3;
            this.lblQuotaSeguro.Text = "Seguro";
            // 
            // lblFundoReserva
            // 
            this.lblFundoReserva.AutoSize = true;
            this.lblFundoReserva.Location = new System.Drawing.Point(6, 73);
            this.lblFundoReserva.Name = "lblFundoReserva";
            this.lblFundoReserva.Size = new System.Drawing.Size(90, 13);
            this.lblFundoReserva.TabIndex = 2;
            this.lblFundoReserva.Text = "Fundo de reserva";
            // 
            // lblOrcamento
            // 
            this.lblOrcamento.AutoSize = true;
            this.lblOrcamento.Location = new System.Drawing.Point(7, 47);
            this.lblOrcamento.Name = "lblOrcamento";
            this.lblOrcamento.Size = new System.Drawing.Size(59, 13);
            this.lblOrcamento.TabIndex = 1;
            this.lblOrcamento.Text = "Orçamento";
            // 
            // lblAtualizacao
            // 
            this.lblAtualizacao.AutoSize = true;
            this.lblAtualizacao.Location = new System.Drawing.Point(119, 21);
            this.lblAtualizacao.Name = "lblAtualizacao";
            this.lblAtualizacao.Size = new System.Drawing.Size(62, 13);
            this.lblAtualizacao.TabIndex = 0;
            this.lblAtualizacao.Text = "Atualização";
            // 
            // groupBoxContencioso
            // 
            this.groupBoxContencioso.Location = new System.Drawing.Point(12, 316);
            this.groupBoxContencioso.Name = "groupBoxContencioso";
            this.groupBoxContencioso.Size = new System.Drawing.Size(405, 76);
            this.groupBoxContencioso.TabIndex = 28;
            this.groupBoxContencioso.TabStop = false;
            this.groupBoxContencioso.Text = "Contencioso";
            // 
            // groupBoxObs
            // 
            this.groupBoxObs.Controls.Add(this.txtObs);
            this.groupBoxObs.Location = new System.Drawing.Point(12, 403);
            this.groupBoxObs.Name = "groupBoxObs";
            this.groupBoxObs.Size = new System.Drawing.Size(759, 108);
            this.groupBoxObs.TabIndex = 29;
            this.groupBoxObs.TabStop = false;
            this.groupBoxObs.Text = "Observações";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(9, 20);
            this.txtObs.Multiline = true;
            this.txtObs.Name = "txtObs";
            this.txtObs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObs.Size = new System.Drawing.Size(744, 82);
            this.txtObs.TabIndex = 0;
            // 
            // txtDifCapitais
            // 
            this.txtDifCapitais.Location = new System.Drawing.Point(104, 162);
            this.txtDifCapitais.Name = "txtDifCapitais";
            this.txtDifCapitais.Size = new System.Drawing.Size(208, 20);
            this.txtDifCapitais.TabIndex = 20;
            this.txtDifCapitais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDifCapitais
            // 
            this.lblDifCapitais.AutoSize = true;
            this.lblDifCapitais.Location = new System.Drawing.Point(8, 162);
            this.lblDifCapitais.Name = "lblDifCapitais";
            this.lblDifCapitais.Size = new System.Drawing.Size(93, 13);
            this.lblDifCapitais.TabIndex = 19;
            this.lblDifCapitais.Text = "Diferença Capitais";
            // 
            // frmUnitDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 523);
            this.Controls.Add(this.groupBoxObs);
            this.Controls.Add(this.groupBoxContencioso);
            this.Controls.Add(this.groupBoxQuotas);
            this.Controls.Add(this.groupBoxSeguro);
            this.Controls.Add(this.groupBoxArea);
            this.Controls.Add(this.groupBoxFracao);
            this.Controls.Add(this.groupBoxPermilagens);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmUnitDetails";
            this.Text = "Fração";
            this.groupBoxPermilagens.ResumeLayout(false);
            this.groupBoxPermilagens.PerformLayout();
            this.groupBoxFracao.ResumeLayout(false);
            this.groupBoxFracao.PerformLayout();
            this.groupBoxArea.ResumeLayout(false);
            this.groupBoxArea.PerformLayout();
            this.groupBoxSeguro.ResumeLayout(false);
            this.groupBoxSeguro.PerformLayout();
            this.groupBoxQuotas.ResumeLayout(false);
            this.groupBoxQuotas.PerformLayout();
            this.groupBoxObs.ResumeLayout(false);
            this.groupBoxObs.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPermilagens;
        private System.Windows.Forms.GroupBox groupBoxFracao;
        private System.Windows.Forms.TextBox txtNomeFracao;
        private System.Windows.Forms.TextBox txtCodFracao;
        private System.Windows.Forms.Label lblInquilino;
        private System.Windows.Forms.Label lblProprietario;
        private System.Windows.Forms.Label lblZona;
        private System.Windows.Forms.Label lblFraccao;
        private System.Windows.Forms.TextBox txtProprietario;
        private System.Windows.Forms.TextBox txtInquilino;
        private System.Windows.Forms.TextBox txtZona;
        private System.Windows.Forms.TextBox txtAux2;
        private System.Windows.Forms.Label lblAux2;
        private System.Windows.Forms.TextBox txtAux1;
        private System.Windows.Forms.Label lblAux1;
        private System.Windows.Forms.TextBox txtPropHorizontal;
        private System.Windows.Forms.Label lblArealblPropoHorizontal;
        private System.Windows.Forms.GroupBox groupBoxArea;
        private System.Windows.Forms.TextBox txtActas;
        private System.Windows.Forms.Label lblActas;
        private System.Windows.Forms.TextBox txtVotos;
        private System.Windows.Forms.Label lblVotos;
        private System.Windows.Forms.TextBox txtArea;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.GroupBox groupBoxSeguro;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCapObrigatorio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTipo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtApolice;
        private System.Windows.Forms.Label lblApolice;
        private System.Windows.Forms.TextBox txtPremio;
        private System.Windows.Forms.TextBox txtCapSeguro;
        private System.Windows.Forms.Label lblPremio;
        private System.Windows.Forms.Label lblCapSeguro;
        private System.Windows.Forms.TextBox txtExpira;
        private System.Windows.Forms.TextBox txtComprovativo;
        private System.Windows.Forms.Label lblExpira;
        private System.Windows.Forms.Label lblComprovativo;
        private System.Windows.Forms.GroupBox groupBoxQuotas;
        private System.Windows.Forms.TextBox txtExtraInq;
        private System.Windows.Forms.TextBox txtExtraProp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSegValor;
        private System.Windows.Forms.TextBox txtSegAtualizacao;
        private System.Windows.Forms.TextBox txtSegInq;
        private System.Windows.Forms.TextBox txtSegProp;
        private System.Windows.Forms.TextBox txtFundValor;
        private System.Windows.Forms.TextBox txtFundAtualizacao;
        private System.Windows.Forms.TextBox txtFundInq;
        private System.Windows.Forms.TextBox txtFundProp;
        private System.Windows.Forms.TextBox txtOrcValor;
        private System.Windows.Forms.TextBox txtOrcAtualizacao;
        private System.Windows.Forms.TextBox txtOrcInq;
        private System.Windows.Forms.TextBox txtOrcProp;
        private System.Windows.Forms.Label lblQuotaInq;
        private System.Windows.Forms.Label lblProp;
        private System.Windows.Forms.Label lblValor;
        private System.Windows.Forms.Label lblQuotaSeguro;
        private System.Windows.Forms.Label lblFundoReserva;
        private System.Windows.Forms.Label lblOrcamento;
        private System.Windows.Forms.Label lblAtualizacao;
        private System.Windows.Forms.GroupBox groupBoxContencioso;
        private System.Windows.Forms.GroupBox groupBoxObs;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Button btnEditZone;
        private System.Windows.Forms.Button btnEditInquilino;
        private System.Windows.Forms.Button btnEditProprietario;
        private System.Windows.Forms.Button btnEditCompanhiaSeg;
        private System.Windows.Forms.ComboBox comboCompanhias;
        private System.Windows.Forms.TextBox txtDifCapitais;
        private System.Windows.Forms.Label lblDifCapitais;
    }
}

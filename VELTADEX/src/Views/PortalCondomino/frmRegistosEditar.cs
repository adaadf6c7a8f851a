/*
 * Load fills the status list, preselecting Ok, and shows the request's data. It then loads the
 * holder tree and asks it to find the request's payer. A payer selection in the tree stores that
 * payer and the tree's current commonhold, and fills the name. Saving builds a CorrectedRequest
 * from the fields and those two keys, sent as null when none was picked. The request goes out with
 * the active flag; a Boom answer keeps the form open, and any other closes it with OK.
 * CurrentRequest must be set before the form is shown.
 */
using VELTADEX.Controls;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.PortalCondomino.Client.Admin.Models;
using VELTADEX.PortalCondomino.Client.Admin.Services;
using VELTADEX.Services.Entidades;
using VELTADEX.Services.Entities;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Views.PortalCondomino
{
    /// <summary>
    /// Settles a portal access request: the payer is looked up in the tree (by the request's VAT
    /// number, else its e-mail) and picked there, the data corrected, and the request sent back to
    /// the portal with its new status; an accepted one with a payer gets its portal account.
    /// </summary>
    public class frmRegistosEditar : Form
    {
        #region Private Members
        readonly UserAccessRequestService _serviceUAR;
        readonly ICondominioService _serviceCondominio;
        readonly PagadorService _servicePagador;
        readonly IHolderService _serviceHolder;
        /// <summary>
        /// Null until the tree raises OnSelectedPagador; it is set together with _holder.
        /// </summary>
        CondominioKey _commonhold;
        PagadorKey _holder;
        #endregion

        /// <summary>
        /// Read in Load and in Save. If it is null, Load fails when it dereferences it.
        /// </summary>
        public UserAccessRequest CurrentRequest { get; set; }

        /// <summary>
        /// The tree of payers takes the PagadorService that the container gives as ILegacyPagadorService.
        /// </summary>
        public frmRegistosEditar(UserAccessRequestService userAccessRequestService, ICondominioService condominioService, ILegacyPagadorService pagadorService, IHolderService holderService)
        {
            InitializeComponent();
            _serviceUAR = userAccessRequestService;
            _serviceCondominio = condominioService;
            // Throws InvalidCastException if the container provides any other
            // ILegacyPagadorService implementation.
            _servicePagador = (PagadorService)pagadorService;
            _serviceHolder = holderService;
        }

        private async void frmRegistosEditar_Load(object sender, EventArgs e)
        {
            cbEstado.DataSource = _serviceUAR.GetRequestStatusDataSource().ToList();
            cbEstado.ValueMember = "ID";
            cbEstado.DisplayMember = "Nome";
            cbEstado.SelectedValue = UserAccessRequest.RequestStatus.Ok.Value;
            // ":g" gives the general short date and time in the current culture.
            lblPedido.Text = $"{CurrentRequest.BuildingName} ({CurrentRequest.Status.Name}, {CurrentRequest.CreatedAt:g})";
            txtNIF.Text = CurrentRequest.VATNumber;
            txtEmail.Text = CurrentRequest.Email;

            // Awaited before FindPagador, so the search runs only after LoadData has finished.
            await ctlHolderTree.LoadData(_serviceCondominio, _servicePagador, _serviceHolder, null, null);
            await ctlHolderTree.FindPagador(CurrentRequest);
        }

        private void ctlHolderTree_OnSelectedPagador(object sender, VELTADEXKeyEventArgs<PagadorKey> e)
        {
            _holder = e.Key;
            // The commonhold is read from the tree at selection time, so it stays paired with the
            // payer just chosen.
            _commonhold = ctlHolderTree.CurrentCommonhold;
            // Overwrites any name the user typed before picking a payer.
            txtNome.Text = _holder.Nome;
            // With no current commonhold, the text starts with " / " followed by the payer's name.
            lblPagador.Text = $"{_commonhold?.Nome} / {_holder.Nome}";
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            // SelectedValue holds the chosen item's ID and must unbox as int. HolderType comes
            // from the selected payer's Tag. chkAtivo is passed alongside it to UpdateAsync.
            var corrected = new CorrectedRequest
            {
                Status = (UserAccessRequest.RequestStatus)(int)cbEstado.SelectedValue,
                Name = txtNome.Text,
                VATNumber = txtNIF.Text,
                Email = txtEmail.Text,
                Commonhold = _commonhold == null ? null : new VELTADEXPortalKey<string> { Id = _commonhold.ID, Name = _commonhold.Nome },
                Holder = _holder == null ? null : new VELTADEXPortalKey<int> { Id = _holder.ID, Name = _holder.Nome },
                HolderType = _holder?.Tag
            };
            // The portal answers Boom (Erro) when the request could not be updated.
            if (await _serviceUAR.UpdateAsync(CurrentRequest, corrected, chkAtivo.Checked) == UserAccessRequest.RequestStatus.Boom)
                MessageBox.Show("Não foi possível atualizar o pedido de acesso no Portal.", "Pedido de acesso", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                DialogResult = DialogResult.OK;
        }

        private ctlHolderTree ctlHolderTree;
        private Label lblPedido, lblPagador;
        private TextBox txtNome, txtNIF, txtEmail;
        private ComboBox cbEstado;
        private CheckBox chkAtivo;
        private Button btnGravar, btnCancelar;

        /// <summary>
        /// The caption/control pairs fill the two-column table row by row. Controls are added Fill
        /// panel first and docked tree last, so the tree and button bar take their edges and the
        /// fields get the space left over. Event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ctlHolderTree = new ctlHolderTree { Dock = DockStyle.Left, Width = 300 };
            lblPedido = new Label { AutoSize = true };
            lblPagador = new Label { AutoSize = true };
            txtNome = new TextBox { Name = "txtNome", Dock = DockStyle.Fill };
            txtNIF = new TextBox { Name = "txtNIF", Dock = DockStyle.Fill };
            txtEmail = new TextBox { Name = "txtEmail", Dock = DockStyle.Fill };
            cbEstado = new ComboBox { Name = "cbEstado", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
            chkAtivo = new CheckBox { Name = "chkAtivo", Text = "Utilizador ativo", Checked = true, AutoSize = true };
            btnGravar = new Button { Name = "btnGravar", Text = "Gravar", Dock = DockStyle.Right };
            btnCancelar = new Button { Name = "btnCancelar", Text = "Cancelar", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

            var campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var (label, control) in new (string, Control)[] { ("Pedido:", lblPedido), ("Pagador:", lblPagador), ("Nome:", txtNome),
                ("NIF:", txtNIF), ("Email:", txtEmail), ("Estado:", cbEstado), ("", chkAtivo) })
            {
                campos.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                campos.Controls.Add(control);
            }
            var botoes = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            botoes.Controls.AddRange(new Control[] { btnGravar, btnCancelar });

            Controls.Add(campos);
            Controls.Add(botoes);
            Controls.Add(ctlHolderTree);
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pedido de acesso ao Portal";
            AcceptButton = btnGravar;
            CancelButton = btnCancelar;
            Load += frmRegistosEditar_Load;
            btnGravar.Click += btnGravar_Click;
            ctlHolderTree.OnSelectedPagador += ctlHolderTree_OnSelectedPagador;
        }
    }
}

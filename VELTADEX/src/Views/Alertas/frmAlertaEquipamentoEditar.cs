/*
 * Edits the single alert for one Condominio and TipoContrato pair. On load it reads the alert
 * types and the condominio's alerts, keeps the one whose contract type ID matches, and fills the
 * fields from it or from defaults. Save inserts when no alert was found and updates otherwise, and
 * delete is enabled only when one exists. Condominio and TipoContrato must be set before the form
 * loads, since Load reads both. Save and delete both pass the service result to Fechar, which ends
 * the dialog with OK only on success.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.DTO;
using VELTADEX.DTO.Alertas;
using VELTADEX.DTO.Keys.Equipamentos;
using VELTADEX.Services.Equipamentos;

namespace VELTADEX.Views.Alertas
{
    /// <summary>
    /// The alert of Condominio for the equipments of one contract type (TipoContrato): how many
    /// days before a contract ends, and to whom. Creates it when there is none yet.
    /// </summary>
    public partial class frmAlertaEquipamentoEditar : Form
    {
        private readonly IEquipamentoAlertaService _alertaService;
        private AlertaEquipamento _alerta;

        public CondominioKey Condominio { get; set; }
        public EquipamentoContratoTipoKey TipoContrato { get; set; }

        public frmAlertaEquipamentoEditar(IEquipamentoAlertaService alertaService)
        {
            InitializeComponent();
            _alertaService = alertaService;
        }

        private void frmAlertaEquipamentoEditar_Load(object sender, EventArgs e)
        {
            Text = "Alerta de " + TipoContrato.Nome + " - " + Condominio;
            cbTipo.DataSource = _alertaService.GetTipos();
            cbTipo.DisplayMember = "Nome";
            cbTipo.ValueMember = "ID";

            // _alerta stays null when no alert matches, and that null later chooses insert over
            // update.
            _alerta = _alertaService.GetAlertas(Condominio).FirstOrDefault(a => a.TipoContratoEquipamento.ID == TipoContrato.ID);
            btnEliminar.Enabled = _alerta != null;
            txtDescricao.Text = _alerta?.Descricao ?? "Vencimento de contrato de " + TipoContrato.Nome;
            // Without an alert the days come from the contract type's default; the value must lie
            // between the control's Minimum of 0 and its Maximum of 3650, or assigning it throws.
            numAntecedencia.Value = _alerta?.Antecedencia ?? TipoContrato.DefaultDiasAntecedencia;
            txtContacto.Text = _alerta?.Contacto;
            // Only an existing alert sets the type; a new one keeps whichever type the combo shows
            // first.
            if (_alerta != null)
                cbTipo.SelectedValue = _alerta.TipoAsInt;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtContacto.Text))
            {
                MessageBox.Show("Deve indicar o contacto a avisar!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A new alert is built with this form's Condominio and TipoContrato, while an existing
            // one is changed in place.
            var alerta = _alerta ?? new AlertaEquipamento { Condominio = Condominio, TipoContratoEquipamento = TipoContrato };
            alerta.Descricao = txtDescricao.Text;
            // SelectedValue carries the ID of the chosen type, since ValueMember is "ID".
            alerta.TipoAsInt = (int)cbTipo.SelectedValue;
            alerta.Antecedencia = (int)numAntecedencia.Value;
            alerta.Contacto = txtContacto.Text.Trim();
            var result = _alerta == null ? _alertaService.InsertAlerta(alerta) : _alertaService.UpdateAlerta(alerta);
            Fechar(result.Success, result.Message, "Não foi possível gravar o alerta!");
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Tem a certeza que pretende remover o alerta?", "Remover alerta", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            var result = _alertaService.DeleteAlerta(_alerta);
            Fechar(result.Success, result.Message, "Não foi possível remover o alerta!");
        }

        private void Fechar(bool success, string message, string defaultMessage)
        {
            if (!success)
            {
                // On failure the service's message is shown, or defaultMessage when it is null or
                // empty, and the dialog stays open.
                MessageBox.Show(string.IsNullOrEmpty(message) ? defaultMessage : message, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}

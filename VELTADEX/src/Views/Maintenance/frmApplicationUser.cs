/*
 * Creates or edits one maintenance-app user and, when the Technician profile is chosen, the
 * technician record tied to that user. Load fetches the user by UserId and then its technician
 * record, keeping both in fields that Save later writes back. Save stores the user first, and only
 * if that succeeds with the Technician profile does it create or update the technician with the
 * user's name, e-mail and the chosen type. DialogResult becomes OK only when every save in that
 * chain succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.UIHelpers.Helpers;

namespace VELTADEX.Views.Maintenance
{
    /// <summary>
    /// One user of the maintenance app (UserId empty for a new one): user name, name, e-mail and
    /// profile. A technician also has the technician record the interventions are given to, kept
    /// with the user's name and e-mail and whether he is one of ours or from an outside firm.
    /// </summary>
    public partial class frmApplicationUser : Form
    {
        /// <summary>
        /// Combo index 0 of cbPerfil maps to Manager and index 1 to Technician, both on load and on
        /// save.
        /// </summary>
        private const string Manager = "Manager", Technician = "Technician";
        private readonly IMaintenanceUserService _userService;
        private readonly ITechnicianService _technicianService;
        /// <summary>
        /// Starts blank so a new user can be filled and saved without a load; while its Id is null
        /// or empty, Save calls CreateAsync.
        /// </summary>
        private ApplicationUserEntityModel _user = new ApplicationUserEntityModel();
        /// <summary>
        /// Null until Load finds a record; Save then builds a new Technician.
        /// </summary>
        private Technician _technician;

        public string UserId { get; set; }

        public frmApplicationUser(IMaintenanceUserService userService, ITechnicianService technicianService)
        {
            InitializeComponent();
            _userService = userService;
            _technicianService = technicianService;
            // These defaults (Technician profile, type 0) are what a new user sees, because Load
            // returns early without a UserId.
            cbPerfil.SelectedIndex = 1;
            cbTipoTecnico.SelectedIndex = 0;
        }

        private async void frmApplicationUser_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(UserId))
                return;
            try
            {
                // The technician lookup uses _user.Id, so it must follow the user fetch;
                // ConfigureAwait(true) keeps the continuations on the UI thread that updates the
                // controls.
                _user = await _userService.GetAsync(UserId).ConfigureAwait(true);
                _technician = await FindTechnicianAsync().ConfigureAwait(true);
            }
            catch (MaintenanceAPIException ex)
            {
                MessageBox.Show(ex.Message, "Utilizador da aplicação");
                // Save is disabled because _user may still be the blank model, which would
                // otherwise be written as a new user.
                btnGravar.Enabled = false;
                return;
            }
            Text = $"Utilizador {_user.UserName}";
            txtUtilizador.Text = _user.UserName;
            txtNome.Text = _user.Name;
            txtEmail.Text = _user.Email;
            // Any role list containing Manager shows index 0; a null or Manager-less list shows
            // Technician, e.g. ["Manager","Technician"] gives 0.
            cbPerfil.SelectedIndex = _user.Roles?.Contains(Manager) == true ? 0 : 1;
            // A user without a technician record shows type 0.
            cbTipoTecnico.SelectedIndex = _technician?.Type ?? 0;
        }

        /// <summary>
        /// The server answers "not found" for a user who has no technician record.
        /// </summary>
        private async System.Threading.Tasks.Task<Technician> FindTechnicianAsync()
        {
            try
            {
                // Any MaintenanceAPIException from this call yields null, which Load shows as type
                // 0 and Save treats as no record yet.
                return await _technicianService.GetByUserIdAsync(_user.Id).ConfigureAwait(true);
            }
            catch (MaintenanceAPIException)
            {
                return null;
            }
        }

        private void cbPerfil_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The disabled combo keeps its index, but Save reads it only for the Technician
            // profile.
            cbTipoTecnico.Enabled = cbPerfil.SelectedIndex == 1;
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty; the accepted values are trimmed before saving.
            if (string.IsNullOrWhiteSpace(txtUtilizador.Text) || string.IsNullOrWhiteSpace(txtNome.Text) || string.IsNullOrWhiteSpace(txtEmail.Text))
            {
                MessageBox.Show("Indique o utilizador, o nome e o email!", "Utilizador da aplicação");
                return;
            }

            _user.UserName = txtUtilizador.Text.Trim();
            _user.Name = txtNome.Text.Trim();
            _user.Email = txtEmail.Text.Trim();
            // Roles is replaced by a single role, so any other roles the user held are dropped.
            _user.Roles = new List<string> { cbPerfil.SelectedIndex == 0 ? Manager : Technician };
            using (new LongTaskRunningStateHandler(this, new Control[] { btnGravar, btnCancelar }))
            {
                try
                {
                    var result = string.IsNullOrEmpty(_user.Id) ? await _userService.CreateAsync(_user).ConfigureAwait(true) : await _userService.UpdateAsync(_user).ConfigureAwait(true);
                    // A failed user save skips the technician step, and its own message is shown
                    // below.
                    if (result.Success && cbPerfil.SelectedIndex == 1)
                    {
                        // The loaded record is reused or a new one is linked by user Id; name and
                        // e-mail are copied from the user so both records match.
                        var technician = _technician ?? new Technician { UserId = _user.Id };
                        technician.Name = _user.Name;
                        technician.Email = _user.Email;
                        technician.Type = cbTipoTecnico.SelectedIndex;
                        // Technician Id 0 means create; result is overwritten so a technician
                        // failure is what gets reported.
                        result = technician.Id == 0 ? await _technicianService.CreateAsync(technician).ConfigureAwait(true) : await _technicianService.UpdateAsync(technician).ConfigureAwait(true);
                    }
                    if (!result.Success)
                    {
                        // Returning before DialogResult leaves the dialog open for another try.
                        MessageBox.Show(result.Message, "Erro ao gravar utilizador");
                        return;
                    }
                }
                catch (MaintenanceAPIException ex)
                {
                    MessageBox.Show(ex.Message, "Erro ao gravar utilizador");
                    return;
                }
            }
            // Setting OK ends the modal dialog; frmApplicationUsers reloads its list on that
            // result.
            DialogResult = DialogResult.OK;
        }
    }
}

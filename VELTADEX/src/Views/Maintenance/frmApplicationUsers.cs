/*
 * Lists maintenance-app users in a grid, including disabled ones when the checkbox is ticked, and
 * opens the single-user editor for new or selected users. RefreshList reloads the grid from the
 * service and runs on Load, on the checkbox change, after an editor closes with OK and after each
 * enable or disable. Each row carries the whole user model in a hidden User column, which Selected
 * reads back for editing and toggling. The toggle button's caption follows the selected row's
 * Enabled flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Helpers;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Views.Maintenance
{
    /// <summary>
    /// The users of the maintenance app (managers and technicians): listed, with the disabled ones
    /// on request, created and edited through frmApplicationUser, disabled and enabled again.
    /// </summary>
    public partial class frmApplicationUsers : Form
    {
        private readonly IMaintenanceUserService _userService;
        private readonly IFormOpener _formOpener;

        public frmApplicationUsers(IMaintenanceUserService userService, IFormOpener formOpener)
        {
            InitializeComponent();
            _userService = userService;
            _formOpener = formOpener;
        }

        /// <summary>
        /// The optional parameters let this serve both as an event handler and as a plain call.
        /// </summary>
        private async void RefreshList(object sender = null, EventArgs e = null)
        {
            try
            {
                var users = await _userService.ListAsync(chkInativos.Checked).ConfigureAwait(true);
                // Rows are ordered by Name; the anonymous property names become the grid's column
                // names.
                dgvUsers.DataSource = users.OrderBy(x => x.Name)
                    .Select(x => new { x.Id, Utilizador = x.UserName, Nome = x.Name, x.Email, Perfil = x.GetRoleDescription(), Ativo = x.Enabled, User = x })
                    .ToList();
                // Hiding by name depends on those property names; User stays bound only so
                // Selected can recover the model.
                dgvUsers.Columns["Id"].Visible = false;
                dgvUsers.Columns["User"].Visible = false;
            }
            catch (MaintenanceAPIException ex)
            {
                MessageBox.Show(ex.Message, "Utilizadores da aplicação");
            }
        }

        /// <summary>
        /// Null when there is no current row or the cell holds no user model.
        /// </summary>
        private ApplicationUserEntityModel Selected => dgvUsers.CurrentRow?.Cells["User"].Value as ApplicationUserEntityModel;

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // No configure action: the editor gets no UserId, so its Load skips fetching and it
            // creates a new user.
            _formOpener.ShowDialog<frmApplicationUser>(this, null, (form, result) => { if (result == DialogResult.OK) RefreshList(); });
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            var user = Selected;
            if (user != null)
                _formOpener.ShowDialog<frmApplicationUser>(this, form => form.UserId = user.Id, (form, result) => { if (result == DialogResult.OK) RefreshList(); });
        }

        private async void btnAtivar_Click(object sender, EventArgs e)
        {
            var user = Selected;
            if (user == null)
                return;
            // The wording follows the current state, e.g. an enabled user asks to "desativar" and
            // then calls DisableUser.
            var acao = user.Enabled ? "desativar" : "ativar";
            if (MessageBox.Show($"Pretende {acao} o utilizador {user.UserName}?", "Utilizadores da aplicação", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            var result = user.Enabled ? await _userService.DisableUser(user.Id).ConfigureAwait(true) : await _userService.EnableUser(user.Id).ConfigureAwait(true);
            if (!result.Success)
                MessageBox.Show(result.Message, "Utilizadores da aplicação");
            // The list reloads even after a failure, so the grid shows the server's state either
            // way.
            RefreshList();
        }

        private void dgvUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header, so header double-clicks are ignored.
            if (e.RowIndex >= 0)
                btnEditar_Click(sender, e);
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            // Only a selected disabled user gives "Ativar"; no selection or an enabled user gives
            // "Desativar".
            btnAtivar.Text = Selected?.Enabled == false ? "Ativar" : "Desativar";
        }
    }
}

/*
 * Loads a zone's description, address and two opening balances into the edit controls, then writes
 * the edited values back into the same ZoneVM and sends them to IZoneService as a
 * ZoneUnitDescriptionDTO. InitializeForUpdate fills the fields and the controls, so it must run
 * before the save button is used: until then the service and view model are null. The awaits use
 * ConfigureAwait(true) so each continuation resumes on the UI thread and can touch the controls.
 */
using System;
using System.Windows.Forms;
using Serilog;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Entities.Zone;
using VELTADEX.ViewModels;

namespace VELTADEX.Views.Zone
{
    /// <summary>
    /// Edits a zone of a condominium (description, address and the opening balances of current
    /// management and reserve fund), saved through IZoneService.
    /// </summary>
    public partial class frmZone : Form
    {
        private static readonly ILogger log = Log.ForContext<frmZone>();
        private IZoneService _zoneService;
        private ZoneVM _zone;

        public frmZone()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The balances are read from the zone itself when the caller did not give them.
        /// </summary>
        public async void InitializeForUpdate(IServicesProvider provider, ZoneVM vm)
        {
            // The service and view model kept here are the only state btnGravar_Click uses.
            _zoneService = provider.Resolve<IZoneService>();
            _zone = vm;
            Text = "Zona " + vm.Id;
            txtDescricao.Text = vm.Description;
            txtMorada.Text = vm.Address;
            try
            {
                if (vm.CurrentManagment == null || vm.ReservFund == null)
                {
                    var zone = await _zoneService.GetZoneById(vm.Id).ConfigureAwait(true);
                    // The null-coalescing keeps any balance the caller already gave and only fills
                    // the missing one. For example, CurrentManagment 150 and ReservFund null, with
                    // a stored zone of 200 and 40, gives 150 and 40. A zone that is not found
                    // leaves the value null.
                    vm.CurrentManagment = vm.CurrentManagment ?? zone?.OpeningBalance;
                    vm.ReservFund = vm.ReservFund ?? zone?.OpeningBalanceFR;
                }
                // A still-null balance shows as 0. A value outside the control's range throws here
                // and lands in the catch below.
                numGestaoCorrente.Value = vm.CurrentManagment ?? 0;
                numFundoReserva.Value = vm.ReservFund ?? 0;
            }
            catch (Exception ex)
            {
                log.Error(ex, ex.Message);
                MessageBox.Show("Ocorreu um erro a pesquisar os dados da zona\n" + ex.Message, "Ocorreu um erro");
            }
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtDescricao.Text))
            {
                MessageBox.Show("Deve indicar a descrição da zona!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the description is trimmed, and the address is kept as typed. The view model is
            // changed before the save, so the caller's object holds the edits even when the save
            // fails.
            _zone.Description = txtDescricao.Text.Trim();
            _zone.Address = txtMorada.Text;
            _zone.CurrentManagment = numGestaoCorrente.Value;
            _zone.ReservFund = numFundoReserva.Value;
            try
            {
                var saved = await _zoneService.UpdateZoneAsync(new ZoneUnitDescriptionDTO
                {
                    Id = _zone.Id,
                    Description = _zone.Description,
                    Address = _zone.Address,
                    CurrentManagment = _zone.CurrentManagment,
                    ReservFund = _zone.ReservFund
                }).ConfigureAwait(true);
                // A false result leaves the form open with the user's edits still in place.
                if (saved)
                {
                    // Setting DialogResult before Close lets the opener tell a saved close from a
                    // cancel.
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                MessageBox.Show("A zona já não existe!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                log.Error(ex, ex.Message);
                MessageBox.Show("Ocorreu um erro ao gravar a zona\n" + ex.Message, "Ocorreu um erro");
            }
        }

        // Opened with Show, where a DialogResult alone does not close the form.
        private void btnCancelar_Click(object sender, EventArgs e) => Close();
    }
}

/*
 * Creates or edits one intervention on the maintenance server and manages its attached files.
 * Callers set Condominios, Tecnicos and InterventionId before showing; Load fills the combos,
 * fetches the intervention or starts a blank one when InterventionId is not positive, and selects
 * the matching items. Save copies the controls into _intervention, creates or updates it, and
 * hands a work order to the report generator when a real technician differs from the one assigned
 * before. Attached files are tracked in _documentos, which LoadDocumentosAsync fills and the
 * double-click handler reads to fetch a file, so attachments need a saved intervention.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Client.Reports;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Reports.DTO;
using VELTADEX.Services.Entities;
using VELTADEX.UIHelpers.Helpers;

namespace VELTADEX.Views.Maintenance
{
    /// <summary>
    /// Creates (InterventionId 0) or edits one intervention on the maintenance server: type,
    /// commonhold, priority, state, technician and hourly rate, and the first observations; a saved
    /// one also lists and takes attached files. A technician newly given the intervention is sent
    /// the work order by e-mail (VELTADEX.Maintenance.Client.Reports InterventionReportGenerator). A paid intervention is only shown.
    /// </summary>
    public partial class frmIntervention : Form
    {
        /// <summary>
        /// Status Ids up to this value keep Save enabled on load; e.g. StatusId 6 disables it.
        /// </summary>
        private const int Finished = 5;
        private readonly IInterventionService _interventionService;
        private readonly IMaintenancePriorityService _priorityService;
        private readonly IMaintenanceStatusService _statusService;
        private readonly ITechnicianService _technicianService;
        private readonly IDocumentService _documentService;
        private readonly IPersistanceHandler _persistanceHandler;
        private readonly VELTADEXUserService _userService;
        private Intervention _intervention;
        /// <summary>
        /// Maps each attached file id to its category ("Documents" or "Images"), which is needed
        /// again to fetch the file.
        /// </summary>
        private Dictionary<string, string> _documentos = new Dictionary<string, string>();

        /// <summary>
        /// Either list may be null; Load then uses an empty one.
        /// </summary>
        public IEnumerable<CondominioKey> Condominios { get; set; }
        public IEnumerable<Technician> Tecnicos { get; set; }
        public int InterventionId { get; set; }

        public frmIntervention(IInterventionService interventionService,
            IMaintenancePriorityService priorityService,
            IMaintenanceStatusService statusService,
            ITechnicianService technicianService,
            IDocumentService documentService,
            IPersistanceHandler persistanceHandler,
            VELTADEXUserService userService)
        {
            InitializeComponent();
            _interventionService = interventionService;
            _priorityService = priorityService;
            _statusService = statusService;
            _technicianService = technicianService;
            _documentService = documentService;
            _persistanceHandler = persistanceHandler;
            _userService = userService;
        }

        private async void frmIntervention_Load(object sender, EventArgs e)
        {
            try
            {
                // The lists are materialized so Load can cast DataSource back to List<> when
                // selecting items.
                cbCondominio.DataSource = (Condominios ?? Enumerable.Empty<CondominioKey>()).ToList();
                // The placeholder has Id 0, which Save turns into a null TechnicianId and Load
                // matches for an intervention with no technician.
                cbTecnico.DataSource = new[] { new Technician { Name = "--- Por Atribuir ---" } }.Concat(Tecnicos ?? Enumerable.Empty<Technician>()).ToList();
                cbTecnico.DisplayMember = "Name";
                // ValueMember Id lets SelectedValue carry priority and status ids both ways.
                cbPrioridade.DataSource = (await _priorityService.ListAsync().ConfigureAwait(true)).OrderBy(x => x.Id).ToList();
                cbPrioridade.DisplayMember = "Name";
                cbPrioridade.ValueMember = "Id";
                cbEstado.DataSource = (await _statusService.ListAsync().ConfigureAwait(true)).OrderBy(x => x.Id).ToList();
                cbEstado.DisplayMember = "Name";
                cbEstado.ValueMember = "Id";

                // A positive InterventionId fetches the intervention; otherwise a new one is
                // created, and its Id of 0 leaves the combos unselected and attachments off.
                _intervention = InterventionId > 0 ? await _interventionService.GetAsync(InterventionId).ConfigureAwait(true) : new Intervention();
                cbTipo.SelectedIndex = _intervention.Type;
                if (_intervention.Id > 0)
                {
                    Text = $"Intervenção {_intervention.Id}";
                    // An unknown CommonholdId selects nothing, and Save then asks for a
                    // condominium.
                    cbCondominio.SelectedItem = ((List<CondominioKey>)cbCondominio.DataSource).FirstOrDefault(x => x.ID == _intervention.CommonholdId);
                    cbPrioridade.SelectedValue = _intervention.PriorityId;
                    cbEstado.SelectedValue = _intervention.StatusId;
                    // A null TechnicianId is mapped to 0 so the placeholder is selected.
                    cbTecnico.SelectedItem = ((List<Technician>)cbTecnico.DataSource).FirstOrDefault(x => x.Id == (_intervention.TechnicianId ?? 0));
                    // A null rate shows as 0.
                    nudPrecoHora.Value = _intervention.TechnicianRate ?? 0;
                    txtObservacoes.Text = _intervention.InitialObservations;
                    btnGravar.Enabled = _intervention.StatusId <= Finished;
                    await LoadDocumentosAsync().ConfigureAwait(true);
                }
                // Files are stored against the intervention Id, so attaching stays off for an
                // unsaved one.
                btnAnexar.Enabled = _intervention.Id > 0;
            }
            catch (MaintenanceAPIException ex)
            {
                // Only MaintenanceAPIException is caught here; Save is then disabled since
                // _intervention may be null or incomplete.
                MessageBox.Show(ex.Message, "Intervenção");
                btnGravar.Enabled = false;
            }
        }

        private async Task LoadDocumentosAsync()
        {
            // The map is rebuilt from the server each time; an id present in both categories ends
            // up as "Images", the later query.
            _documentos.Clear();
            foreach (var category in new[] { "Documents", "Images" })
                foreach (var id in (await _documentService.ListInterventionAsync(_intervention.Id, category).ConfigureAwait(true)).Keys)
                    _documentos[id] = category;
            lstDocumentos.Items.Clear();
            // The list shows file ids only; the double-click handler looks each one up in
            // _documentos.
            lstDocumentos.Items.AddRange(_documentos.Keys.ToArray<object>());
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            // Type, state and technician are not checked; the placeholder technician is a valid
            // choice.
            if (cbCondominio.SelectedItem == null || cbPrioridade.SelectedItem == null || string.IsNullOrWhiteSpace(txtObservacoes.Text))
            {
                MessageBox.Show("Indique o condomínio, a prioridade e as observações da intervenção!", "Intervenção");
                return;
            }

            // Read before the fields are overwritten so the technician change can be detected
            // after saving.
            var tecnicoAnterior = _intervention.TechnicianId;
            var tecnico = (Technician)cbTecnico.SelectedItem;
            _intervention.Type = cbTipo.SelectedIndex;
            _intervention.CommonholdId = ((CondominioKey)cbCondominio.SelectedItem).ID;
            _intervention.PriorityId = (int)cbPrioridade.SelectedValue;
            _intervention.StatusId = (int)cbEstado.SelectedValue;
            // The placeholder's Id 0 becomes null, i.e. no technician.
            _intervention.TechnicianId = tecnico.Id > 0 ? tecnico.Id : (int?)null;
            _intervention.TechnicianRate = nudPrecoHora.Value;
            _intervention.InitialObservations = txtObservacoes.Text;
            // Creation date and author are stamped only on the first save; CreatedBy is null when
            // there is no current user.
            if (_intervention.Id == 0)
            {
                _intervention.CreatedOn = DateTime.Now;
                _intervention.CreatedBy = _userService.User?.UserName;
            }

            using (new LongTaskRunningStateHandler(this, new Control[] { btnGravar, btnCancelar }))
            {
                try
                {
                    var result = _intervention.Id == 0
                        ? await _interventionService.CreateAsync(_intervention).ConfigureAwait(true)
                        : await _interventionService.UpdateAsync(_intervention).ConfigureAwait(true);
                    if (!result.Success)
                    {
                        MessageBox.Show(result.Message, "Erro ao gravar intervenção");
                        return;
                    }
                    // The work order goes out only for a real, changed technician: previous null
                    // and now 3 sends; previous 3 and now 3 does not.
                    if (tecnico.Id > 0 && tecnico.Id != tecnicoAnterior)
                        await SendWorkOrderAsync(tecnico).ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    // Unlike Load, every exception is caught here, including one from the work
                    // order after the intervention was saved; the dialog then stays open.
                    MessageBox.Show(ex.Message, "Erro ao gravar intervenção");
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private async Task SendWorkOrderAsync(Technician tecnico)
        {
            // A technician with no e-mail on record gets no work order and no message.
            var email = await _technicianService.GetEmailAsync(tecnico.Id).ConfigureAwait(true);
            if (string.IsNullOrWhiteSpace(email))
                return;
            // Commonhold, priority and status are taken from the combos' displayed text; the
            // contact list is empty.
            new InterventionReportGenerator(_persistanceHandler).GenerateIntervention(new InterventionReport
            {
                Id = _intervention.Id,
                Commonhold = cbCondominio.Text,
                CreatedOn = _intervention.CreatedOn,
                CreatedBy = _intervention.CreatedBy,
                Priority = cbPrioridade.Text,
                Status = cbEstado.Text,
                Technician = tecnico.Name,
                InitialObservations = _intervention.InitialObservations,
                Contacts = new List<InterventionContactReport>()
            }, email);
        }

        private async void btnAnexar_Click(object sender, EventArgs e)
        {
            // A cancelled file dialog leaves everything unchanged.
            if (ofdDocumento.ShowDialog(this) != DialogResult.OK)
                return;
            var result = await _documentService.CreateInterventionAsync(ofdDocumento.FileName, _intervention.Id).ConfigureAwait(true);
            if (!result.Success)
                MessageBox.Show(result.Message, "Erro ao anexar documento");
            // The list is reloaded even when attaching failed.
            await LoadDocumentosAsync().ConfigureAwait(true);
        }

        private async void lstDocumentos_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is selected when the double-click lands on empty space, so nothing is
            // fetched.
            if (!(lstDocumentos.SelectedItem is string id))
                return;
            var (bytes, filename) = await _documentService.GetForInterventionAsync(_intervention.Id, id, _documentos[id]).ConfigureAwait(true);
            // GetFileName drops any directory from the server's name, so the file lands directly
            // in the temp folder, replacing a file of the same name there.
            filename = Path.Combine(Path.GetTempPath(), Path.GetFileName(filename));
            File.WriteAllBytes(filename, bytes);
            _persistanceHandler.OpenPDF(filename);
        }
    }
}

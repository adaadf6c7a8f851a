/*
 * Fetches the intervention's external report when the form loads and binds its service and
 * material items to two editable grids. The three currency totals are refreshed each time a grid
 * row is validated. On save, the edited report is posted back through the intervention service.
 * The Intervention setter has to run before the form loads, because the load handler fetches by
 * the id that setter stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.ViewModels;

namespace VELTADEX.Views.Maintenance
{
    /// <summary>
    /// Validates and pays an intervention done by an outside firm: the services and materials it
    /// billed, each with its value, the start date and the observations, posted as the external
    /// report of the intervention.
    /// </summary>
    public partial class frmInterventionExternalPayment : Form
    {
        private readonly IInterventionService _interventionService;
        private InterventionExternalReportEntityModel _report;
        /// <summary>
        /// Stays zero when Intervention is never set or is set to null, and the load handler still
        /// requests that id.
        /// </summary>
        private int interventionId;

        public InterventionListViewModel Intervention
        {
            set
            {
                lblTechnician.Text = value?.Technician ?? string.Empty;
                lblCommonhold.Text = value?.Commonhold ?? string.Empty;
                lblIntervention.Text = value?.Id.ToString() ?? string.Empty;
                interventionId = value?.Id ?? 0;
            }
        }

        public frmInterventionExternalPayment(IInterventionService interventionService)
        {
            InitializeComponent();
            _interventionService = interventionService;
        }

        private async void frmInterventionExternalPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // ConfigureAwait(true) resumes on the UI thread, which the control updates after
                // it require. Only MaintenanceAPIException is caught, and in that case the save
                // button is disabled so an unloaded report cannot be saved.
                _report = await _interventionService.GetExternalValidateAsync(interventionId).ConfigureAwait(true);
            }
            catch (MaintenanceAPIException ex)
            {
                MessageBox.Show(ex.Message, "Pagamento de Intervenção");
                btnOK.Enabled = false;
                return;
            }
            lblInitialObservations.Text = _report.InitialObservations;
            // A default DateStart is treated as unset, so today's date is offered in its place.
            dtpDateStart.Value = _report.DateStart == default ? DateTime.Today : _report.DateStart;
            txtObservations.Text = _report.Observations;
            // Null lists are replaced with empty ones so the grids still bind and rows can be
            // added.
            bsServices.DataSource = _report.Services ?? new List<InterventionExternalReportItemEntityModel>();
            bsMaterials.DataSource = _report.Materials ?? new List<InterventionExternalReportItemEntityModel>();
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            // OfType keeps only item models. For example, services of 10.50 and 4.50 with one
            // material of 20 show 15.00, 20.00 and 35.00, formatted as currency in the current
            // culture.
            var services = bsServices.OfType<InterventionExternalReportItemEntityModel>().Sum(x => x.Value);
            var materials = bsMaterials.OfType<InterventionExternalReportItemEntityModel>().Sum(x => x.Value);
            lblTotalServices.Text = services.ToString("C2");
            lblTotalMaterials.Text = materials.ToString("C2");
            lblTotal.Text = (services + materials).ToString("C2");
        }

        private void dgv_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTotals();
        }

        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var dgv = (DataGridView)sender;
            // Only the Description column of committed rows is checked, so leaving the new-row
            // placeholder blank never blocks. Cancelling keeps focus in the cell until text is
            // entered.
            if (dgv.Columns[e.ColumnIndex].DataPropertyName == "Description" && !dgv.Rows[e.RowIndex].IsNewRow
                && string.IsNullOrWhiteSpace(e.FormattedValue as string))
            {
                MessageBox.Show("Descrição é obrigatória!");
                e.Cancel = true;
            }
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            // Commits any cell still in edit mode so its value reaches the binding sources before
            // they are read.
            dgvServices.EndEdit();
            dgvMaterials.EndEdit();
            var services = bsServices.OfType<InterventionExternalReportItemEntityModel>().ToList();
            var materials = bsMaterials.OfType<InterventionExternalReportItemEntityModel>().ToList();
            // Either list may be empty, but together they need at least one item.
            if (!services.Concat(materials).Any())
            {
                MessageBox.Show("Indique os serviços ou os materiais da intervenção!", "Pagamento de Intervenção");
                return;
            }

            _report.DateStart = dtpDateStart.Value;
            _report.Observations = txtObservations.Text;
            _report.Services = services;
            _report.Materials = materials;
            using (new LongTaskRunningStateHandler(this, new[] { btnOK, btnCancel }))
            {
                var result = await _interventionService.ValidateExternalAsync(_report).ConfigureAwait(true);
                if (!result.Success)
                {
                    MessageBox.Show(result.Message, "Erro ao validar intervenção");
                    return;
                }
            }
            // Only reached on success, and setting this closes the modal form. On failure the form
            // stays open so the data can be corrected.
            DialogResult = DialogResult.OK;
        }
    }
}

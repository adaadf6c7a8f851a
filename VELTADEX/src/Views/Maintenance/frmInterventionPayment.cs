/*
 * A dialog for checking and recording payment for one intervention. The caller sets Intervention
 * before the form loads. Load then fetches the intervention's validation data and the material
 * catalog, binds the adjustment grid, and adds one tab per report, each holding a report editor.
 * The Total tab recomputes material, unlisted-material and labour totals when it is reselected,
 * when the duration field is left, and when a grid row is committed. Saving checks every editor,
 * writes the form's values back into the fetched model and sends it to the service; after a
 * successful save, the dialog for promoting unlisted materials opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controls.Maintenance;
using VELTADEX.Helpers;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.Patterns.ResultObject;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.ViewModels;
using Serilog;

namespace VELTADEX.Views.Maintenance {
    public partial class frmInterventionPayment : Form {
        private readonly IInterventionService _interventionService;
        private readonly IMaterialService _materialService;
        private readonly IDocumentService _documentService;
        private readonly IFormOpener _formOpener;
        protected static readonly ILogger log = Log.ForContext(typeof(frmInterventionPayment));
        /// <summary>
        /// Set only through the Intervention setter, and 0 when that value is null; Load passes it
        /// to the service.
        /// </summary>
        private int interventionId;
        /// <summary>
        /// Null until Load's first await completes; SaveAsync, PromoteMateriais and UpdateTime
        /// dereference it.
        /// </summary>
        private VELTADEX.Maintenance.Entities.EntityModels.InterventionValidationEntityModel _intervention;
        /// <summary>
        /// Material catalog, loaded only while null; shared with every report editor and used as
        /// the price source in UpdateMaterials.
        /// </summary>
        private IEnumerable<VELTADEX.Maintenance.Entities.Material> materials = null;

        /// <summary>
        /// Write-only; it must be assigned before the form loads because Load reads interventionId.
        /// A null value clears the three labels and leaves the id at 0.
        /// </summary>
        public InterventionListViewModel Intervention { set {
                lblTechnician.Text = value?.Technician ?? string.Empty;
                lblCommonhold.Text = value?.Commonhold ?? string.Empty;
                lblIntervention.Text = value?.Id.ToString() ?? string.Empty;
                interventionId = value?.Id ?? 0;
            } }

        public frmInterventionPayment(IInterventionService interventionService, 
            IMaterialService materialService,
            IDocumentService documentService,
            IFormOpener formOpener) {
            InitializeComponent();
            _interventionService = interventionService;
            _materialService = materialService;
            _documentService = documentService;
            _formOpener = formOpener;
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// The promote dialog opens only when SaveAsync returns true, which happens only after the
        /// service accepted the intervention and the form set DialogResult.OK.
        /// </summary>
        private async void btnOK_Click(object sender, EventArgs e) {
            using(new LongTaskRunningStateHandler(this, new[] { btnCancel, btnOK })) { 
                if(await SaveAsync().ConfigureAwait(true)) {
                    PromoteMateriais();
                }
            }
        }
        /// <summary>
        /// Any editor that fails IsValid has its tab selected, and the method returns false without
        /// calling the service. The Total tab is skipped because its first control is a label, not
        /// an editor.
        /// </summary>
        private async Task<bool> SaveAsync() {
            var ret = ValidaCampos();
            if(ret) {
                var reports = new List<InterventionReportEntityModel>();
                foreach(TabPage ctrl in tabControlReports.TabPages) {
                    if(ctrl.Controls[0] is ctlInterventionReportEditor editor) {
                        if(!editor.IsValid()) {
                            tabControlReports.SelectedTab = ctrl;
                            return false;
                        }
                        reports.Add(editor.Report);
                    }
                }
                _intervention.PaymentObservations = txtObsPag.Text;
                _intervention.Reports = reports;
                _intervention.MaterialAdjustments = interventionAdjustmentMaterialEntityModelBindingSource.OfType<InterventionAdjustmentMaterialEntityModel>().ToList();
                // An untouched "00:00" mask trims to ":" and counts as zero minutes; otherwise
                // "01:30" parses to 90. TimeSpan.Parse throws when the text is not a valid time.
                _intervention.TimeAdjustment = string.Equals(txtDuration.Text.Trim(), ":") ? 0 : (int)TimeSpan.Parse(txtDuration.Text).TotalMinutes;

                // On failure the service's message is shown and the form stays open; on success it
                // closes with OK.
                var result = await _interventionService.ValidateAsync(_intervention).ConfigureAwait(true);

                if(result.Success) {
                    DialogResult = DialogResult.OK;
                    Close();
                } else {
                    MessageBox.Show(result.Message, "Erro ao validar intervenção");
                    ret = false;
                }
            }
            return ret;
        }

        private bool ValidaCampos() {
            return true;
        }
        /// <summary>
        /// Reads _intervention.Reports, which SaveAsync has just replaced with the editors'
        /// reports, and flattens every report's unlisted materials into one list for the promote
        /// form.
        /// </summary>
        private void PromoteMateriais() {
            var promotableMaterials = _intervention.Reports.SelectMany(x => x.UnlistedMaterials).ToList();

            _formOpener.ShowDialog<frmPromoteMaterials>(this, (form) => {
                form.Materials = promotableMaterials;
            }, null);
        }
        /// <summary>
        /// The catalog must be loaded before the combo column, the editors and the later price join
        /// use it. The intervention must be fetched before the grid is bound to its
        /// MaterialAdjustments list.
        /// </summary>
        private async void frmInterventionPayment_Load(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            _intervention = await _interventionService.GetValidateAsync(interventionId).ConfigureAwait(true);
            lblInitialObservations.Text = _intervention.InitialObservations;

            if(materials == null) {
                materials = await _materialService.ListAsync().ConfigureAwait(true);
            }

            var materialsList = materials.OrderBy(x => x.Name).ToList();
            materialNameDataGridViewTextBoxColumn.DataSource = materialsList;
            materialNameDataGridViewTextBoxColumn.ValueMember = "Id";
            materialNameDataGridViewTextBoxColumn.DisplayMember = "Name";
            interventionAdjustmentMaterialEntityModelBindingSource.DataSource = _intervention.MaterialAdjustments;
            dgvMaterials.DataSource = interventionAdjustmentMaterialEntityModelBindingSource;

            foreach(var rep in _intervention.Reports) {
                var editor = new ctlInterventionReportEditor();
                editor.Dock = DockStyle.Fill;
                editor.Materials = materials;
                editor.Report = rep;
                editor.OpenDocument += (odSender, odE) => {
                    // Blocks on the document download inside the event. The file is written to the
                    // temp folder under its bare file name, replacing any file of that name, and
                    // the shell opens it with its default program.
                    var (bytes, filename) = _documentService.GetForInterventionReportAsync(odE.ReportId, odE.Filename, "Documents").ConfigureAwait(true).GetAwaiter().GetResult();
                    filename = Path.Combine(Path.GetTempPath(), Path.GetFileName(filename));

                    File.WriteAllBytes(filename, bytes);
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo {
                        CreateNoWindow = false,
                        UseShellExecute = true,
                        WindowStyle = ProcessWindowStyle.Maximized,
                        FileName = filename
                    };
                    process.Start();
                };

                // The tab caption is the report id, and the editor is the page's only control, so
                // SaveAsync finds it at Controls[0].
                TabPage tp = new TabPage(rep.Id.ToString());
                tp.Controls.Add(editor);

                tabControlReports.TabPages.Add(tp);
            }

            UpdateTotals();
            Cursor = Cursors.Default;

            // Closes a combo dropdown that CellEnter may have opened while the grid was being
            // bound.
            if(dgvMaterials.EditingControl != null) {
                ((ComboBox)dgvMaterials.EditingControl).DroppedDown = false;
            }
        }
        /// <summary>
        /// Reads the reports from the editors currently in the tabs, so unsaved edits are counted.
        /// The total is the sum of the three parts, formatted as currency in the current culture.
        /// </summary>
        private void UpdateTotals() {
            var reports = tabControlReports.TabPages.OfType<TabPage>().SelectMany(x => x.Controls.OfType<ctlInterventionReportEditor>()).Select(y => y.Report);
            var valMaterial = UpdateMaterials(reports);
            var valMaterialHand = UpdateUnlistedMaterials(reports);
            var valTime = UpdateTime(reports);

            var valTotal = valMaterial + valMaterialHand + valTime;

            lblTotalCalculado.Text = valTotal.ToString("C2");
        }
        /// <summary>
        /// Quantities from adjustment rows and report materials are summed per MaterialId and
        /// priced with the catalog's DefaultPrice. Example: an adjustment of 2 plus a report
        /// quantity of 1.5 at a price of 10 gives 35. Ids missing from the catalog fall out of the
        /// inner join.
        /// </summary>
        private decimal UpdateMaterials(IEnumerable<InterventionReportEntityModel> reports) {
            var mat = interventionAdjustmentMaterialEntityModelBindingSource.OfType<InterventionAdjustmentMaterialEntityModel>().Select(x => new { x.MaterialId, x.Quantity })
                        .Concat(reports.SelectMany(x => x.Materials).Select(x => new { x.MaterialId, x.Quantity }))
                        .GroupBy(x => x.MaterialId)
                        .Select(x => new { MaterialId = x.Key, Quantity = x.Sum(y => y.Quantity) })
                        .Join(materials, k => k.MaterialId, k => k.Id, (q, v) => new { Cost = q.Quantity * v.DefaultCost, Price = q.Quantity * v.DefaultPrice })
                        .Sum(x => x.Price);

            lblTotalMaterialCalculado.Text = mat.ToString("C2");

            return mat;
        }
        /// <summary>
        /// Sums Quantity × Price over every report's unlisted materials; for example, 2 × 4.50 adds
        /// 9.00.
        /// </summary>
        private decimal UpdateUnlistedMaterials(IEnumerable<InterventionReportEntityModel> reports) {
            var mat = reports.SelectMany(x => x.UnlistedMaterials)
                .Sum(x => x.Quantity * x.Price);

            lblTotalUnlistedMaterialCalculado.Text = mat.ToString("C2");

            return mat;
        }
        /// <summary>
        /// Minutes from report durations plus the duration field are charged at the hourly rate
        /// divided by 60 and rounded to a whole amount with Math.Round's default to-even rule.
        /// Example: 100 minutes at a rate of 25 gives 41.67, which rounds to 42. If TryParse fails,
        /// t stays zero, and no rate means no labour charge.
        /// </summary>
        private decimal UpdateTime(IEnumerable<InterventionReportEntityModel> reports) {
            var time = reports.Sum(x => x.Duration);

            if(!string.Equals(txtDuration.Text.Trim(), ":")) {
                TimeSpan.TryParse(txtDuration.Text, out var t);
                time += (int)t.TotalMinutes;
            }
            var hand = _intervention.TechnicianRate.HasValue ? Math.Round((time * (_intervention.TechnicianRate.Value / 60))) : 0;

            lblTotalMaoObraCalculado.Text = hand.ToString("C2");
            return hand;
        }

        /// <summary>
        /// Index 0 is the designer's Total tab, so returning to it picks up edits made in the
        /// report tabs.
        /// </summary>
        private void tabControlReports_SelectedIndexChanged(object sender, EventArgs e) {
            if(tabControlReports.SelectedIndex == 0) {
                UpdateTotals();
            }
        }

        /// <summary>
        /// An invalid entry keeps the error icon and leaves the totals unchanged; an empty mask or
        /// a valid time clears the error and recomputes.
        /// </summary>
        private void txtDuration_Leave(object sender, EventArgs e) {
            if(!string.Equals(txtDuration.Text.Trim(), ":") && !TimeSpan.TryParse(txtDuration.Text, out var _)) {
                errorProvider1.SetError(txtDuration, "A duração deve ser preenchida no formato 'Horas:Minutos'!");
            } else {
                errorProvider1.SetError(txtDuration, string.Empty);
                UpdateTotals();
            }
        }

        /// <summary>
        /// Only the material combo column is checked. An empty selection or a name already used in
        /// another row cancels validation, which keeps the user in the cell.
        /// </summary>
        private void dgvMaterials_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            if(e.ColumnIndex == materialNameDataGridViewTextBoxColumn.Index) {
                var value = e.FormattedValue as string;
                if(string.IsNullOrEmpty(value)) {
                    MessageBox.Show("Descrição é obrigatória!");
                    e.Cancel = true;
                    return;
                } else if(CheckDuplicate(dgvMaterials, value, e.ColumnIndex, e.RowIndex)) {
                    MessageBox.Show("Material já existe na lista!");
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Compares displayed names case-insensitively across all rows except ignoreRow, returning
        /// at the first match.
        /// </summary>
        private bool CheckDuplicate(DataGridView dgv, string value, int columnIndex, int ignoreRow) {
            foreach(DataGridViewRow o in dgv.Rows) {
                if(o.Cells.Count >= columnIndex
                    && o.Index != ignoreRow
                    && string.Equals(o.Cells[columnIndex].FormattedValue.ToString(), value, StringComparison.InvariantCultureIgnoreCase)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Errors with this HResult on the new-row placeholder are suppressed silently; any other
        /// data error is shown in a message box.
        /// </summary>
        private void dgvMaterials_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if(e.Exception.HResult == -2147024809 && dgvMaterials.Rows[e.RowIndex].IsNewRow) {
                e.Cancel = true;
                return;
            }
            MessageBox.Show(e.Exception.Message);
        }
        /// <summary>
        /// Runs after each committed row so the material total follows grid edits.
        /// </summary>
        private void dgvMaterials_RowValidated(object sender, DataGridViewCellEventArgs e) {
            UpdateTotals();
        }

        /// <summary>
        /// Header cells report -1. Entering a real combo cell starts editing and drops the list
        /// open, so one click both enters the cell and shows the choices.
        /// </summary>
        private void dgvMaterials_CellEnter(object sender, DataGridViewCellEventArgs e) {
            bool valueChanged = e.RowIndex != -1 && e.ColumnIndex != -1;
            var dgv = sender as DataGridView;
            if(dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && valueChanged) {
                dgv.BeginEdit(true);
                ((ComboBox)dgv.EditingControl).DroppedDown = true;
            }
        }
    }
}

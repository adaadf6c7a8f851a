/*
 * Shows an intervention report for review and editing: the planned start, end and duration as
 * read-only labels, the reported ones as text boxes, the technician's notes, two material grids,
 * and thumbnail lists of documents and images. Setting Report stores the model and fills every
 * control through LoadReport. Reading Report parses the three text boxes back into that same
 * model, marks bad fields with errorProvider1 and counts them in errorCount, which IsValid then
 * checks. The grids edit the report's Materials and UnlistedMaterials lists directly, and cell
 * validation rejects empty or repeated descriptions. Double-clicking a thumbnail raises
 * OpenDocument or OpenImage so the host can open the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Helpers;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Controls.Maintenance
{
    public partial class ctlInterventionReportEditor : UserControl
    {
        /// <summary>
        /// Number of text boxes that failed to parse on the last read of Report; only the Report
        /// getter sets it.
        /// </summary>
        private int errorCount;
        /// <summary>
        /// The model being edited; the getter writes parsed values into this same instance.
        /// </summary>
        private InterventionReportEntityModel report;

        public ctlInterventionReportEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Catalogue for the material combo column, sorted by name when loaded. It must be assigned
        /// before Report whenever the report has a Materials list, because LoadReport reads it
        /// then.
        /// </summary>
        public IEnumerable<Material> Materials { get; set; }

        public InterventionReportEntityModel Report
        {
            // Each read re-validates: old error marks are cleared and the count reset. Every field
            // that parses is written into the model, and each one that doesn't adds an error, so a
            // partly valid form still updates its good fields. A null report returns null with no
            // errors.
            get
            {
                errorProvider1.Clear();
                errorCount = 0;
                if (report != null)
                {
                    // DateTime.TryParse reads the text using the current culture's rules.
                    if (DateTime.TryParse(txtStart.Text, out var start))
                        report.DateStart = start;
                    else
                    {
                        errorCount++;
                        errorProvider1.SetError(txtStart,
                            "A data de inicio deve ser preenchida no formato 'Ano/Mes/Dia Horas:Minutos'!");
                    }

                    if (DateTime.TryParse(txtEnd.Text, out var end))
                        report.DateEnd = end;
                    else
                    {
                        errorCount++;
                        errorProvider1.SetError(txtEnd,
                            "A data de fim deve ser preenchida no formato 'Ano/Mes/Dia Horas:Minutos'!");
                    }

                    // Stored as whole minutes, so '01:30' gives 90.
                    if (TryParseDuration(txtDuration.Text, out var duration))
                        report.Duration = (int)duration.TotalMinutes;
                    else
                    {
                        errorCount++;
                        errorProvider1.SetError(txtDuration, "A duração deve ser preenchida no formato 'Horas:Minutos'!");
                    }
                }


                return report;
            }
            set
            {
                // Setting any value, null included, reloads every control from it.
                report = value;
                LoadReport();
            }
        }

        private void LoadReport()
        {
            var durationValue = string.Empty;
            if (report != null)
            {
                // Duration is in minutes; 90 becomes 01:30. Whole days are counted into the hours,
                // so 1500 minutes (1 day 1 h) shows as 25:00.
                var duration = new TimeSpan(0,report.Duration,0);
                durationValue = FormatDuration(duration);
            }
             
            var estimatedDurationValue = string.Empty;
            if (report != null)
            {
                var estimatedDuration = new TimeSpan(0,report.EstimatedDuration,0);
                estimatedDurationValue = FormatDuration(estimatedDuration);
            }
                
            // The estimate is shown before txtDuration is filled, because setting txtDuration
            // fires txtDuration_TextChanged, which compares against lblEstimatedDuration.
            lblEstimatedStart.Text = report?.EstimatedDateStart?.ToString("yyyy-MM-dd HH:mm") ?? string.Empty;
            lblEstimatedEnd.Text = report?.EstimatedDateEnd?.ToString("yyyy-MM-dd HH:mm") ?? string.Empty;
            lblEstimatedDuration.Text = estimatedDurationValue;

            txtStart.Text = report?.DateStart?.ToString("yyyy-MM-dd HH:mm") ?? string.Empty;
            txtEnd.Text = report?.DateEnd?.ToString("yyyy-MM-dd HH:mm") ?? string.Empty;
            txtDuration.Text = durationValue;

            lblObservations.Text = report?.Observations ?? string.Empty;
            if (report?.Materials != null)
            {
                // The combo column stores MaterialId through ValueMember 'Id' and shows Name. The
                // grid is bound to the report's own list, so edits land in the model without
                // passing through the Report getter.
                var materials = Materials.OrderBy(x => x.Name).ToList();
                materialNameDataGridViewTextBoxColumn.DataSource = materials;
                materialNameDataGridViewTextBoxColumn.ValueMember = "Id";
                materialNameDataGridViewTextBoxColumn.DisplayMember = "Name";
                dgvMaterials.DataSource = new BindingSource(report.Materials,null);
            }

            if(report?.UnlistedMaterials != null)
                dgvUnlistedMaterials.DataSource = new BindingSource(report.UnlistedMaterials, null);

            lstDocumento.Items.Clear();
            lstImagem.Items.Clear();
            if (!string.IsNullOrEmpty(report?.Documents))
            {
                // Each thumbnail's image key becomes the item Name, which the double-click
                // handlers pass on as the file name.
                var imageList = InterventionDocumentHelper.GetThumbnails(report.Documents);

                lstDocumento.LargeImageList = imageList;

                // The lists are cleared above, so assigning Report again replaces the items shown.
                for (var i = 0; i < imageList.Images.Count; i++)
                {
                    var listItem = new ListViewItem();
                    listItem.ImageIndex = i;
                    listItem.Name = imageList.Images.Keys[i];
                    lstDocumento.Items.Add(listItem);
                }
            }

            if (!string.IsNullOrEmpty(report?.Images))
            {
                var imageList = InterventionDocumentHelper.GetThumbnails(report.Images);

                lstImagem.LargeImageList = imageList;

                for (var i = 0; i < imageList.Images.Count; i++)
                {
                    var listItem = new ListViewItem();
                    listItem.ImageIndex = i;
                    listItem.Name = imageList.Images.Keys[i];
                    lstImagem.Items.Add(listItem);
                }
            }
        }

        private static string FormatDuration(TimeSpan duration)
        {
            // Hours come from TotalHours so whole days are not dropped; 45 minutes gives '00:45'.
            return $"{(int)duration.TotalHours:00}:{duration.Minutes:00}";
        }

        /// <summary>
        /// TimeSpan.TryParse handles '01:30' but not hours of 24 or more, so the fallback splits on
        /// the colon: '25:00' gives 25 h 0 min. Minutes must be 0 to 59 and hours not negative.
        /// </summary>
        private static bool TryParseDuration(string text, out TimeSpan duration)
        {
            if (TimeSpan.TryParse(text, out duration))
                return true;

            var parts = text.Split(':');
            if (parts.Length == 2 && int.TryParse(parts[0], out var hours) &&
                int.TryParse(parts[1], out var minutes) && hours >= 0 && minutes >= 0 && minutes < 60)
            {
                duration = new TimeSpan(hours, minutes, 0);
                return true;
            }

            return false;
        }

        private void dgvMaterials_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only this HResult on the empty new row is cancelled silently; every other data error
            // is shown to the user.
            if (e.Exception.HResult == -2147024809 && dgvMaterials.Rows[e.RowIndex].IsNewRow)
            {
                e.Cancel = true;
                return;
            }

            MessageBox.Show(e.Exception.Message);
        }

        private void txtDuration_TextChanged(object sender, EventArgs e)
        {
            // Red marks an entered duration that differs from the planned one; comparing the texts
            // works because both are written with the same FormatDuration format.
            if (!string.Equals(txtDuration.Text, lblEstimatedDuration.Text))
                txtDuration.ForeColor = Color.Red;
            else
                txtDuration.ForeColor = Color.Black;
        }

        /// <summary>
        /// Reads Report to re-run parsing, so calling it also refreshes the error marks and writes
        /// valid values into the model.
        /// </summary>
        public bool IsValid()
        {
            return Report != null && errorCount == 0;
        }

        private void dgvUnlistedMaterials_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the description column is checked. Empty text, or a description already in
            // another row, keeps the focus in the cell.
            if (e.ColumnIndex == unlistedMaterialDescriptionDataGridViewTextBoxColumn.Index)
            {
                var formattedValue = e.FormattedValue as string;
                if (string.IsNullOrEmpty(formattedValue))
                {
                    MessageBox.Show("Descrição é obrigatória!");
                    e.Cancel = true;
                    return;
                }

                if (CheckDuplicate(dgvUnlistedMaterials, formattedValue, e.ColumnIndex, e.RowIndex))
                {
                    MessageBox.Show("Material já existe na lista!");
                    e.Cancel = true;
                }
            }
        }

        private void dgvMaterials_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == materialNameDataGridViewTextBoxColumn.Index)
            {
                // The formatted value is the combo's display text, so two rows that choose the
                // same material clash by name.
                var formattedValue = e.FormattedValue as string;
                if (string.IsNullOrEmpty(formattedValue))
                {
                    MessageBox.Show("Descrição é obrigatória!");
                    e.Cancel = true;
                    return;
                }

                if (CheckDuplicate(dgvMaterials, formattedValue, e.ColumnIndex, e.RowIndex))
                {
                    MessageBox.Show("Material já existe na lista!");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns true when any row other than ignoreRow has the same formatted text in that
        /// column, ignoring case: 'Cabo' and 'CABO' match.
        /// </summary>
        private bool CheckDuplicate(DataGridView dgv, string value, int columnIndex, int ignoreRow)
        {
            foreach (DataGridViewRow row in dgv.Rows)
                if (row.Cells.Count >= columnIndex && ignoreRow != row.Index &&
                    string.Equals(row.Cells[columnIndex].FormattedValue.ToString(), value,
                        StringComparison.InvariantCultureIgnoreCase))
                    return true;

            return false;
        }

        /// <summary>
        /// Both events carry the report Id and the selected item's key; the control opens nothing
        /// itself.
        /// </summary>
        public event EventHandler<OpenDocumentEventArgs> OpenDocument;
        public event EventHandler<OpenDocumentEventArgs> OpenImage;
        private void lstDocumento_DoubleClick(object sender, EventArgs e)
        {
            // Fires only with exactly one selection. Items exist only after a report with
            // documents was loaded, and loading null clears them, so report is set here.
            if (lstDocumento.SelectedItems.Count == 1)
            {
                var filename = lstDocumento.SelectedItems[0].Name;

                OpenDocument?.Invoke(this, new OpenDocumentEventArgs
                {
                    ReportId = report.Id,
                    Filename = filename
                });
            }
        }

        private void lstImagem_DoubleClick(object sender, EventArgs e)
        {
            // Same rule as for documents: exactly one selected image, whose key is passed as the
            // file name.
            if (lstImagem.SelectedItems.Count == 1)
            {
                var filename = lstImagem.SelectedItems[0].Name;

                OpenImage?.Invoke(this, new OpenDocumentEventArgs
                {
                    ReportId = report.Id,
                    Filename = filename
                });
            }
        }
    }
}

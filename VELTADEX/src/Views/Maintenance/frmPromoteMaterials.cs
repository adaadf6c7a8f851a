/*
 * Shows, as rows ticked for promotion, the reported materials whose trimmed description is
 * non-blank and not already a catalogue name. Duplicates are dropped case-insensitively, keeping
 * the first of each. Materials must be set before the form loads; null counts as empty. Promoting
 * creates one catalogue material per ticked row, in grid order, and removes each row once it is
 * created. The first failure stops the loop, so the rows already created are gone and the rest
 * stay for another try.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.UIHelpers.Helpers;

namespace VELTADEX.Views.Maintenance
{
    /// <summary>
    /// Puts into the materials catalogue the materials the technicians reported that it lacks
    /// (unlisted materials), with their cost and price; those the catalogue already names are left
    /// out, and with none left the form closes by itself.
    /// </summary>
    public partial class frmPromoteMaterials : Form
    {
        private readonly IMaterialService _materialService;

        public List<InterventionUnlistedMaterial> Materials { get; set; }

        public frmPromoteMaterials(IMaterialService materialService)
        {
            InitializeComponent();
            _materialService = materialService;
        }

        private async void frmPromoteMaterials_Load(object sender, EventArgs e)
        {
            // The set ignores case, so a catalogue entry named "Tubo" hides a reported "tubo ".
            // Descriptions are trimmed before the lookup; catalogue names are not.
            var catalogo = new HashSet<string>((await _materialService.ListAsync().ConfigureAwait(true)).Select(x => x.Name), StringComparer.InvariantCultureIgnoreCase);
            // Reported " Tubo " and "tubo" become one row "Tubo" that carries the first item's
            // cost and price.
            foreach (var material in (Materials ?? new List<InterventionUnlistedMaterial>())
                .Where(x => !string.IsNullOrWhiteSpace(x.Description) && !catalogo.Contains(x.Description.Trim()))
                .GroupBy(x => x.Description.Trim(), StringComparer.InvariantCultureIgnoreCase).Select(x => x.First()))
                dgvMaterials.Rows.Add(true, material.Description.Trim(), material.Cost, material.Price);
            // Close is queued with BeginInvoke, so the form closes after the Load handler returns
            // rather than inside it.
            if (dgvMaterials.Rows.Count == 0)
                BeginInvoke(new Action(Close));
        }

        private async void btnPromover_Click(object sender, EventArgs e)
        {
            // Commits any pending checkbox or description edit, so the values read below are
            // current.
            dgvMaterials.EndEdit();
            // Every row was added with true in this column, so the cast finds a bool.
            var rows = dgvMaterials.Rows.Cast<DataGridViewRow>().Where(x => (bool)x.Cells[colPromover.Index].Value).ToList();
            // The description cell is editable. All ticked rows are checked before anything is
            // created, so a blank one creates nothing.
            if (rows.Any(x => string.IsNullOrWhiteSpace(x.Cells[colNome.Index].Value as string)))
            {
                MessageBox.Show("Descrição é obrigatória!", "Promover materiais");
                return;
            }
            using (new LongTaskRunningStateHandler(this, new Control[] { btnPromover, btnCancelar }))
            {
                try
                {
                    foreach (var row in rows)
                    {
                        // Rows are created one at a time in grid order. A null cost or price
                        // becomes 0.
                        var result = await _materialService.CreateAsync(new Material
                        {
                            Name = ((string)row.Cells[colNome.Index].Value).Trim(),
                            DefaultCost = Convert.ToDecimal(row.Cells[colCusto.Index].Value ?? 0m),
                            DefaultPrice = Convert.ToDecimal(row.Cells[colPreco.Index].Value ?? 0m)
                        }).ConfigureAwait(true);
                        // Rows created earlier in this click have already been removed, so a retry
                        // sends only the remaining ones.
                        if (!result.Success)
                        {
                            MessageBox.Show(result.Message, "Erro ao promover material");
                            return;
                        }
                        // rows is a separate list, so removing a row from the grid does not
                        // disturb the loop.
                        dgvMaterials.Rows.Remove(row);
                    }
                }
                catch (MaintenanceAPIException ex)
                {
                    // An API exception ends the click the same way as a failed result, keeping the
                    // form open.
                    MessageBox.Show(ex.Message, "Erro ao promover material");
                    return;
                }
            }
            // Reached only when every ticked row was created. Unticked rows stay in the grid.
            DialogResult = DialogResult.OK;
        }
    }
}

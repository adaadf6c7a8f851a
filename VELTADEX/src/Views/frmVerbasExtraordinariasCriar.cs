/*
 * Lets the user pick a commonhold, lists its units in a grid with a zone checklist to narrow the
 * rows, spreads an entered amount over the included rows, and saves the result as an extraordinary
 * budget. Load selects the commonhold passed to the constructor, and the combo's Selected handler
 * resets the form, builds the full unit table, binds it, fills the zone list and recalculates.
 * Zone checkbox changes rebind either the full table or a filtered DataView over it. Changes to
 * amount, installments, distribution type or an Incluir cell call RecalculateTable, which writes
 * the Valor and Prestacao columns and marks the form dirty. Saving reads the bound rows back into
 * distribution details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Infrastructure;
using VELTADEX.Reports.Generators;
using VELTADEX.Shared;
using VELTADEX.UIHelpers;
using VELTADEX.UTL;
using CSUST.Data;
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.Entities.Budgets;
using GroupControls;

namespace VELTADEX.Views
{
    public partial class frmVerbasExtraordinariasCriar : VELTADEXReportForm
    {
        private readonly ZonaController _zonaController;
        private readonly FracaoController _fracaoController;
        private readonly ExtraordinaryBudgetService _extraordinaryBudgetService;
        /// <summary>
        /// Set by RecalculateTable and cleared by ResetLayout; save does nothing while it is false,
        /// and closing asks for confirmation while it is true.
        /// </summary>
        private bool _isDirty = false;
        private readonly CondominioKey _commonhold;
        /// <summary>
        /// Full, unfiltered unit table for the selected commonhold; zone filters wrap it in a
        /// DataView, so edits made through a filtered view land in this same table.
        /// </summary>
        private DataTable _currentDataTable;
        /// <summary>
        /// These three names must match the anonymous type's property names in
        /// cbCondominio_Selected, since they become the DataTable column names.
        /// </summary>
        private const string COLUMN_SELECT = "Incluir";
        private const string COLUMN_TOTAL_VALUE = "Valor";
        private const string COLUMN_INSTALLMENT_VALUE = "Prestacao";


        /// <summary>
        /// The commonhold is only stored here and applied in Load, after the combo has its data.
        /// </summary>
        public frmVerbasExtraordinariasCriar(IServicesProvider provider, Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory, CondominioKey commonhold, Func<CancellationTokenSource> tokenFactory) : base(provider, reportGeneratorFactory, tokenFactory)
        {
            InitializeComponent();
            _zonaController = provider.Resolve<ZonaController>();
            _fracaoController = provider.Resolve<FracaoController>();
            _extraordinaryBudgetService = provider.Resolve<ExtraordinaryBudgetService>();

            _commonhold = commonhold;
        }

        #region Event Handling

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_isDirty == false)
                return;

            List<ExtraordinaryBudgetDistribution> detalhes = new List<ExtraordinaryBudgetDistribution>();

            // The grid is bound either to the full DataTable or to a filtered DataView;
            // DataView.ToTable copies only the rows that pass the filter, so with some zones
            // unchecked only their units are saved. When every zone is unchecked the DataSource is
            // null and the error below is shown.
            var sourceDataTable = dataGridView1.DataSource is DataTable ? dataGridView1.DataSource as DataTable : (dataGridView1.DataSource as DataView)?.ToTable();

            if (sourceDataTable == null)
            {
                MessageBox.Show("Ocorreu um erro ao gravar verba!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // One detail is added per row, including rows with Incluir cleared, whose Valor is 0.
            foreach (DataRow row in sourceDataTable.Rows)
            {
                AddBudgetDistribution(detalhes, row);
            }

            var newExtraordinaryBudget = new ExtraordinaryBudget
            {
                CommonholdId = cbCondominio.SelectedItem?.ID,
                Description = txtDescription.Text,
                DistributionType = (ExtraordinaryBudget.DistributionTypes)rblDistribution.SelectedIndex,
                Details = detalhes,
                Value = txtValor.Value,
                Installments = txtPrestações.IntValue,
                StartDate = dtpStart.Value
            };

            // ConfigureAwait(true) resumes on the UI thread, which the MessageBox calls and the
            // combo assignment need.
            var budgetResult = await _extraordinaryBudgetService.InsertExtraordinaryBudgetAsync(newExtraordinaryBudget).ConfigureAwait(true);

            // The first tuple item is read as the success flag.
            if (!budgetResult.Item1)
            {
                MessageBox.Show("Não foi possível gravar a verba!");
            }
            else
            {
                MessageBox.Show("Verba gravada com sucesso!");
                cbCondominio.SelectedItem = null;
            }
        }

        private async void frmVerbasExtraordinariasCriar_Load(object sender, EventArgs e)
        {
            // The selection is set only after the data has loaded so the commonhold can be found
            // in the combo's list.
            await cbCondominio.LoadDataAsync(ServiceCondominio).ConfigureAwait(true);
            cbCondominio.SelectedItem = _commonhold;
        }

        private void cbCondominio_Selected(object sender, EventArgs e)
        {
            // Runs before the null check, so clearing the selection leaves an empty, reset form.
            ResetLayout();

            if (cbCondominio.SelectedItem == null) return;

            try
            {
                var commonhold = cbCondominio.SelectedItem;

                // Every unit starts included, with zero amounts; Valor and Prestacao are filled in
                // by RecalculateTable.
                var records = _fracaoController.GetFracoesByCondominio(commonhold)
                    .Select(x => new { Incluir = true, ZonaId = x.Zona.ID, Zona = x.Zona.Nome, FracaoId = x.ID, Fracao = x.Descricao, x.Permilagem, Valor = 0m, Prestacao = 0m })
                    .ToList();

                _currentDataTable = records.ToDataTable(false);

                FillDataGridView(_currentDataTable);

                var zonas = _zonaController.GetZonasKeysByCondominio(commonhold);

                chklstzonas.Items.AddRange(
                    zonas.Select(x => new CheckBoxListItem(x.Nome, string.Empty, null) { Checked = true }).ToArray()
                );

                foreach (var cb in chklstzonas.Items)
                {
                    // Handlers are attached per item so that any single checkbox change refilters
                    // the grid.
                    cb.CheckStateChanged += CheckboxListItem_CheckStateChanged;
                }

                RecalculateTable();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void ResetLayout()
        {
            _isDirty = false;
            btnSave.Enabled = false;

            // Both numeric fields go back to zero, so later recalculations return early until a
            // new amount is entered.
            txtValor.Text = "0";
            txtPrestações.Text = "0";

            dtpStart.Value = DateTime.Now;

            txtDescription.Text = String.Empty;

            // Proporcional, the same default as in the designer.
            rblDistribution.SelectedIndex = (int)ExtraordinaryBudget.DistributionTypes.Proportional;

            dataGridView1.DataSource = null;

            foreach (var cb in chklstzonas.Items)
            {
                // Handlers are detached before Clear so the removed items no longer call
                // FilterTable.
                cb.CheckStateChanged -= CheckboxListItem_CheckStateChanged;
            }

            chklstzonas.Items.Clear();
        }

        private void CheckboxListItem_CheckStateChanged(object sender, EventArgs e)
        {
            FilterTable();
        }

        private void FilterTable()
        {
            // With no zones loaded there is nothing to filter and the current binding stays as is.
            if (!chklstzonas.Items.Any())
                return;

            // All zones checked binds the table itself instead of a view, so a later save reads
            // the DataTable directly.
            if (chklstzonas.Items.All(x => x.Checked == true))
            {
                FillDataGridView(_currentDataTable);

                RecalculateTable();
                return;
            }

            // No zone checked leaves the grid empty, and RecalculateTable is not called.
            if (chklstzonas.Items.All(x => x.Checked == false))
            {
                dataGridView1.DataSource = null;
                return;
            }

            var query = string.Empty;

            foreach (CheckBoxListItem cb in chklstzonas.Items)
            {
                AppendToFilter(cb, ref query);
            }

            try
            {
                // Only the checked zones pass, e.g. two checked zones A and B give "[Zona] = 'A'
                // OR [Zona] = 'B'".
                var filteredView = new DataView(_currentDataTable);
                filteredView.RowFilter = query;

                FillDataGridView(filteredView);

                RecalculateTable();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBox.Show("Erro ao filtrar dados de zona", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Accepts a DataTable or a DataView. Column setup is redone after each bind because the
        /// grid regenerates its columns when DataSource changes, and the rows are sorted by unit
        /// description.
        /// </summary>
        private void FillDataGridView<T>(T source)
        {
            dataGridView1.DataSource = source;

            // The id columns stay in the data for saving but are hidden from the user.
            dataGridView1.Columns["ZonaId"].Visible = false;
            dataGridView1.Columns["FracaoId"].Visible = false;

            dataGridView1.Columns[COLUMN_SELECT].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns["Zona"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns["Fracao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            dataGridView1.Columns["Permilagem"].DefaultCellStyle.Format = "N2";

            dataGridView1.Columns[COLUMN_TOTAL_VALUE].DefaultCellStyle.Format = "C2";
            // Null cells in the amount columns are written back to the source as 0.
            dataGridView1.Columns[COLUMN_TOTAL_VALUE].DefaultCellStyle.DataSourceNullValue = 0;

            dataGridView1.Columns[COLUMN_INSTALLMENT_VALUE].HeaderText = "Prestação";
            dataGridView1.Columns[COLUMN_INSTALLMENT_VALUE].DefaultCellStyle.Format = "C2";
            dataGridView1.Columns[COLUMN_INSTALLMENT_VALUE].DefaultCellStyle.DataSourceNullValue = 0;

            dataGridView1.Sort(dataGridView1.Columns["Fracao"], System.ComponentModel.ListSortDirection.Ascending);
        }

        private void AppendToFilter(CheckBoxListItem cb, ref string rowFilter)
        {
            if (cb.Checked)
            {
                if (rowFilter.Length > 0)
                {
                    rowFilter += " OR ";
                }
                // Single quotes in the zone name are doubled so the name stays one string literal
                // in the RowFilter expression.
                rowFilter = $"{rowFilter}[Zona] = '{cb.Text?.Replace("'", "''")}'";
            }
        }

        #endregion

        private void frmVerbasExtraordinariasCriar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_isDirty)
                {
                    // Choosing Cancel keeps the form open; OK lets it close and the unsaved
                    // distribution is lost.
                    if (MessageBox.Show($"Há alterações às verbas por gravar.{Environment.NewLine}{Environment.NewLine}Deseja descartar as alterações?",
                        "",
                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btnZonasAll_Click(object sender, EventArgs e)
        {
            // Each handler is detached while its checkbox is set, so FilterTable runs once after
            // the loop instead of once per zone.
            for (int i = 0; i < chklstzonas.Items.Count; i++)
            {
                chklstzonas.Items[i].CheckStateChanged -= CheckboxListItem_CheckStateChanged;
                chklstzonas.Items[i].Checked = true;
                chklstzonas.Items[i].CheckStateChanged += CheckboxListItem_CheckStateChanged;
            }

            FilterTable();
        }

        private void btnZonasInvert_Click(object sender, EventArgs e)
        {
            // Same detach pattern as the select-all button, flipping each checkbox instead.
            for (int i = 0; i < chklstzonas.Items.Count; i++)
            {
                chklstzonas.Items[i].CheckStateChanged -= CheckboxListItem_CheckStateChanged;
                chklstzonas.Items[i].Checked = !chklstzonas.Items[i].Checked;
                chklstzonas.Items[i].CheckStateChanged += CheckboxListItem_CheckStateChanged;
            }

            FilterTable();

        }

        private void btnZonasNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chklstzonas.Items.Count; i++)
            {
                chklstzonas.Items[i].CheckStateChanged -= CheckboxListItem_CheckStateChanged;
                chklstzonas.Items[i].Checked = false;
                chklstzonas.Items[i].CheckStateChanged += CheckboxListItem_CheckStateChanged;
            }

            FilterTable();
        }

        private void rblDistribution_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateTable();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the Incluir column trigger a recalculation.
            if (e.ColumnIndex == dataGridView1.Columns[COLUMN_SELECT].Index)
            {
                // Commits the checkbox edit first so the cell value read by RecalculateTable
                // already reflects the click.
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

                RecalculateTable();
            }
        }

        private void RecalculateTable()
        {
            // A zero amount returns early and leaves the grid values and the dirty flag as they
            // were.
            var amount = txtValor.Value;

            if (amount == 0)
                return;

            if (rblDistribution.SelectedIndex == (int)ExtraordinaryBudget.DistributionTypes.Equitative)
            {
                //Equitativa
                int numRows = 0;

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if ((bool)dataGridView1[dataGridView1.Columns[COLUMN_SELECT].Index, i].Value == true)
                    {
                        numRows++;
                    }
                }

                // With no included rows the divisor is forced to 1 to avoid dividing by zero;
                // every row then gets 0 anyway.
                if (numRows == 0)
                    numRows = 1;

                // Example: 1000 over 4 included rows gives 250 each; with 10 installments each
                // installment is 25.
                decimal divisionResult = amount / numRows;

                // When installments are 0 the installment column stays 0 instead of being divided.
                decimal installmentResult = txtPrestações.Value;

                if (installmentResult > 0) 
                    installmentResult = divisionResult / installmentResult;

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    var include = ((bool)dataGridView1[dataGridView1.Columns[COLUMN_SELECT].Index, i].Value == true);

                    dataGridView1[dataGridView1.Columns[COLUMN_TOTAL_VALUE].Index, i].Value = include ? divisionResult : 0;
                    dataGridView1[dataGridView1.Columns[COLUMN_INSTALLMENT_VALUE].Index, i].Value = include ? installmentResult : 0;
                }
            }
            else
            {
                //Proporcional
                decimal sum = default;

                // The permillages of included rows are summed so each share is that row's fraction
                // of the included total, not of the whole building.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if ((bool)dataGridView1[dataGridView1.Columns[COLUMN_SELECT].Index, i].Value == true)
                    {
                        sum += (decimal)dataGridView1[dataGridView1.Columns["Permilagem"].Index, i].Value;
                    }
                }

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if ((bool)dataGridView1[dataGridView1.Columns[COLUMN_SELECT].Index, i].Value == true)
                    {
                        var permillage = (decimal)dataGridView1[dataGridView1.Columns["Permilagem"].Index, i].Value;

                        // Example: amount 1000, included permillages 100 and 300, sum 400: the
                        // rows get 250 and 750, so the included shares add up to the full amount.
                        var result = amount * permillage / sum;
                        var installmentResult = txtPrestações.Value;

                        if (installmentResult > 0)
                            installmentResult = result / installmentResult;


                        dataGridView1[dataGridView1.Columns[COLUMN_TOTAL_VALUE].Index, i].Value = result;
                        dataGridView1[dataGridView1.Columns[COLUMN_INSTALLMENT_VALUE].Index, i].Value = installmentResult;
                    }
                    else
                    {
                        // Excluded rows are zeroed so stale amounts from an earlier calculation do
                        // not remain.
                        dataGridView1[dataGridView1.Columns[COLUMN_TOTAL_VALUE].Index, i].Value = 0m;
                        dataGridView1[dataGridView1.Columns[COLUMN_INSTALLMENT_VALUE].Index, i].Value = 0m;
                    }
                }
            }

            // Any completed calculation counts as an unsaved change and enables saving.
            _isDirty = true;
            btnSave.Enabled = true;
        }
        private void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter recalculates immediately; Leave covers moving focus away without pressing
            // Enter.
            if (e.KeyCode == Keys.Return)
            {
                RecalculateTable();
            }
        }

        private void txtValor_Leave(object sender, EventArgs e)
        {
            RecalculateTable();
        }

        private void txtPrestações_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RecalculateTable();
            }
        }

        private void txtPrestações_Leave(object sender, EventArgs e)
        {
            RecalculateTable();
        }

        private void bntResetUnits_Click(object sender, EventArgs e)
        {
            // Marks every row currently bound to the grid as included; the amounts are refreshed
            // on the next RecalculateTable call.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1[COLUMN_SELECT, i].Value = true;
            }
        }

        /// <summary>
        /// Reads the hidden id columns and the computed total from one row; installment values are
        /// not copied into the detail.
        /// </summary>
        internal static void AddBudgetDistribution(List<ExtraordinaryBudgetDistribution> budgetDetails, DataRow row)
        {
            const string FRACAO_ID_COLUMN_NAME = "FracaoId";
            const string ZONA_ID_COLUMN_NAME = "ZonaId";

            // The unboxing cast expects the zone id to be stored as an int in the DataTable.
            var zoneId = (int)row[ZONA_ID_COLUMN_NAME];
            var unitId = row[FRACAO_ID_COLUMN_NAME] as string;
            var total = (decimal)row[COLUMN_TOTAL_VALUE];

            budgetDetails.Add(new ExtraordinaryBudgetDistribution
            {
                UnitId = unitId,
                ZoneId = zoneId,
                Value = total
            });
        }
    }
}

/*
 * Loads one extraordinary budget, shows its per-unit amounts in a grid where only the amount can
 * be edited, and saves the budget back through the service. On load it fetches the budget by id,
 * resolves its commonhold with that commonhold's zones and units, joins each detail to zone and
 * unit names, turns the result into a DataTable and binds it. Each finished cell edit writes the
 * new amount into the matching detail of the in-memory budget and recomputes the total from all
 * grid rows. Saving sends that same `_budget` object, so the load handler must have filled it
 * first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers;
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.DTO;
using VELTADEX.Entities.Budgets;
using VELTADEX.Reports.Generators;
using VELTADEX.Shared;
using VELTADEX.UTL;

namespace VELTADEX.Views
{
    public partial class frmVerbasExtraordinariasVer : VELTADEXReportForm
    {
        #region Constants

        /// <summary>
        /// Name of the only editable column; it must match the `Valor` property built in the load
        /// handler's projection.
        /// </summary>
        private const string COLUMN_VALUE = "Valor";

        #endregion

        #region Fields

        private readonly int _id;

        private readonly ZonaController _zonaController;
        private readonly FracaoController _fracaoController;

        private readonly ExtraordinaryBudgetService _extraordinaryBudgetService;

        private DataTable _currentDataTable;

        /// <summary>
        /// Budget shared by all three handlers: loaded once, mutated in place by cell edits, then
        /// sent as-is on save.
        /// </summary>
        private ExtraordinaryBudget _budget;

        #endregion Fields

        #region Constructors

        public frmVerbasExtraordinariasVer(int id,
                        IServicesProvider provider,
                        Func<System.Threading.CancellationTokenSource, ReportGenerator> reportGeneratorFactory,
                        Func<System.Threading.CancellationTokenSource> tokenFactory)
           : base(provider, reportGeneratorFactory, tokenFactory)
        {
            InitializeComponent();

            _id = id;

            _zonaController = provider.Resolve<ZonaController>();
            _fracaoController = provider.Resolve<FracaoController>();

            _extraordinaryBudgetService = provider.Resolve<ExtraordinaryBudgetService>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Column names must match the anonymous type built in the load handler, because indexing a
        /// missing column name throws. Every visible column except the amount is made read-only.
        /// </summary>
        private void FillDataGridView<T>(T source)
        {
            dataGridView1.DataSource = source;

            dataGridView1.Columns["Id"].Visible = false;
            dataGridView1.Columns["ZonaId"].Visible = false;
            dataGridView1.Columns["FracaoId"].Visible = false;

            dataGridView1.Columns["Data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns["Data"].ReadOnly = true;

            dataGridView1.Columns["Zona"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns["Zona"].ReadOnly = true;

            dataGridView1.Columns["Fracao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns["Fracao"].ReadOnly = true;

            dataGridView1.Columns["Permilagem"].DefaultCellStyle.Format = "N2";
            dataGridView1.Columns["Permilagem"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns["Permilagem"].ReadOnly = true;

            dataGridView1.Columns[COLUMN_VALUE].DefaultCellStyle.Format = "C2";
            dataGridView1.Columns[COLUMN_VALUE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // A cleared amount cell is written back to the source as 0 instead of a null value.
            dataGridView1.Columns[COLUMN_VALUE].DefaultCellStyle.DataSourceNullValue = 0;

            dataGridView1.Sort(dataGridView1.Columns["Fracao"], ListSortDirection.Ascending);
        }

        #endregion

        #region Events

        private async void frmVerbasExtraordinariasVer_Load(object sender, EventArgs e)
        {
            try
            {
                // `ConfigureAwait(true)` resumes on the UI thread, which the control assignments
                // below require.
                _budget = await _extraordinaryBudgetService.GetCommonholdExtraordinaryBudgetAsync(_id).ConfigureAwait(true);

                var commonhold = await ServiceCondominio.GetCondominioKey(_budget.CommonholdId).ConfigureAwait(true);

                var zones = _zonaController.GetZonasKeysByCondominio(commonhold);
                var units = _fracaoController.GetFracoesByCondominio(commonhold);

                txtCommonhold.Text = commonhold.Nome;
                txtValor.Text = _budget.Value.ToString();
                txtDescription.Text = _budget.Description;

                // The enum's numeric value picks the radio item, so 0 selects "Equitativa" and 1
                // selects "Proporcional", following the designer's item order.
                rblDistribution.SelectedIndex = (int)_budget.DistributionType;

                var q = _budget.Details.Select(x =>
                {
                    // If no zone or unit matches, this yields null and the property access below
                    // throws; the catch then logs the error and shows its message.
                    var zone = zones.FirstOrDefault(y => y.ID == x.ZoneId);
                    var unit = units.FirstOrDefault(y => y.ID == x.UnitId);

                    return new
                    {
                        x.Id,
                        ZonaId = x.ZoneId,
                        Zona = zone.Nome,
                        FracaoId = x.UnitId,
                        Fracao = unit.Nome,
                        unit.Permilagem,
                        Data = x.Date.ToString("Y"),
                        Valor = x.Value
                    };
                });

                _currentDataTable = q.ToDataTable();

                FillDataGridView(_currentDataTable);
            }
            catch (Exception ex)
            {
                log.Error(ex);

                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The hidden Id column can still be read, and it links the row back to its budget
            // detail.
            var id = (long)dataGridView1[dataGridView1.Columns["Id"].Index, e.RowIndex].Value;

            // Only the amount column is editable, so the edited cell is taken to be that column.
            var value = (decimal)dataGridView1[e.ColumnIndex, e.RowIndex].Value;

            var changedDetail = _budget.Details.FirstOrDefault(x => x.Id == id);
            changedDetail.Value = value;

            // The total is summed again over every row rather than adjusted by the difference. For
            // example, rows of 10, 20 and 30 with 20 changed to 25 give 65.
            var total = 0.0m;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                total += (decimal)row.Cells[COLUMN_VALUE].Value;
            }

            _budget.Value = total;

            txtValor.Text = total.ToString();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Persists the whole budget, including the recomputed total and the edited
                // details. On failure the error is logged and shown, and the form stays open.
                await _extraordinaryBudgetService.UpdateExtraordinaryBudgetAsync(_budget).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                log.Error(ex);

                MessageBox.Show(ex.Message);
            }
        }

        #endregion Events
    }
}

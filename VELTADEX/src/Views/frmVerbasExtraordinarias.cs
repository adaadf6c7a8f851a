/*
 * Lists a commonhold's extraordinary budgets in a grid by supplying the hooks of the generic
 * entity list form it derives from. Rows come from the extraordinary budget service through a
 * search filter, and deletion goes through the same service by integer id. The create and view
 * forms get the services provider, the report generator factory resolved in the constructor and
 * the token factory passed to it. Editing and the details view are switched off, and the edit hook
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.DTO;
using VELTADEX.Entities.Budgets;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Search;
using VELTADEX.Reports.Generators;
using VELTADEX.UIHelpers.Forms;
using Serilog;

namespace VELTADEX.Views
{
    public sealed class frmVerbasExtraordinarias : frmGenericEntityList<ExtraordinaryBudget, int>
    {
        private readonly ExtraordinaryBudgetService _extraordinaryBudgetService;
        private readonly IUsersService _usersService;
        /// <summary>
        /// Builds a report generator for a given cancellation source; handed unchanged to the
        /// create and view forms.
        /// </summary>
        private readonly Func<CancellationTokenSource, ReportGenerator> _reportGeneratorFactory;
        /// <summary>
        /// Kept here only to be forwarded to the create and view forms.
        /// </summary>
        private readonly Func<CancellationTokenSource> _tokenFactory;

        public frmVerbasExtraordinarias(IServicesProvider provider, Func<CancellationTokenSource> tokenFactory) : base(provider)
        {
            // Resolved once, so every create or view form opened later gets the same report
            // generator factory.
            _extraordinaryBudgetService = provider.Resolve<ExtraordinaryBudgetService>();
            _usersService = provider.Resolve<IUsersService>();
            _reportGeneratorFactory = provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>();
            _tokenFactory = tokenFactory;
            Text = "Verbas Extraordinárias";
            Icon = Properties.Resources.VELTADEX;
        }

        protected override bool AllowDeletions() => true;

        protected override bool AllowEdits() => false;

        protected override bool AllowDetails() => false;

        /// <summary>
        /// Deletion is enabled for the form, but this limits it to admins, reading the current user
        /// on each call.
        /// </summary>
        protected override bool CanUserDelete() => _usersService.User.IsAdmin;

        protected override DialogResult CallCreateForm(CondominioKey commonholdId, IServicesProvider servicesProvider)
        {
            // Modal and owned by this list; the dialog's result goes back to the caller, and the
            // form gets SelectedCommonhold.
            var form = new frmVerbasExtraordinariasCriar(servicesProvider, _reportGeneratorFactory, SelectedCommonhold, _tokenFactory);
            return form.ShowDialog(this);
        }

        protected override DialogResult CallEditForm(CondominioKey commonholdId, int id, IServicesProvider servicesProvider)
        {
            // Matches AllowEdits returning false; reaching this throws NotSupportedException.
            throw new NotSupportedException();
        }

        protected override void CallReadForm(CondominioKey commonholdId, int id, IServicesProvider servicesProvider)
        {
            // Modeless with this list as owner, so the list stays usable while a budget is open.
            var form = new frmVerbasExtraordinariasVer(id, servicesProvider, _reportGeneratorFactory, _tokenFactory);
            form.Show(this);
        }

        protected override async Task<bool> DeleteResourceAsync(int id)
        {
            // ConfigureAwait(true) resumes on the UI thread, so code after the await can touch the
            // form's controls.
            return await _extraordinaryBudgetService.DeleteCommonholdExtraordinaryBudgetAsync(id).ConfigureAwait(true);
        }

        protected override async Task<IEnumerable<ExtraordinaryBudget>> GetDataAsync(EntitySearchFilter filter)
        {
            return await _extraordinaryBudgetService.GetCommonholdExtraordinaryBudgetsAsync(filter).ConfigureAwait(true);
        }

        protected override string GetIdColumnName()
        {
            return "Id";
        }

        protected override void FormatDataGridView(DataGridView dataGridView)
        {
            // Names must match bound column names; the name indexer gives null for a missing
            // column, and the assignment then throws.
            dataGridView.Columns["DistributionType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView.Columns["DistributionType"].HeaderText = "Distribuição";

            dataGridView.Columns["StartDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView.Columns["StartDate"].HeaderText = "Inicio";

            dataGridView.Columns["Installments"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView.Columns["Installments"].HeaderText = "Prestações";

            dataGridView.Columns["Value"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // C2 shows the current culture's currency with two decimals, so 1234.5 is shown with
            // the currency sign and .50 cents, grouped per culture.
            dataGridView.Columns["Value"].DefaultCellStyle.Format = "C2";
            dataGridView.Columns["Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView.Columns["Value"].HeaderText = "Valor Total";

            // Fill gives the description the width left after the AllCells columns size to their
            // content.
            dataGridView.Columns["Description"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns["Description"].HeaderText = "Descrição";

            dataGridView.Columns["CreatedAt"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView.Columns["CreatedAt"].HeaderText = "Criado em";
            // "d" shows the short date only, dropping the time.
            dataGridView.Columns["CreatedAt"].DefaultCellStyle.Format = "d";

            // These columns stay in the grid but are hidden.
            dataGridView.Columns["CreatedBy"].Visible = false;
            dataGridView.Columns["ModifiedAt"].Visible = false;
            dataGridView.Columns["ModifiedBy"].Visible = false;
            dataGridView.Columns["CommonholdId"].Visible = false;
            dataGridView.Columns["Details"].Visible = false;

            // Orders rows newest first by creation date.
            dataGridView.Sort(dataGridView.Columns["CreatedAt"], System.ComponentModel.ListSortDirection.Descending);
        }
    }
}

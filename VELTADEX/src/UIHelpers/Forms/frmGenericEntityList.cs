/*
 * Base list screen for one entity type. The subclass supplies the query, the grid formatting, the
 * id column and the create, edit, read and delete actions. This class owns the commonhold picker,
 * the grid and the buttons. Each pick reloads the grid through GetDataAsync. Actions convert the
 * current row's id cell to TKey. Create always reloads afterwards, edit reloads only on OK, and
 * delete reloads only when DeleteResourceAsync returns true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controls;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.Shared;
using Serilog;

namespace VELTADEX.UIHelpers.Forms
{
    /// <summary>
    /// List screen of one kind of entity of a commonhold: pick the commonhold, then create, open,
    /// edit or delete rows. What each action does and which are offered comes from the subclass.
    /// </summary>
    public abstract class frmGenericEntityList<TEntity, TKey> : Form
    {
        /// <summary>
        /// ForContext of the closed generic type: static fields are per closed type, so each
        /// TEntity, TKey pair has its own logger.
        /// </summary>
        protected static readonly ILogger log = Log.ForContext(typeof(frmGenericEntityList<TEntity, TKey>));
        private readonly IServicesProvider _provider;
        private readonly ctlCommonholdAutoComplete _commonhold = new ctlCommonholdAutoComplete { Dock = DockStyle.Fill };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            RowHeadersVisible = false
        };
        private readonly Button _create = new Button { Text = "Novo", Dock = DockStyle.Right };
        private readonly Button _details = new Button { Text = "Ver", Dock = DockStyle.Right };
        private readonly Button _edit = new Button { Text = "Editar", Dock = DockStyle.Right };
        private readonly Button _delete = new Button { Text = "Apagar", Dock = DockStyle.Right };

        protected frmGenericEntityList(IServicesProvider provider)
        {
            _provider = provider;
            ClientSize = new System.Drawing.Size(800, 450);
            StartPosition = FormStartPosition.CenterParent;

            var top = new Panel { Dock = DockStyle.Top, Height = 28, Padding = new Padding(4) };
            top.Controls.Add(_commonhold);
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            bottom.Controls.AddRange(new Control[] { _create, _details, _edit, _delete });
            Controls.Add(_grid);
            Controls.Add(top);
            Controls.Add(bottom);

            _commonhold.Selected += async (s, e) => await RefreshDataAsync();
            _create.Click += async (s, e) => await CreateAsync();
            _details.Click += (s, e) => WithSelectedId(id => CallReadForm(SelectedCommonhold, id, _provider));
            _edit.Click += async (s, e) => await EditAsync();
            _delete.Click += async (s, e) => await DeleteAsync();
            _grid.CellDoubleClick += (s, e) =>
            {
                // A double click on the header row reports RowIndex -1 and does nothing.
                if (e.RowIndex < 0) return;
                // PerformClick raises Click only while the button is visible and enabled.
                // AllowEdits also sets the edit button's visibility on load, so the two stay in
                // step.
                if (AllowEdits()) _edit.PerformClick();
                else _details.PerformClick();
            };
            Load += async (s, e) =>
            {
                // Done on Load rather than in this constructor. Calling the abstract methods here
                // would run the subclass overrides before the subclass constructor has set its
                // fields.
                _edit.Visible = AllowEdits();
                _delete.Visible = AllowDeletions();
                _delete.Enabled = CanUserDelete();
                // Create stays off until a commonhold is picked. From then on RefreshDataAsync
                // sets it.
                _create.Enabled = false;
                await _commonhold.LoadDataAsync(_provider.Resolve<ICondominioService>()).ConfigureAwait(true);
            };
        }

        /// <summary>
        /// The commonhold picked at the top, null while none is.
        /// </summary>
        protected CondominioKey SelectedCommonhold => _commonhold.SelectedItem;

        protected abstract bool AllowDeletions();
        protected abstract bool AllowEdits();
        protected abstract bool AllowDetails();
        protected abstract bool CanUserDelete();
        protected abstract DialogResult CallCreateForm(CondominioKey commonholdId, IServicesProvider servicesProvider);
        protected abstract DialogResult CallEditForm(CondominioKey commonholdId, TKey id, IServicesProvider servicesProvider);
        protected abstract void CallReadForm(CondominioKey commonholdId, TKey id, IServicesProvider servicesProvider);
        protected abstract Task<bool> DeleteResourceAsync(TKey id);
        protected abstract Task<IEnumerable<TEntity>> GetDataAsync(EntitySearchFilter filter);
        protected abstract string GetIdColumnName();
        protected abstract void FormatDataGridView(DataGridView dataGridView);

        /// <summary>
        /// Reloads the grid with the picked commonhold's rows; empty while none is picked.
        /// </summary>
        public async Task RefreshDataAsync()
        {
            _create.Enabled = SelectedCommonhold != null;
            // Cleared before loading, so a failed load or an empty pick leaves the grid blank
            // instead of showing the previous commonhold's rows.
            _grid.DataSource = null;
            if (SelectedCommonhold == null) return;
            try
            {
                var data = await GetDataAsync(new EntitySearchFilter { CommonholdId = SelectedCommonhold.ID }).ConfigureAwait(true);
                // removeIgnored false keeps [Browsable(false)] properties as columns too, so
                // GetIdColumnName may name one of them. FormatDataGridView runs after binding,
                // when the columns exist.
                _grid.DataSource = data.ToDataTable(removeIgnored: false);
                FormatDataGridView(_grid);
            }
            catch (Exception ex)
            {
                log.Error(ex, "Erro ao carregar a lista");
                MessageBox.Show(this, "Ocorreu um erro ao carregar a lista.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async Task CreateAsync()
        {
            // The dialog's result is ignored, so the grid reloads even after a cancel.
            CallCreateForm(SelectedCommonhold, _provider);
            await RefreshDataAsync();
        }

        private async Task EditAsync()
        {
            var refresh = false;
            // WithSelectedId runs the lambda only when there is a current row. With none, refresh
            // stays false and nothing reloads.
            WithSelectedId(id => refresh = CallEditForm(SelectedCommonhold, id, _provider) == DialogResult.OK);
            if (refresh) await RefreshDataAsync();
        }

        private async Task DeleteAsync()
        {
            if (_grid.CurrentRow == null || !CanUserDelete()) return;
            if (MessageBox.Show(this, "Tem a certeza que pretende apagar o registo?", "Apagar", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // Convert.ChangeType converts the cell value, for example an int 42 to a long 42L when
            // TKey is long. A DBNull cell makes it throw.
            var id = (TKey)Convert.ChangeType(_grid.CurrentRow.Cells[GetIdColumnName()].Value, typeof(TKey));
            if (await DeleteResourceAsync(id).ConfigureAwait(true))
                await RefreshDataAsync();
            else
                MessageBox.Show(this, "Não foi possível apagar o registo.", "Apagar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void WithSelectedId(Action<TKey> action)
        {
            // With no current row, as after a reload to an empty list, the action is skipped
            // silently.
            if (_grid.CurrentRow == null) return;
            action((TKey)Convert.ChangeType(_grid.CurrentRow.Cells[GetIdColumnName()].Value, typeof(TKey)));
        }
    }
}

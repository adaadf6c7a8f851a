/*
 * Lists maintenance interventions in three grids split by status id: below 5 pending, exactly 5
 * finalized, above 5 paid. Init stores the caller's dependencies, loads technicians, priorities,
 * statuses and users in parallel, then calls RefreshList, which fetches interventions, turns their
 * ids into display names using those loaded lists and rebinds all three binding sources on the UI
 * thread. Double-clicking a row opens the intervention form, the Pagar button opens a payment form
 * chosen by intervention type, and a form closed with OK triggers RefreshList again. lblStatus
 * shows a spinner while loading, turns green on success and red on failure, and clicking it
 * without an image reruns Init.
 */
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Helpers;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Patterns.ResultObject;
using VELTADEX.Services.Entities;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Controls;
using VELTADEX.ViewModels;
using VELTADEX.Views.Maintenance;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Controls.Maintenance
{
    public partial class ctlListInterventions : UserControl
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is built only once, from the first
        /// priority list loaded, and later instances reuse it even if their priorities differ. Keys
        /// are priority names compared case-insensitively.
        /// </summary>
        private static Dictionary<string, Color> _priorityColors;

        private static readonly ILogger log = Serilog.Log.ForContext(typeof(ctlListInterventions));

        private Contracts.IServicesProvider _serviceProvider;
        private IFormOpener _formOpener;
        private IInterventionService _serviceIntervention;

        /// <summary>
        /// Lookup lists RefreshList uses to turn ids into names; _condominios comes from the
        /// caller, the others are filled by the Init tasks and stay null until those finish.
        /// </summary>
        private IEnumerable<CondominioKey> _condominios;
        private IEnumerable<Technician> _tecnicos;
        private IEnumerable<MaintenancePriority> _prioridades;
        private IEnumerable<MaintenanceStatus> _estados;
        private IEnumerable<VELTADEXUserKey> _users;

        public ctlListInterventions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens frmIntervention without an InterventionId, so the form starts empty, and hands it
        /// the loaded lists. The button stays disabled until a RefreshList succeeds.
        /// </summary>
        private void btnCriarIntervencao_Click(object sender, EventArgs e)
        {
            if (_serviceProvider == null || _condominios == null || _tecnicos == null)
            {
                MessageBox.Show("Ocorreu um erro ao iniciar controlo de intervenções!");
                log.Error("Dependências de ctlListInterventions não inicializadas.");
                return;
            }

            _formOpener.ShowDialog<frmIntervention>(this, 
                form =>
                {
                    form.Condominios = _condominios;
                    form.Tecnicos = _tecnicos;
                },
                (form, result) =>
                {
                    if (result == DialogResult.OK)
                    {
                        RefreshList();
                    }
                }
            );
        }

        /// <summary>
        /// Resets the status to the spinner and disables the create button first, so a retry
        /// started from lblStatus looks like a fresh load. An empty condominios list counts as a
        /// failure the same way a null one does, and the method then returns while the spinner is
        /// still showing.
        /// </summary>
        public void Init(Contracts.IServicesProvider provider, IFormOpener formOpener, IEnumerable<CondominioKey> condominios)
        {
            btnCreateIntervention.Enabled = false;
            lblStatus.Image = Properties.Resources.ajax_loader;
            lblStatus.BackColor = SystemColors.Control;

            try
            {
                if (provider == null || condominios == null || !condominios.Any())
                {
                    MessageBox.Show("Ocorreu um erro ao iniciar controlo de intervenções!");
                    log.Error("Dependências de ctlListInterventions não inicializadas.");
                    return;
                }

                _serviceProvider = provider;
                _formOpener = formOpener;

                _condominios = condominios;

                ITechnicianService serviceTechnician = provider.Resolve<ITechnicianService>();
                IMaintenancePriorityService serviceMaintenancePriority = provider.Resolve<IMaintenancePriorityService>();
                IMaintenanceStatusService serviceMaintenanceStatus = provider.Resolve<IMaintenanceStatusService>();
                _serviceIntervention = provider.Resolve<IInterventionService>();
                VELTADEXUserService serviceUsers = provider.Resolve<VELTADEXUserService>();

                // The WhenAll is not awaited, so Init returns before any data arrives; the four
                // loads run on thread-pool threads and the continuation decides between the red
                // state and RefreshList.
                Task.WhenAll(
                    Task.Run(async () =>
                    {
                        var result = await serviceTechnician.ListAsync();
                        // Materialized with ToList so the forms and RefreshList all read the same
                        // fixed snapshot.
                        _tecnicos = result
                            .OrderBy(x => x.Type)
                            .ThenBy(x => x.Name)
                            .ToList();
                    }),

                    Task.Run(async () =>
                    {
                        var result = await serviceMaintenancePriority.ListAsync();
                        _prioridades = result
                            .OrderBy(x => x.Name)
                            .ToList();
                        // The dictionary is built only when no earlier Init has built it.
                        if (_priorityColors == null)
                        {
                            // Grouping by name first means duplicate priority names keep the
                            // Options of the first entry instead of making ToDictionary throw.
                            // Options is parsed as a JSON object and its "color" value is read as
                            // a color name; for example, Options {"color":"Red"} gives
                            // Color.FromName("Red"), which is then lightened. Empty Options gives
                            // plain White, which is not lightened.
                            _priorityColors = _prioridades.GroupBy(p => p.Name, StringComparer.InvariantCultureIgnoreCase)
                                .ToDictionary(key => key.Key, value =>
                                {
                                    string style = value.First()?.Options;
                                    if (String.IsNullOrEmpty(style)) return Color.White;
                                    Color color = Color.FromName(JObject.Parse(style).Value<string>("color"));
                                    if (color == Color.Empty) color = Color.White;
                                    return ControlPaint.Light(color);
                                });
                        }
                    }),

                    Task.Run(async () =>
                    {
                        var result = await serviceMaintenanceStatus.ListAsync();
                        // Only statuses with Id below 5, the pending range, are kept for the
                        // Status name lookup in RefreshList.
                        _estados = result.Where(x => x.Id < 5)
                            .OrderBy(x => x.Name)
                            .ToList();
                    }),

                    Task.Run(() =>
                    {
                        // ListKeys is synchronous; wrapping it in Task.Run lets it run alongside
                        // the three async loads.
                        _users = serviceUsers.ListKeys().ToList();
                    })
                    ).ContinueWith(task =>
                    {
                        // IsFaulted is true when any of the four tasks threw, and task.Exception
                        // collects all of their errors. The continuation runs off the UI thread,
                        // so the label can only be changed through Invoke.
                        if (task.IsFaulted)
                        {
                            log.Error(task.Exception, "Erro ao carregar dados de intervenções.");
                            Invoke((Action)(() =>
                            {
                                lblStatus.Image = null;
                                lblStatus.BackColor = Color.Red;
                            }));
                            return;
                        }
                        // Called from a thread-pool thread; RefreshList checks InvokeRequired
                        // itself before it touches any control.
                        RefreshList();
                    });
            }
            catch(MaintenanceAPIException ex)
            {
                // Only a MaintenanceAPIException thrown synchronously, while resolving services or
                // starting the tasks, reaches this block. Errors inside the tasks go through the
                // IsFaulted branch above. This block runs on the caller's thread, so the label is
                // set directly.
                log.Error(ex.Details, ex);
                lblStatus.Image = null;
                lblStatus.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it; the rebinding happens whenever the fetch
        /// completes. Each intervention becomes a view model. AgeInDays is the number of whole days
        /// since creation, so a record created 3 days and 20 hours ago shows 3. A missing
        /// technician shows "--- Por Atribuir ---". CreatedBy is matched against user names; a
        /// non-empty name with no match shows "Técnico" and an empty one shows an empty string.
        /// Rows are sorted by Id, newest first.
        /// </summary>
        private async void RefreshList()
        {
            try
            {
                // When RefreshList is started from the Init continuation, the code after this
                // await may run on a thread-pool thread, which is why the action below is
                // marshalled.
                var result = (await _serviceIntervention.ListAsync()).ToList();
                List<InterventionListViewModel> models = result.Select(sel => new InterventionListViewModel
                {
                    Id = sel.Id,
                    Type = (InterventionListViewModel.Types)sel.Type,
                    AgeInDays = (DateTime.Now - sel.CreatedOn).Days,
                    Commonhold = _condominios.FirstOrDefault(x => x.ID == sel.CommonholdId)?.ToString(),
                    CreationDate = sel.CreatedOn,
                    Priority = _prioridades.FirstOrDefault(x => x.Id == sel.PriorityId)?.Name,
                    StatusId = sel.StatusId,
                    Status = _estados.FirstOrDefault(x => x.Id == sel.StatusId)?.Name,
                    Technician = _tecnicos.FirstOrDefault(x => x.Id == sel.TechnicianId)?.Name
                        ?? "--- Por Atribuir ---",
                    User = _users.FirstOrDefault(x => x.Nome == sel.CreatedBy)?.Nome ??
                    (string.IsNullOrEmpty(sel.CreatedBy) ? string.Empty : "Técnico")
                }).OrderByDescending(x => x.Id).ToList();

                // The header filters are switched on only now that data exists, and only for the
                // pending grid's columns; the designer leaves them all disabled.
                Action action = () => {
                    pedidoTextBoxColumn.FilteringEnabled = true;
                    condominioTextBoxColumn.FilteringEnabled = true;
                    prioridadeTextBoxColumn.FilteringEnabled = true;
                    tecnicoTextBoxColumn.FilteringEnabled = true;
                    estadoTextBoxColumn.FilteringEnabled = true;

                    // Each row lands in exactly one grid. For example, StatusId 3 goes to pending,
                    // 5 to finalized and 7 to paid.
                    var pending = models.Where(x => x.StatusId < 5).ToList();
                    // A new InterventionList replaces the previous data, and clearing Filter drops
                    // any header filter left over from the last binding.
                    pendingInterventionListBindingSource.DataSource = new InterventionList(pending);
                    pendingInterventionListBindingSource.Filter = String.Empty;

                    var finalized = models.Where(x => x.StatusId == 5).ToList();
                    finalizedInterventionListBindingSource.DataSource = new InterventionList(finalized);
                    finalizedInterventionListBindingSource.Filter = String.Empty;

                    var paid = models.Where(x => x.StatusId > 5).ToList();
                    paidInterventionListBindingSource.DataSource = new InterventionList(paid);
                    paidInterventionListBindingSource.Filter = String.Empty;

                    // The enabled create button also acts as the "data loaded" flag that the
                    // double-click handlers check.
                    lblStatus.Image = null;
                    lblStatus.BackColor = Color.Green;
                    btnCreateIntervention.Enabled = true;
                };
                if (InvokeRequired)
                {
                    Invoke(action);
                }
                else
                {
                    action();
                }
            }
            catch (MaintenanceAPIException ex)
            {
                log.Error(ex.Details, ex);
                // May run on a thread-pool thread after the await, so the UI reset goes through
                // InvokeIfRequired.
                this.InvokeIfRequired(() =>
                {
                    lblStatus.Image = null;
                    lblStatus.BackColor = Color.Red;
                    btnCreateIntervention.Enabled = false;
                });
            }
        }

        /// <summary>
        /// Once a data source is bound, each filter column's header cell is replaced by a filter
        /// header cell built from the existing one, so the header filter works on this grid.
        /// Nothing is done while DataSource is null.
        /// </summary>
        private void dgvPendentes_BindingContextChanged(object sender, EventArgs e)
        {
            if (dgvPendentes.DataSource == null)
            {
                return;
            }

            foreach (DataGridViewColumn col in dgvPendentes.Columns)
            {
                if (col is DataGridViewFilterTextBoxColumn)
                {
                    col.HeaderCell = new DataGridViewFilterColumnHeaderCell(col.HeaderCell);
                }
                else if (col is DataGridViewAutoFilterTextBoxColumn)
                {
                    col.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(col.HeaderCell);
                }
            }

            dgvPendentes.AutoResizeColumns();
        }

        /// <summary>
        /// Clicks on the header row or the row-header column give an index of -1 and are ignored,
        /// as are button cells. A disabled create button means the last load failed, so the form is
        /// not opened.
        /// </summary>
        private void dgvPendentes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && !(dgvPendentes[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell))
            {
                if (_serviceProvider == null || _condominios == null || _tecnicos == null || !btnCreateIntervention.Enabled)
                {
                    MessageBox.Show("Ocorreu um erro ao iniciar controlo de intervenções!");
                    log.Error("Dependências de ctlListInterventions não inicializadas.");
                    return;
                }

                // Reads the intervention id from the Pedido column, which is bound to "Id".
                int interventionId = (int)dgvPendentes[pedidoTextBoxColumn.Index, e.RowIndex].Value;

                _formOpener.ShowDialog<frmIntervention>(this,
                    form =>
                    {
                        form.Condominios = _condominios;
                        form.Tecnicos = _tecnicos;
                        form.InterventionId = interventionId;
                    },
                    (form, result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            RefreshList();
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Colors the priority cell of each new row. The rows run from RowIndex to RowIndex +
        /// RowCount - 1; for example, RowIndex 0 and RowCount 12 colors rows 0 to 11.
        /// </summary>
        private void dgvPendentes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int row = e.RowIndex; row < e.RowIndex + e.RowCount; row++)
            {
                var cell = dgvPendentes.Rows[row].Cells[prioridadeTextBoxColumn.Name];
                cell.Style.BackColor = GetPriorityColor(cell.Value as string);
            }
        }

        /// <summary>
        /// Same header-cell swap as in the pending grid, applied to the finalized grid.
        /// </summary>
        private void dgvFinalized_BindingContextChanged(object sender, EventArgs e)
        {
            if (dgvFinalized.DataSource == null)
            {
                return;
            }

            foreach (DataGridViewColumn col in dgvFinalized.Columns)
            {
                if (col is DataGridViewFilterTextBoxColumn)
                {
                    col.HeaderCell = new DataGridViewFilterColumnHeaderCell(col.HeaderCell);
                }
                else if (col is DataGridViewAutoFilterTextBoxColumn)
                {
                    col.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(col.HeaderCell);
                }
            }

            dgvFinalized.AutoResizeColumns();
        }

        /// <summary>
        /// Same flow as the pending grid, reading the id from the finalized grid's Pedido column.
        /// </summary>
        private void dgvFinalized_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && !(dgvFinalized[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell))
            {
                if (_serviceProvider == null || _condominios == null || _tecnicos == null || !btnCreateIntervention.Enabled)
                {
                    MessageBox.Show("Ocorreu um erro ao iniciar controlo de intervenções!");
                    log.Error("Dependências de ctlListInterventions não inicializadas.");
                    return;
                }

                int interventionId = (int)dgvFinalized[pedidoTextBoxColumn1.Index, e.RowIndex].Value;

                _formOpener.ShowDialog<frmIntervention>(this,
                    form =>
                    {
                        form.Condominios = _condominios;
                        form.Tecnicos = _tecnicos;
                        form.InterventionId = interventionId;
                    },
                    (form, result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            RefreshList();
                        }
                    }
                );
            }
        }

        private void dgvFinalized_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int row = e.RowIndex; row < e.RowIndex + e.RowCount; row++)
            {
                var cell = dgvFinalized.Rows[row].Cells[prioridadeTextBoxColumn1.Name];
                cell.Style.BackColor = GetPriorityColor(cell.Value as string);
            }
        }

        /// <summary>
        /// CellContentClick also fires for text cells, so only clicks on a button cell are handled,
        /// and in this grid that is the Pagar column. An Internal intervention opens
        /// frmInterventionPayment; every other type opens frmInterventionExternalPayment. Both
        /// receive the bound view model itself.
        /// </summary>
        private void dgvFinalized_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgvFinalized[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell)
            {
                var intervention = dgvFinalized.Rows[e.RowIndex].DataBoundItem as InterventionListViewModel;

                if (intervention.Type == InterventionListViewModel.Types.Internal)
                {
                    _formOpener.ShowDialog<frmInterventionPayment>(this,
                        form =>
                        {
                            form.Intervention = intervention;
                        },
                        (form, result) =>
                        {
                            if (result == DialogResult.OK)
                            {
                                RefreshList();
                            }
                        }
                    );
                }
                else
                {
                    _formOpener.ShowDialog<frmInterventionExternalPayment>(this,
                        form =>
                        {
                            form.Intervention = intervention;
                        },
                        (form, result) =>
                        {
                            if (result == DialogResult.OK)
                            {
                                RefreshList();
                            }
                        }
                    );
                }
            }
        }

        /// <summary>
        /// Same header-cell swap, applied to the paid grid.
        /// </summary>
        private void dgvPaidInterventions_BindingContextChanged(object sender, EventArgs e)
        {
            if (dgvPaidInterventions.DataSource == null)
            {
                return;
            }

            foreach (DataGridViewColumn col in dgvPaidInterventions.Columns)
            {
                if (col is DataGridViewFilterTextBoxColumn)
                {
                    col.HeaderCell = new DataGridViewFilterColumnHeaderCell(col.HeaderCell);
                }
                else if (col is DataGridViewAutoFilterTextBoxColumn)
                {
                    col.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(col.HeaderCell);
                }
            }

            dgvPaidInterventions.AutoResizeColumns();
        }

        /// <summary>
        /// Same flow as the other grids, reading the id from the paid grid's Pedido column.
        /// </summary>
        private void dgvPaidInterventions_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && !(dgvPaidInterventions[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell))
            {
                if (_serviceProvider == null || _condominios == null || _tecnicos == null || !btnCreateIntervention.Enabled)
                {
                    MessageBox.Show("Ocorreu um erro ao iniciar controlo de intervenções!");
                    log.Error("Dependências de ctlListInterventions não inicializadas.");
                    return;
                }

                int interventionId = (int)dgvPaidInterventions[pedidoTextBoxColumn2.Index, e.RowIndex].Value;

                _formOpener.ShowDialog<frmIntervention>(this,
                    form =>
                    {
                        form.Condominios = _condominios;
                        form.Tecnicos = _tecnicos;
                        form.InterventionId = interventionId;
                    },
                    (form, result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            RefreshList();
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Same priority coloring, using the paid grid's priority column.
        /// </summary>
        private void dgvPaidInterventions_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int row = e.RowIndex; row < e.RowIndex + e.RowCount; row++)
            {
                var cell = dgvPaidInterventions.Rows[row].Cells[prioridadeTextBoxColumn2.Name];
                cell.Style.BackColor = GetPriorityColor(cell.Value as string);
            }
        }

        /// <summary>
        /// Returns White when the name is null or when the color map has not been built yet.
        /// Because the dictionary's comparer ignores case, "urgente" finds the entry for "Urgente".
        /// </summary>
        private Color GetPriorityColor(string priority)
        {
            if (priority != null && _priorityColors != null && _priorityColors.ContainsKey(priority))
            {
                return _priorityColors[priority];
            }

            return Color.White;
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
            // Image is null both after a failure (red) and after a successful load (green), so a
            // click in either state reruns Init with the stored dependencies. While the spinner
            // shows, clicks do nothing.
            if (lblStatus.Image == null)
            {
                Init(_serviceProvider, _formOpener, _condominios);
            }
        }


        /// <summary>
        /// Asks for two confirmations before deleting. On success, the row is removed from the
        /// pending grid directly instead of reloading through RefreshList. On failure, the
        /// service's message is shown and the row stays.
        /// </summary>
        private async void deleteInterventionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPendentes.CurrentRow == null)
            {
                return;
            }

            if (MessageBox.Show("Tem a certeza que pretende remover a intervenção?", "Remover intervenção", MessageBoxButtons.YesNo) != DialogResult.Yes ||
                MessageBox.Show(
                    "Ao remover a intervenção não será possível recuperá-la." +
                        Environment.NewLine +
                    "Pretende continuar?",
                    "Remover intervenção", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            var intervention = dgvPendentes.CurrentRow.DataBoundItem as InterventionListViewModel;
            IResult result = await _serviceIntervention.DeleteAsync(intervention.Id);
            if (result.Success)
            {
                var currentRow = dgvPendentes.CurrentRow;
                dgvPendentes.ClearSelection();
                dgvPendentes.Rows.Remove(currentRow);
            }
            else
            {
                MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Makes the clicked row current on any mouse button, so the context-menu delete acts on
        /// the row under the mouse. A click on the row header picks the first visible column. A
        /// click on the column header clears the current cell, so the delete handler then returns
        /// early.
        /// </summary>
        private void dgvPendentes_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dgvPendentes.CurrentCell = dgvPendentes[e.ColumnIndex >= 0 ? e.ColumnIndex : dgvPendentes.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index, e.RowIndex];
            }
            else
            {
                dgvPendentes.CurrentCell = null;
            }
        }
    }
}

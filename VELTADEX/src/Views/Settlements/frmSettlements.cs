using VELTADEX.Controls;
using VELTADEX.DTO;
using VELTADEX.Entities.Settlements;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Settlements;
using VELTADEX.Shared;
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Views.Settlements
{
    public partial class frmSettlements : Form
    {
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(frmSettlements));

        private readonly IFormOpener _formOpener;
        private readonly SettlementService _serviceSettlement;
        private readonly ChargeService _serviceCharge;
        private readonly ICondominioService _serviceCondominio;
        private readonly VELTADEX.Documents.DocumentManager _documentManager;
        private CondominioKey _current;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="formOpener"></param>
        /// <param name="condominioService"></param>
        /// <param name="settlementService"></param>
        /// <param name="chargeService"></param>
        /// <param name="documentManager"></param>
        public frmSettlements(
            IFormOpener formOpener,
            ICondominioService condominioService,
            SettlementService settlementService,
            ChargeService chargeService,
            VELTADEX.Documents.DocumentManager documentManager)
        {
            InitializeComponent();
            _formOpener = formOpener;
            _serviceCondominio = condominioService;
            _serviceSettlement = settlementService;
            _serviceCharge = chargeService;
            _documentManager = documentManager;
            // Mono's grid never asks for a row's menu (RowContextMenuStripNeeded): the grid carries it, for its current row.
            dgvSettlements.ContextMenuStrip = contextDgv;
        }

        /// <summary>
        /// loads the condominios and sets the data source
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void frmSettlements_Load(object sender, EventArgs e)
        {
            // Only condominios in the InVigor state are offered; agreements of other buildings
            // cannot be listed from this screen.
            var condominioList = await _serviceCondominio.GetCondominios(CondominioKey.EstadoCondominio.InVigor);
            // The placeholder sits at index 0 with ID "-1", so btnLoad_Click treats SelectedIndex
            // 0 as "nothing selected" and loads nothing.
            condominioList.Insert(0, new CondominioKey()
            {
                ID = "-1",
                Nome = "Seleccione um condomínio"
            });
            cbCondominio.DataSource = condominioList;
            cbCondominio.ValueMember = "ID";
            // With an empty DisplayMember the combo shows each item's ToString text.
            cbCondominio.DisplayMember = string.Empty;
            // Creating an agreement needs a loaded condominio in _current, so the button stays off
            // until a load succeeds.
            btnCriar.Enabled = false;
        }

        /// <summary>
        /// Loads the data from the api
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnLoad_Click(object sender, EventArgs e)
        {
            try{
                // Index 0 is the placeholder; an empty list gives -1 and also falls to the else
                // branch.
                if (cbCondominio.SelectedIndex > 0)
                {
                    var cond = cbCondominio.SelectedItem as CondominioKey;
                    List<Settlement> settlements = await _serviceSettlement.GetSettlementsAsync(
                        new FilterSettlement()
                        {
                            CommonholdId = cond.ID,
                            Status = chkAll.Checked == false ? (Settlement.SettlementStatus?)Settlement.SettlementStatus.Active : null
                        }).ConfigureAwait(false);

                    // Sorted by holder name, then by Id so holders with several agreements keep a
                    // fixed order. A null Holder would throw here. It is made a list, as Mono's
                    // BindingSource rewinds the sequence it is given.
                    var settlementList = settlements.OrderBy(sel => sel.Holder.Name).ThenBy(sel => sel.Id).ToList();
                    this.InvokeIfRequired(() =>
                    {
                        // An empty result clears the grid rather than binding an empty list.
                        if (settlementList.Any())
                        {
                            settlementBindingSource.DataSource = settlementList;
                        }
                        else
                        {
                            settlementBindingSource.Clear();
                        }
                        btnCriar.Enabled = true;
                    });
                    // _current is set only after a load with a real selection, so btnCriar always
                    // creates for the last loaded condominio, not whatever the combo now shows.
                    this._current = cond;
                }
                else
                {
                    this.InvokeIfRequired(() =>
                    {
                        settlementBindingSource.Clear();
                        btnCriar.Enabled = false;
                    });
                }
            }
            catch (Exception ex)
            {
                log.Error(ex, "frmSettlement onLoad");
                // Rethrowing from an async void handler goes to the UI thread's unhandled
                // exception handling rather than back to the caller.
                throw;
            }
        }

        /// <summary>
        /// Open the settlement types form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            _formOpener.ShowDialog<frmSettlementTypes>(this, null,
            (form, result) =>
            {
                if (result == DialogResult.OK)
                {
                    // Save runs only after the dialog returned OK, which the types form sets from
                    // its own Save event.
                    form.Save();
                }
            });
        }

        /// <summary>
        /// Process if Edit or History button are clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSettlements_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            bool validClick = e.RowIndex >= 0 && (e.ColumnIndex >= 0);
            var dgv = sender as DataGridView;

            // Only the button columns are handled here; clicks on other cells are left to the
            // double-click handler.
            if (validClick && this.EditarButtonColumn.Index == e.ColumnIndex) // Editar Button
            {
                var settlement = dgv[e.ColumnIndex, e.RowIndex].OwningRow.DataBoundItem as Settlement;
                if (settlement != null)
                {
                    using (var editSettlementForm = new frmEditSettlement(_serviceSettlement, _serviceCharge, _documentManager, settlement))
                    {
                        if (editSettlementForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // Reloading with the current filter shows the edited agreement as
                            // stored and drops it if it is no longer Pending.
                            this.btnLoad_Click(sender, e);
                        }
                    }
                }
            }
            else if (validClick && this.analisarButtonColumn.Index == e.ColumnIndex) // Historico Button
            {
                var settlement = dgv[e.ColumnIndex, e.RowIndex].OwningRow.DataBoundItem as Settlement;
                if (settlement != null)
                {
                    using (var historyForm = new frmSettlementHistory(_serviceCondominio, settlement))
                    {
                        historyForm.ShowDialog(this);
                    }
                }
            }
            else if (validClick && this.Document.Index == e.ColumnIndex) // Documento Button
            {
                // The Document column always holds DataGridViewDisableButtonCell cells; a disabled
                // cell means the agreement has no document.
                DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)dgv[e.ColumnIndex, e.RowIndex];
                if (cell.Enabled)
                {
                    try
                    {
                        // This takes the current row rather than e.RowIndex; with full-row
                        // selection, clicking the cell normally makes its row current.
                        Settlement settlement = dgv.CurrentRow.DataBoundItem as Settlement;
                        _documentManager.OpenIndex(settlement.Document);
                    }
                    catch (Exception ex)
                    {
                        // Failure to open the document is only logged; the user gets no message.
                        log.Error(ex, "frmSettlement dgvSettlements onCellContentClick");
                    }

                }
            }
        }

        /// <summary>
        /// Open the create settlement form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCriar_Click(object sender, EventArgs e)
        {
            // The form is given the condominio key rather than a settlement, so it opens to create
            // a new agreement.
            using (var editSettlementForm = new frmEditSettlement(_serviceSettlement, _serviceCharge, _documentManager, _current))
            {
                if (editSettlementForm.ShowDialog(this) == DialogResult.OK)
                {
                    this.btnLoad_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Attach context menu strip to datagridview rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSettlements_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = this.contextDgv;
        }

        /// <summary>
        /// Delete the selected settlement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void tsApagarAcordo_Click(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = this.dgvSettlements.CurrentRow;
            // No current row, for example in an empty grid, means nothing to delete.
            if (currentRow == null) { return; }
            if (MessageBox.Show("Tem a certeza que pretende remover o acordo?", "Remover acordo", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Ao remover o acordo não será possível recuperá-lo." + Environment.NewLine + "Pretende continuar?", "Remover acordo", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    var result = await _serviceSettlement.Delete(currentRow.DataBoundItem as Settlement);
                    if (result.Success)
                    {
                        dgvSettlements.ClearSelection();
                        // On success only the agreement leaves the grid's list (Mono's bound grid removes another row through Rows); no reload is done.
                        settlementBindingSource.Remove(currentRow.DataBoundItem);
                    }
                    else
                    {
                        MessageBox.Show(result.Message, "Ocorreu um erro ao apagar o acordo");
                    }
                }
            }
        }

        /// <summary>
        /// Formatting cell values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSettlements_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Only the Status column is formatted; negative indexes are header cells.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgvSettlements.Columns[e.ColumnIndex].Name == Status.Name)
                {
                    // Get the description Attribute
                    Settlement.SettlementStatus enumType = (Settlement.SettlementStatus)e.Value;
                    e.Value = enumType.GetDescription();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex, "frmSettlement dgvSettlements CellFormatting");
            }
        }
        #region events functions
        /// <summary>
        /// Execution of functions that are needed after the Rows were added
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSettlements_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // RowsAdded also fires while there is no data source; those rows have no settlement to
            // inspect.
            if (dgvSettlements.DataSource != null)
            {
                try
                {
                    for (int rowIdx = e.RowIndex; rowIdx < e.RowIndex + e.RowCount; rowIdx++)
                    {
                        DataGridViewRow row = dgvSettlements.Rows[rowIdx];
                        var documentCell = ((DataGridViewDisableButtonCell)row.Cells[Document.Name]);
                        // Disabled by default, enabled only when the settlement has a non-blank
                        // document reference.
                        documentCell.Enabled = false;

                        var settlement = row.DataBoundItem as Settlement;
                        if (settlement != null)
                        {
                            if (!string.IsNullOrWhiteSpace(settlement.Document))
                            {
                                documentCell.Enabled = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SharedExtensions.Error(log, ex);
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
        #region AskAll
        /// <summary>
        /// On Check or Uncheck the All checkbox, reload the datagridview in order to perform the correct query.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the filter reloads at once; with no condominio chosen this only clears the
            // grid.
            btnLoad_Click(sender, e);
        }
        #endregion
        #region Doubleclick fuctions

        /// <summary>
        /// Double click for opening the Edit Settlement form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSettlements_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool validClick = e.RowIndex >= 0 && (e.ColumnIndex >= 0);
            var dgv = sender as DataGridView;
            // Both button columns are excluded so a double-click on them does not open an edit on
            // top of the button action. The Document column is not excluded, so a double-click
            // there opens the edit form.
            if (validClick && e.ColumnIndex != this.EditarButtonColumn.Index && e.ColumnIndex != this.analisarButtonColumn.Index)
            {
                //Editar
                var settlement = dgv[e.ColumnIndex, e.RowIndex].OwningRow.DataBoundItem as Settlement;
                if (settlement != null)
                {
                    using (var editSettlementForm = new frmEditSettlement(_serviceSettlement, _serviceCharge, _documentManager, settlement))
                    {
                        if (editSettlementForm.ShowDialog(this) == DialogResult.OK)
                        {
                            this.btnLoad_Click(sender, e);
                        }
                    }
                }
            }
        }
        #endregion

    }
}

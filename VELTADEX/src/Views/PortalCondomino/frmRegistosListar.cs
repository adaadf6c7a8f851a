/*
 * Lists portal access requests in a grid, filtered by date range, fiscal number, email, status,
 * building and a deleted flag, and lets the user edit or remove each one. On load the form fills
 * the status and building combo boxes, shows a total count, then loads the requests that are not
 * finalized. The filter button builds a FilterUserAccessRequest from the controls and calls
 * LoadRegistos again. Each load replaces the grid's DataSource, and the RowsAdded handler then
 * sets every row's Atualizar and Remover button state and the colour of its status cell. Editing
 * opens frmRegistosEditar through the form opener, and removal marks the request deleted through
 * the service.
 */
using VELTADEX.Controls;
using VELTADEX.DTO;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.PortalCondomino.Client.Admin;
using VELTADEX.PortalCondomino.Client.Admin.Models;
using VELTADEX.PortalCondomino.Client.Admin.Services;
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Views.PortalCondomino
{
    public partial class frmRegistosListar : Form
    {
        /// <summary>
        /// Static logger shared by all instances of the form, used when the RowsAdded handler
        /// fails.
        /// </summary>
        protected static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(frmRegistosListar));

        #region Private Members
        /// <summary>
        /// Dependencies are set once in the constructor. The request service feeds the status list,
        /// the counts, the searches and the status change.
        /// </summary>
        readonly UserAccessRequestService _serviceUAR;
        readonly ICondominioService _serviceCondominio;
        readonly IFormOpener _formOpener;
        #endregion

        /// <summary>
        /// InitializeComponent runs first, so the controls exist before any dependency is stored.
        /// </summary>
        public frmRegistosListar(UserAccessRequestService userAccessRequestService, ICondominioService condominioService, IFormOpener formOpener)
        {
            InitializeComponent();
            this._serviceUAR = userAccessRequestService;
            this._serviceCondominio = condominioService;
            this._formOpener = formOpener;
        }

        private async void frmRegistosListar_Load(object sender, EventArgs e)
        {
            // Estados
            List<VELTADEXKey<int>> status = _serviceUAR.GetRequestStatusDataSource().ToList();
            status.Insert(0, new VELTADEXKey<int> { ID = -2, Nome = "--- Todos ---" });
            status.Insert(0, new VELTADEXKey<int> { ID = -1, Nome = "--- Pendente ---" });
            cbEstados.DataSource = status;
            cbEstados.ValueMember = "ID";
            cbEstados.DisplayMember = "Nome";
            // Condominios
            List<CondominioKey> condominios = (await _serviceCondominio.GetCondominios(CondominioKey.EstadoCondominio.EmProducao)).ToList();
            // btnFilter_Click treats this entry by its index 0, not by its "-1" ID.
            condominios.Insert(0, new CondominioKey { ID = "-1", Nome = "--- Todos ---" });
            cbCondominio.DataSource = condominios;
            cbCondominio.ValueMember = "ID";
            // With an empty DisplayMember, the ComboBox shows each item's ToString().
            cbCondominio.DisplayMember = string.Empty;

            // The total counts finalized but not deleted requests, whatever the filters say. The
            // label update is marshalled back with Invoke because it runs on a pool thread.
            await Task.Run(async () =>
            {
                int countTotal = await _serviceUAR.Count(new FilterUserAccessRequest { ShowFinalized = true, ShowDeleted = false });

                // Actualizar Contadores
                this.Invoke((Action)(() =>
                {
                    lblTotalUsersValue.Text = countTotal.ToString();
                }));
            });
            lblSelectedUsersValue.Text = "0";

            // Carregar dados
            await LoadRegistos(new FilterUserAccessRequest { ShowFinalized = false, ShowDeleted = chkActive.Checked });
        }

        /// <summary>
        /// Awaits the service search, then binds the full result to the grid. The filter is passed
        /// through unchanged, so the caller decides what a search returns.
        /// </summary>
        private async Task LoadRegistos(FilterUserAccessRequest filter)
        {
            Action setData;
            // The results are copied into a list before binding, so the grid holds a snapshot that
            // does not change until the next call.
            IEnumerable<UserAccessRequest> data = await _serviceUAR.Find(filter);
            setData = new Action(() =>
            {
                // Replacing the DataSource raises RowsAdded for every row, which sets the
                // button states and colours.
                dgvRegistos.DataSource = new BindingList<UserAccessRequest>(data.ToList());
            });
            // DataSource must be set on the UI thread.
            if (this.InvokeRequired)
                this.Invoke(setData);
            else
                setData();
        }

        /// <summary>
        /// Reads every filter control at click time. The edit dialog also calls this handler with
        /// null arguments to refresh the grid.
        /// </summary>
        private async void btnFilter_Click(object sender, EventArgs e)
        {
            // cbEstados is bound to VELTADEXKey<int> with ValueMember "ID", so the selected value
            // is an int.
            int status = (int)cbEstados.SelectedValue;
            var filter = new FilterUserAccessRequest
            {
                Email = txtMail.Text,
                FiscalNumber = txtNIF.Text,
                Commonhold = cbCondominio.SelectedIndex == 0 ? null : cbCondominio.SelectedValue.ToString(),
                MinDate = chkMin.Checked ? dtpMin.Value : (DateTime?)null,
                MaxDate = chkMax.Checked ? dtpMax.Value : (DateTime?)null,
                Status = status >= 0 ? status : (int?)null,
                ShowFinalized = status == -2 || status == (int)UserAccessRequest.RequestStatus.Ok,
                ShowDeleted = chkActive.Checked
            };
            await LoadRegistos(filter);
        }

        /// <summary>
        /// Only the Status column is changed. All other cells keep their default formatting.
        /// </summary>
        private void dgvRegistos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex].Name == statusDataGridViewTextBoxColumn.Name && e.Value != null)
            {
                // The Status cell must hold a RequestStatus; it is displayed by its Name.
                e.Value = ((UserAccessRequest.RequestStatus)e.Value).Name;
            }
        }

        /// <summary>
        /// The pickers start disabled and follow their checkbox. The filter reads the checkbox, not
        /// the picker's Enabled state.
        /// </summary>
        private void chkMin_CheckedChanged(object sender, EventArgs e)
        {
            dtpMin.Enabled = chkMin.Checked;
        }

        private void chkMax_CheckedChanged(object sender, EventArgs e)
        {
            dtpMax.Enabled = chkMax.Checked;
        }


        /// <summary>
        /// Handles the Atualizar and Remover button columns. Clicks on any other cell do nothing.
        /// </summary>
        private async void dgvRegistos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn selectedColumn = dgvRegistos.Columns[e.ColumnIndex];
            // A negative RowIndex is a header click. Clicks on disabled buttons are ignored.
            if (e.RowIndex >= 0 &&
                selectedColumn is DataGridViewDisableButtonColumn column &&
                ((DataGridViewDisableButtonCell)dgvRegistos[e.ColumnIndex, e.RowIndex]).Enabled)
            {
                // The request behind the clicked row is taken from the binding, so it is the same
                // object the grid displays.
                UserAccessRequest selectedRequest = dgvRegistos.Rows[e.RowIndex].DataBoundItem as UserAccessRequest;

                if (string.Compare(column.Name, atualizarDataGridViewButtonColumn.Name) == 0)
                {
                    if (selectedRequest.Status != UserAccessRequest.RequestStatus.Deleted)
                    {
                        // The first callback hands the request to the dialog before it shows. The
                        // second callback receives the dialog result.
                        _formOpener.ShowDialog<frmRegistosEditar>(this, (form) =>
                        {
                            form.CurrentRequest = selectedRequest;
                        }, (form, result) =>
                        {
                            if (result == DialogResult.OK)
                            {
                                // This reruns the search with the current filter controls so the
                                // edited row is refreshed.
                                this.btnFilter_Click(null, null);
                            }
                        });
                    }
                }
                else if (string.Compare(column.Name, removerDataGridViewButtonColumn.Name) == 0)
                {
                    // Removal goes ahead only after the user confirms with Yes.
                    if (MessageBox.Show("Tem a certeza que pretende remover o pedido de acesso ao Portal?", "Remover registo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (await _serviceUAR.ToggleStatus(selectedRequest.Id, UserAccessRequest.RequestStatus.Deleted))
                        {
                            // The row is dropped locally only when the service reports success.
                            // The grid and the total label are not reloaded.
                            dgvRegistos.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs for each batch of new rows. Atualizar is enabled unless the request is Deleted.
        /// Remover is enabled unless the request is Ok, OkAutomatico or Deleted.
        /// </summary>
        private void dgvRegistos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added while no data source is set have no bound request.
            if (dgvRegistos.DataSource is null) return;
            try
            {
                // Covers the new batch only. For example, RowIndex 3 with RowCount 2 visits rows 3
                // and 4.
                for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                {
                    UserAccessRequest request = dgvRegistos.Rows[i].DataBoundItem as UserAccessRequest;

                    ((DataGridViewDisableButtonCell)dgvRegistos.Rows[i].Cells[atualizarDataGridViewButtonColumn.Name]).Enabled = request.Status != UserAccessRequest.RequestStatus.Deleted;
                    ((DataGridViewDisableButtonCell)dgvRegistos.Rows[i].Cells[removerDataGridViewButtonColumn.Name]).Enabled = request.Status != UserAccessRequest.RequestStatus.Ok
                                                                                                                            && request.Status != UserAccessRequest.RequestStatus.OkAutomatico
                                                                                                                            && request.Status != UserAccessRequest.RequestStatus.Deleted;

                    // Only requests with status Ok get a light green status cell. Every other
                    // status is set back to white, so reused rows lose the colour.
                    dgvRegistos[statusDataGridViewTextBoxColumn.Index, i].Style.BackColor = request.Status == UserAccessRequest.RequestStatus.Ok ? System.Drawing.Color.LightGreen : System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown. Rows after the failing one keep
                // their default button state.
                SharedExtensions.Error(log, ex);
                // The raw exception message is shown to the user.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// SelectedRows counts only rows selected as a whole, so selecting single cells does not
        /// change this count.
        /// </summary>
        private void dgvRegistos_SelectionChanged(object sender, EventArgs e)
        {
            lblSelectedUsersValue.Text = dgvRegistos.SelectedRows.Count.ToString();
        }
    }
}

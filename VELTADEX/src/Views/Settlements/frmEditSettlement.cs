/*
 * Lets the user create or edit one settlement for a single commonhold and holder, including its
 * schedule of instalments shown in the grid. The constructors choose insert or update mode and
 * call init, which stores the services, the commonhold and the settlement being edited in
 * _current. Load fills the combo boxes and, when updating, copies _current into the controls.
 * btnDetalhes generates the instalments, and UpdateSum keeps the computed total label current
 * after each grid change. btOK validates the form, saves through SettlementService, then brings
 * the holder's charge in line through ChargeService, either re-syncing its status or deleting it
 * when the settlement is inactivated.
 */
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Entities.Settlements;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Settlements;
using VELTADEX.UTL;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using VELTADEX.Entities.Charges;
using VELTADEX.Documents;

namespace VELTADEX.Views.Settlements
{
    public partial class frmEditSettlement : Form
    {
        static readonly Serilog.ILogger log = Serilog.Log.ForContext<frmEditSettlement>();
        private enum Context
        {
            Insert,
            Update
        }

        /// <summary>
        /// Set only by the constructors; Load and btOK_Click branch on it to pick the insert or
        /// update path.
        /// </summary>
        private Context Contexto { get; set; }

        /// <summary>
        /// In insert mode this is built from the CondominioKey with only Id and Name set; in update
        /// mode it is the settlement's own Commonhold.
        /// </summary>
        private VELTADEX.Entities.Commonholds.Commonhold _condominio;

        // Acordo a editar
        private Entities.Settlements.Settlement _current;

        private SettlementService _serviceSettlement;

        private ChargeService _serviceCharge;

        private DocumentManager _documentManager;

        public frmEditSettlement(SettlementService settlementService, ChargeService chargeService, DocumentManager documentManager, CondominioKey condominio)
        {
            InitializeComponent();
            // Insert mode starts with an empty Settlement, because init is given a null
            // settlement.
            Contexto = Context.Insert;

            this.Text = "Inserir novo acordo";

            init(settlementService, chargeService, documentManager, new VELTADEX.Entities.Commonholds.Commonhold() { Id = condominio.ID, Name = condominio.Nome }, null);
        }

        public frmEditSettlement(SettlementService settlementService, ChargeService chargeService, DocumentManager documentManager, Entities.Settlements.Settlement acordo)
        {
            InitializeComponent();
            Contexto = Context.Update;

            this.Text = "Actualizar acordo";

            // When acordo is null, init falls back to a new Settlement for _current.
            init(settlementService, chargeService, documentManager, acordo?.Commonhold, acordo);
        }

        private void init(SettlementService settlementService, ChargeService chargeService, DocumentManager documentManager, VELTADEX.Entities.Commonholds.Commonhold condominio, Entities.Settlements.Settlement acordo)
        {
            _current = acordo ?? new Entities.Settlements.Settlement();
            _condominio = condominio;

            _serviceSettlement = settlementService;
            _serviceCharge = chargeService;
            _documentManager = documentManager;
        }

        private async void frmEditSettlement_Load(object sender, EventArgs e)
        {
            // Payers are limited to the current commonhold; ValueMember "ID" is what the HolderId
            // assignment in update mode is matched against.
            cbPagadores.DataSource = VELTADEX.Controllers.PagadorController.GetPagadoresViewByCondominio(_condominio.Id);
            cbPagadores.ValueMember = "ID";
            cbPagadores.DisplayMember = "Nome";

            // Load is async void, so the rest of this method, including the update-mode
            // selections, runs only after the settlement types are bound; SelectedValue can only
            // match an item once its DataSource is set.
            cbAcordos.DataSource = await _serviceSettlement.GetSettlementTypes();
            cbAcordos.ValueMember = "Id";
            cbAcordos.DisplayMember = "Description";
            // Sets the document picker's starting folder from a setting read through
            // Settings.GetAppSettingDB.
            openFileDialog1.InitialDirectory = Settings.GetAppSettingDB<string>("DocumentosExternosRootPath");

            if (Contexto == Context.Update)
            {
                // The status combo is shown only when updating; a new settlement is always saved
                // as Active.
                cbEstados.DataSource = ServiceHelpers.GetEnumAsDataSource<Entities.Settlements.Settlement.SettlementStatus>();
                cbEstados.ValueMember = "ID";
                cbEstados.DisplayMember = "Nome";
                cbEstados.Visible = true;
                lblEstados.Visible = true;

                // Set as an int, and read back in btOK_Click by casting SelectedValue to the enum.
                cbEstados.SelectedValue = (int)_current.Status;

                cbPagadores.SelectedValue = _current.HolderId;
                cbAcordos.SelectedValue = _current.SettlementTypeId;
                txtNotas.Text = _current.Notes;
                // Must come before the monthly value, which divides by it; the minimum of 1 rules
                // out division by zero. For example, a Sum of 1000 over 3 details gives 333.333…,
                // which the two-decimal control shows as 333.33.
                txtPrestacoes.Value = _current.Details?.Count > 0 ? _current.Details.Count : 1;
                txtValorMensal.Value = _current.Sum / txtPrestacoes.Value;
                txtValorTotal.Value = _current.Sum;
                // The start date is taken from the first detail's payment date, or from today when
                // there are no details.
                dtInicio.Value = _current.Details?.Count > 0 ? _current.Details[0].PaymentDate : DateTime.Now;
                chkIncludeFutures.Checked = _current.IncludesFutures;

                // The loaded details are bound directly, and the sum label is refreshed from them.
                settlementDetailBindingSource.DataSource = _current.Details;
                UpdateSum();
            }
            else
            {
                cbEstados.Visible = false;
                lblEstados.Visible = false;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Gravar modificações
        /// </summary>
        private async void btOK_Click(object sender, EventArgs e)
        {
            if (ValidaCampos())
            {
                _current.CommonholdId = _condominio.Id;
                _current.Notes = txtNotas.Text;
                // Only the day of the month is kept, so a start date of 15 March stores PayDay 15.
                _current.PayDay = dtInicio.Value.Day;
                _current.SettlementTypeId = (cbAcordos.SelectedItem as Entities.Settlements.SettlementType).Id;
                _current.Sum = txtValorTotal.Value;
                _current.HolderId = ((PagadorView)cbPagadores.SelectedItem).ID;
                _current.IncludesFutures = chkIncludeFutures.Checked;

                if (Contexto == Context.Update)
                {
                    // isInactivating must be computed before Status is overwritten; otherwise it
                    // would compare the new status with itself and never be true.
                    var statusUp = (Entities.Settlements.Settlement.SettlementStatus)cbEstados.SelectedValue;
                    var isInactivating = statusUp == Entities.Settlements.Settlement.SettlementStatus.Inactive
                                         && _current.Status == Entities.Settlements.Settlement.SettlementStatus.Active;
                    _current.Status = statusUp;

                    VELTADEX.Patterns.ResultObject.IResult result = await _serviceSettlement.Update(_current);

                    if (result.Success)
                    {
                        // Going from Active to Inactive removes the holder's charge; any other
                        // save re-syncs the charge status with the settlement type.
                        if (isInactivating)
                        {
                            result = await RollbackChargeAsync(_current.CommonholdId, _current.HolderId);
                        }
                        else
                        {
                            result = await UpdateChargeAsync(_current.CommonholdId, _current.HolderId, (cbAcordos.SelectedItem as Entities.Settlements.SettlementType).Description);
                        }
                    }

                    if (result.Success)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else                    
                    {
                        // The service's message is shown when it has one, otherwise a generic
                        // error; the form stays open so the user can retry.
                        var _ = MessageBox.Show(string.IsNullOrEmpty(result.Message) ? "Ocorreu um erro ao gravar o acordo!" : result.Message);
                    }
                }

                else if (Contexto == Context.Insert)
                {
                    _current.Status = VELTADEX.Entities.Settlements.Settlement.SettlementStatus.Active;
                    VELTADEX.Patterns.ResultObject.IResult result = await _serviceSettlement.Insert(_current);

                    if (result.Success)
                    {
                        result = await UpdateChargeAsync(_current.CommonholdId, _current.HolderId, (cbAcordos.SelectedItem as Entities.Settlements.SettlementType).Description);
                    }

                    if (result.Success)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // The settlement was already inserted, so it is removed again when the
                        // charge step fails. Contexto stays Insert, so the next save inserts it
                        // again.
                        await _serviceSettlement.Delete(_current);  // Delete settlement on DB
                        _current.Id = default; // Unregister it
                        var _ = MessageBox.Show(string.IsNullOrEmpty(result.Message) ? "Ocorreu um erro ao gravar o acordo!" : result.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Links a settlement type to a charge status by exact Description text, then creates or
        /// updates the first charge found for the commonhold and holder. If no status has that
        /// description, it returns a failure. If the user declines the status change prompt, it
        /// returns success with "Cancelado", so btOK_Click closes with OK while the charge is left
        /// unchanged.
        /// </summary>
        private async System.Threading.Tasks.Task<VELTADEX.Patterns.ResultObject.IResult> UpdateChargeAsync(string condominio, int pagador, string acordo)
        {
            var estadosCobrancaPossiveis = await _serviceCharge.GetChargeStatuses().ConfigureAwait(false);

            var charge = (await _serviceCharge.GetChargesAsync(new FilterCharge() { CommonholdId = condominio, HolderId = pagador }).ConfigureAwait(false)).FirstOrDefault();
            var chargeStatus = ((System.Collections.Generic.IEnumerable<ChargeStatus>)estadosCobrancaPossiveis).FirstOrDefault(sel => sel.Description == acordo);

            if (chargeStatus == null)
            {
                return new VELTADEX.UTL.Helper.Result(false, $"Não existe nenhum estado de cobrança correspondente ao acordo escolhido!");
            }

            // Já existem charges para este pagador
            if (charge != null)
            {
                if (charge.Status != null && charge.Status.Description != acordo)
                {
                    if (MessageBox.Show($"Este pagador encontra-se no estado de cobrança {charge.Status.Description}." + Environment.NewLine +
                                          $"Pretende atualizar para o estado {acordo}?", "Atualizar estado",
                                          MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return new VELTADEX.UTL.Helper.Result(true, "Cancelado");
                    }
                }

                // Update
                if (charge.Status == null)
                {
                    return await _serviceCharge.CreateCharge(new Charge() { StatusId = chargeStatus.Id, CommonholdId = condominio, HolderId = pagador }).ConfigureAwait(false);
                }
                return await _serviceCharge.UpdateCharge(new Charge() { Id = charge.Id, StatusId = chargeStatus.Id, CommonholdId = condominio, HolderId = pagador }).ConfigureAwait(false);
                
            }

            // Não existem charges para este pagador, criar
            return await _serviceCharge.CreateCharge(new Charge() { StatusId = chargeStatus.Id, CommonholdId = condominio, HolderId = pagador }).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the first charge matching the commonhold and holder; having no charge counts as
        /// success.
        /// </summary>
        private async System.Threading.Tasks.Task<VELTADEX.Patterns.ResultObject.IResult> RollbackChargeAsync(string condominio, int pagador)
        {
            var charge = (await _serviceCharge.GetChargesAsync(new FilterCharge() { CommonholdId = condominio, HolderId = pagador }).ConfigureAwait(false)).FirstOrDefault();

            if (charge == null)
            {
                return new VELTADEX.UTL.Helper.Result(true);
            }
            
            return await _serviceCharge.DeleteCharge(charge.Id).ConfigureAwait(false);
        }

        /// <summary>
        /// Valida campos antes de inserir ou editar
        /// </summary>
        private bool ValidaCampos()
        {
            bool bValid = true;
            errorProvider1.Clear();
            // Compares formatted text, not numbers. A total of 300 against three 100 instalments
            // formats the same in the current culture and passes, while 299.99 against 300 fails.
            // An empty label, before any details are bound, never matches.
            if (txtValorTotal.Value.ToString("C2") != lblTotalCalculado.Text)
            {
                errorProvider1.SetError(txtValorTotal, "O valor total do acordo não coincide com o somatório dos detalhes!");
                bValid = false;
            }

            // Indexing runs whenever a file was chosen, whatever the outcome of the total check.
            // The returned path, or null if indexing failed, is stored on _current.Document.
            if (!string.IsNullOrEmpty(openFileDialog1.FileName))
            {
                _current.Document = IndexDocument(openFileDialog1.FileName);
            }

            return bValid;
        }

        private void btnDetalhes_Click(object sender, EventArgs e)
        {
            // The grid lets go of the binding source while it is refilled (emptying it under the bound grid fails in Mono's currency manager).
            dgvDetalhes.DataSource = null;
            settlementDetailBindingSource.DataSource = null; // Detach from existing bindings

            // Builds one instalment per requested count, each with the monthly value and a payment
            // date that is i months after the start. For example, 3 instalments starting 31
            // January fall on 31 January, the last day of February and 31 March, because AddMonths
            // clamps the day only for the short month.
            var details = new ObservableListSource<SettlementDetail>();
            for (int i = 0; i < txtPrestacoes.Value; i++)
            {
                details.Add(new SettlementDetail { Order = i + 1, Ammount = txtValorMensal.Value, PaymentDate = dtInicio.Value.AddMonths(i) });
            }

            // The list is placed in the binding source before the grid is rebound, so the grid
            // reads the new rows.
            settlementDetailBindingSource.DataSource = details;
            dgvDetalhes.DataSource = settlementDetailBindingSource;
            // Replaces the settlement's previous details; the total field is not changed here and
            // must still match for validation to pass.
            _current.Details = details;
            // Mono's grid raises no RowsAdded when it is rebound, so the total is refreshed here.
            UpdateSum();
        }

        private void tsApagarPrestacao(object sender, EventArgs e)
        {
            if (dgvDetalhes.CurrentRow == null)
                return;

            dgvDetalhes.ClearSelection();
            // Removing the bound row also removes its item from the underlying list; the remaining
            // Order numbers are kept as they are.
            dgvDetalhes.Rows.Remove(dgvDetalhes.CurrentRow);
            UpdateSum();
        }

        private void dgvDetalhes_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            UpdateSum();
        }

        private void dgvDetalhes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateSum();
        }

        private void UpdateSum()
        {
            lblTotalCalculado.Text = (settlementDetailBindingSource.DataSource as ObservableListSource<SettlementDetail>)?.Sum(sel => sel.Ammount).ToString("C2") ?? "";
        }

        private void dgvDetalhes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Recomputes only while a detail list is bound; otherwise UpdateSum would blank the
            // label.
            if (settlementDetailBindingSource.DataSource is ObservableListSource<SettlementDetail>)
            {
                UpdateSum();
            }
        }

        private void dgvDetalhes_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Every row gets the same single-item delete menu, which acts on the grid's current
            // row.
            e.ContextMenuStrip = contextDgv;
        }

        private void btnDocument_Click(object sender, EventArgs e)
        {
            // Cancelling clears FileName, so ValidaCampos skips indexing; a chosen file stays set
            // and is indexed on each save attempt.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                openFileDialog1.FileName = null;
            }
        }

        private string IndexDocument(string document)
        {
            var pagador = (PagadorView)cbPagadores.SelectedItem;
            // The document's folder is built from the commonhold and then the selected payer.
            var holders = new PathBuilder()
                         .AppendCondominio(new CondominioKey { ID = _condominio.Id, Nome = _condominio.Name })
                         .AppendPagador(new PagadorKey { ID = pagador.ID, Nome = pagador.Nome });

            // The file name is built from the settlement Id, today's date as yyyyMMdd and the
            // source file's extension.
            var path = holders.BuildPath(DocumentContextType.Agreement, DocumentContextType.Agreement.GenerateFileName(_current.Id.ToString(),
                                                                                                                DateTime.Now.ToString("yyyyMMdd"),
                                                                                                                PathBuilder.GetExtension(document)));
            var docEntry = new Document
            {
                Context = DocumentContextType.Agreement,
                DateEntry = DateTime.Now,
                Owner = DocumentContextProperty.Holder,
                OwnerID = pagador.ID.ToString()
            };

            // When indexing fails, the user is told and null is returned, so _current.Document is
            // cleared.
            if (!_documentManager.IndexDocument(holders, document, path, docEntry, false))
            {
                var _ = MessageBox.Show("Ocorreu um erro ao indexar o ficheiro!");

                return null;
            }

            return path;
        }
    }
}

/*
 * Fills and drives several tabs of the commonhold form: the documents tab, the bank account grid,
 * document numbering, penalty settings, the litigation payers and processes, and the payers grid
 * with its declaration buttons. The async loaders first reset controls on the UI thread, then
 * await a service with ConfigureAwait(false), then push the results back through InvokeIfRequired.
 * Every loader reads the selected commonhold from the shared _current field, and most of them
 * return early when it is null. The bank grid depends on call order: its button column is added
 * before the data is bound, and the data columns are styled after binding. The constructor
 * resolves the controllers and services that the handlers use, right after InitializeComponent has
 * created the controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Contencioso;
using VELTADEX.Controllers.Documentos;
using VELTADEX.Controllers.Entidades;
using System.Resources;
using VELTADEX.Contracts;
using VELTADEX.Controls;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Controllers.Services;
using VELTADEX.Documents;
using VELTADEX.DTO;
using static VELTADEX.DTO.ContenciosoEstadoKey;
using VELTADEX.Entities.Bank;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Enums;
using VELTADEX.Helpers;
using VELTADEX.Reports.Generators;

using VELTADEX.Services.Equipamentos;
using VELTADEX.Shared;
using VELTADEX.UTL;
using VELTADEX.DTO.MovimentosFinanceiros;
using VELTADEX.Interfaces;
using VELTADEX.Resources.Strings;
using VELTADEX.Views.Bank;
using VELTADEX.Views.Helper;


namespace VELTADEX.Views
{
    public partial class frmCondominio : VELTADEXReportForm
    {
        

        #region DocTab
        /// <summary>
        /// Copies a documents-tab record into the controls. Nullable day numbers and the matricial
        /// value show as 0 when missing. A DateTimePicker cannot hold an empty date, so a missing
        /// date switches that picker to a custom format showing a blank mask and leaves its Value
        /// untouched. A present date is assigned to Value instead.
        /// </summary>
        private void SetDocTabValues(CommonholdDocsTab docs)
        {
            this.numDiaEmissao.Value = docs.DiaEmisAviso.HasValue ? docs.DiaEmisAviso.Value : 0;
            this.numDiasVencimento.Value = docs.DiaVenc.HasValue ? docs.DiaVenc.Value : 0;
            this.txtNumcontribuinte.Text = docs.NContribuinte;
            this.txtSufixoGC.Text = docs.Sufixo;
            this.txtEDPNIdentificaoLocal.Text = docs.IdentificadorLocalEDP;
            this.txtSMASCliente.Text = docs.NumeroClienteSMAS;
            if (!docs.DtAdmissao.HasValue)
            {
                // The blank mask stays until the picker's ValueChanged handler switches it back to
                // a real date format.
                this.datePickerAdmissao.CustomFormat = "__/__/____";
                this.datePickerAdmissao.Format = DateTimePickerFormat.Custom;
            }
            else
            {
                this.datePickerAdmissao.Value = docs.DtAdmissao.Value;
            }

            this.txtArtigoMatricial.Text = docs.ArtigoMatricial;
            // NumericUpDown throws ArgumentOutOfRangeException when Value exceeds Maximum, so the
            // limit is raised first. With the default Maximum of 100, a stored value of 150000
            // would fail on the assignment below.
            this.numValorMatricial.Maximum = decimal.MaxValue;
            this.numValorMatricial.Value = !docs.VAlorMatricial.HasValue ? 0 : docs.VAlorMatricial.Value;
            this.txtReparticaoFinancas.Text = docs.Financas;
            this.txtSenhaFinancas.Text = docs.SenhaFinancas;
            this.txtCartorioNotarial.Text = docs.CartorioNotarial;
            if (!docs.DtPropHoriz.HasValue)
            {
                this.datePickerPropHorizontal.CustomFormat = "__/__/____";
                this.datePickerPropHorizontal.Format = DateTimePickerFormat.Custom;
            }
            else
            {
                this.datePickerPropHorizontal.Value = docs.DtPropHoriz.Value;
            }

            this.txtLivro.Text = docs.Livro;
            this.txtFolhas.Text = docs.Folhas;
            this.txtConservRegPredial.Text = docs.ConservatoriaRegistoPredial;
            this.txtDescPred.Text = docs.DescPredial;
            this.txtFreguesia.Text = docs.FreguesiaRegistoPredial;
            this.txtLicencaHabit.Text = docs.NLicencaHabitab;
            if (!docs.DtLicencaHabitab.HasValue)
            {
                this.datePickerEmissaoLicenca.CustomFormat = "__/__/____";
                this.datePickerEmissaoLicenca.Format = DateTimePickerFormat.Custom;
            }
            else
            {
                this.datePickerEmissaoLicenca.Value = docs.DtLicencaHabitab.Value;
            }

            this.txtCamara.Text = docs.CamaraLicencaHabitab;
            this.txtProcConstrucao.Text = docs.NProcessoConstr;
            if (!docs.DtConstrucao.HasValue)
            {
                this.datePickerFimconstrucao.CustomFormat = "__/__/____";
                this.datePickerFimconstrucao.Format = DateTimePickerFormat.Custom;
                // The construction date is the last field, so returning here skips only the
                // assignment below; that assignment runs only when a date exists.
                return;
            }

            this.datePickerFimconstrucao.Value = docs.DtConstrucao.Value;
        }


        /// <summary>
        /// Picking a date, or any code assignment that changes Value, fires this handler and
        /// replaces the blank mask with a real format. This picker uses Long, while the other three
        /// pickers use Short.
        /// </summary>
        private void datePickerAdmissao_ValueChanged(object sender, EventArgs e)
        {
            datePickerAdmissao.Format = DateTimePickerFormat.Long;
        }

        private void datePickerPropHorizontal_ValueChanged(object sender, EventArgs e)
        {
            this.datePickerPropHorizontal.Format = DateTimePickerFormat.Short;
        }

        private void datePickerEmissaoLicenca_ValueChanged(object sender, EventArgs e)
        {
            this.datePickerEmissaoLicenca.Format = DateTimePickerFormat.Short;
        }

        private void datePickerFimconstrucao_ValueChanged(object sender, EventArgs e)
        {
            this.datePickerFimconstrucao.Format = DateTimePickerFormat.Short;
        }
        #endregion

        /// <summary>
        /// Runs for each batch of rows the grid adds, but only while it is bound. For every new
        /// row, the Balance cell is overwritten with fixed placeholder text and the row's details
        /// button is enabled. Any failure, such as the BtnOpenDetails column not being present, is
        /// logged and shown in a message box.
        /// </summary>
        private void dgvBanks_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvBanks.DataSource != null)
            {
                try
                {
                    for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount); i++)
                    {
                        DataGridViewRow row = dgvBanks.Rows[i];
                        var cell = row.Cells["BtnOpenDetails"] as DataGridViewDisableButtonCell;
                        row.Cells["Balance"].Value = "Por Implementar";
                        cell.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// LoadBancosAsync calls this after clearing the columns and before binding. The button
        /// column therefore exists before the generated data columns, and RowsAdded can find it by
        /// name.
        /// </summary>
        private void BancoDefineButoesDataGrid()
        {
            dgvBanks.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewDisableButtonColumn
                {
                    Name = "BtnOpenDetails",
                    HeaderText = "Detalhes",
                    Text = "Detalhes",
                    ToolTipText = "Ver detalhes do banco",
                    UseColumnTextForButtonValue = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                }
            });
        }

        /// <summary>
        /// Column names match the anonymous-type properties built in LoadBancosAsync, so this must
        /// run after DataSource is set. Indexing an absent name returns null and throws on the
        /// property access.
        /// </summary>
        private void BancoDefineColunasDatasource()
        {
            this.dgvBanks.Columns["AccountId"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvBanks.Columns["Bank"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvBanks.Columns["Account"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvBanks.Columns["Phones"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvBanks.Columns["Balance"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvBanks.Columns["MainAccount"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // AccountId stays in the grid while hidden, because the click handlers read the
            // account key from it.
            this.dgvBanks.Columns["AccountId"].Visible = false;
            this.dgvBanks.Columns["Bank"].HeaderText = "Banco";
            this.dgvBanks.Columns["Account"].HeaderText = "Nº Conta";
            this.dgvBanks.Columns["Phones"].HeaderText = "Telefones";
            this.dgvBanks.Columns["Balance"].HeaderText = "Saldo";
            this.dgvBanks.Columns["AccountType"].HeaderText = "Tipo";
            this.dgvBanks.Columns["MainAccount"].HeaderText = "Principal";
            // The button column was added before binding and so comes first; moving its
            // DisplayIndex to the last position shows it after all the data columns.
            this.dgvBanks.Columns["BtnOpenDetails"].DisplayIndex = this.dgvBanks.Columns.Count - 1;
        }

        /// <summary>
        /// Rebuilds the bank grid from scratch on each call. It unbinds the grid, clears all
        /// columns, re-adds the button column, loads the current commonhold's accounts, projects
        /// each account into a display row and converts the rows to a DataTable. Failures are only
        /// logged.
        /// </summary>
        private async Task LoadBancosAsync()
        {
            if (this._current != null)
            {
                try
                {
                    // Unbinding before the reload means a failed lookup leaves the grid empty
                    // rather than showing the previous commonhold's accounts.
                    this.dgvBanks.DataSource = null;
                    this.dgvBanks.Columns.Clear();
                    BancoDefineButoesDataGrid();
                    // The localized account-type labels are looked up by enum member name. A
                    // stored type number is cast to BankAccountType, ToString gives the member
                    // name, and GetString returns the label for the current UI culture. A number
                    // with no matching member yields its digits as the name, and GetString then
                    // returns null.
                    var res = new ResourceManager(typeof(VELTADEX.Resources.Strings.BankAccountType));
                    ResourceSet resourceSet = res.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);

                    // After ConfigureAwait(false) the rest runs on whichever thread completes the
                    // await, so the DataSource assignment and column setup below go through
                    // InvokeIfRequired.
                    var dt = (await _bankAccountService.GetCommonholdBankListAsync(_current.Condominio.ID)
                        .ConfigureAwait(false))
                        .Select(b => new
                        {
                            b.AccountId,
                            b.Bank,
                            b.Account,
                            b.Phones,
                            Balance = b.Balance.ToString(),
                            AccountType = b.AccountType == null ? string.Empty : resourceSet.GetString(((VELTADEX.Enums.BankAccountType)b.AccountType.Value).ToString()),
                            MainAccount = b.MainAccount.Value ? "Sim" : "Não"
                        }).ToDataTable(false);

                    // The DataTable is built off the UI thread, and only the binding and column
                    // styling are marshalled back.
                    this.InvokeIfRequired(() =>
                    {
                        this.dgvBanks.DataSource = dt;

                        BancoDefineColunasDatasource();
                    });
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }
            }
        }
        /// <summary>
        /// CellContentClick fires for any cell with content, so clicks outside the details button
        /// column are ignored. The hidden AccountId cell of the clicked row gives the key. The
        /// loaded account is stamped with the current commonhold's name and ID and then opened in
        /// frmBank for update.
        /// </summary>
        private async void dgvBanks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (string.Compare(dgvBanks.Columns[e.ColumnIndex].Name, "BtnOpenDetails") != 0)
                return;
            int accountId = int.Parse(dgvBanks[dgvBanks.Columns["AccountId"].Index, e.RowIndex].Value.ToString());
            // The await resumes on the captured UI context, so the dialog below is opened from
            // the thread that owns this form.
            ContaBancaria vm = await _bankAccountService.GetAccountByIdAsync(accountId);
            // The dialog receives the commonhold name and ID through the model, so both are set
            // before it opens.
            vm.NomeCondominio = _current.Condominio.Nome;
            vm.CodCondominio = _current.Condominio.ID;
            _formOpener.ShowDialog<frmBank>(this, form =>
            {
                form.InitializeForUpdate(_provider, vm);
            });
        }

        /// <summary>
        /// Does the same as the details button, for a double-click anywhere on a data row.
        /// </summary>
        private async void dgvBanks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the column header gives RowIndex -1, which cannot be used to index
            // the grid.
            if (e.RowIndex == -1)
                return;
            int accountId = int.Parse(dgvBanks[dgvBanks.Columns["AccountId"].Index, e.RowIndex].Value.ToString());
            // The await resumes on the captured UI context, so the dialog below is opened from
            // the thread that owns this form.
            ContaBancaria vm = await _bankAccountService.GetAccountByIdAsync(accountId);
            vm.NomeCondominio = _current.Condominio.Nome;
            vm.CodCondominio = _current.Condominio.ID;
            _formOpener.ShowDialog<frmBank>(this, form =>
            {
                form.InitializeForUpdate(_provider, vm);
            });
        }


        /// <summary>
        /// Shows the current document counters of the selected commonhold in the numbering text
        /// boxes.
        /// </summary>
        private async Task LoadNumeracoesAsync()
        {
            if (_current == null) return;
            try
            {
                // Clearing runs before the lookup, so a null result leaves the boxes empty instead
                // of showing the previous commonhold's counters.
                this.InvokeIfRequired(() => ClearGroupBoxInputs(groupNumeracaoDocumentos));
                // After ConfigureAwait(false) the text boxes below are written through
                // InvokeIfRequired, as the clearing above is, so they are set on the thread that
                // owns them.
                var numbering = await _condominioService.GetCommonholdNumberingAsync(_current.Condominio.ID).ConfigureAwait(false);
                if (numbering != null)
                {
                    this.InvokeIfRequired(() =>
                    {
                        txtNAvisos.Text = numbering.NWarnings.ToString();
                        txtNRecibos.Text = numbering.NReceipt.ToString();
                        txtNCreditos.Text = numbering.NCredit.ToString();
                        txtNDespesa.Text = numbering.NExpense.ToString();
                        txtNReceita.Text = numbering.NRevenue.ToString();
                    });
                }

            }
            catch (Exception e)
            {
                log.Error(e.Message);
                MessageBox.Show("Ocorreu um erro ao consultar a informação dos documentos do condominio", "Erro de aplicação");
            }
        }

        /// <summary>
        /// Resets the penalty controls, loads the selected commonhold's penalty settings and
        /// applies them. Errors are logged and reported to the user in a message box.
        /// </summary>
        async public Task LoadPenaltiesAsync()
        {
            if (_current == null)
                return;

            try
            {
                // The reset must come first because SetCheckButtonsAndValues only ever turns the
                // pecuniary and monthly options on. Without the reset, a commonhold without them
                // would keep the previous one's settings.
                this.InvokeIfRequired(() => ResetWindowValues());
                CommonholdPenalties penalties = await _condominioService.GetCommonholdPenaltiesAsync(_current.Condominio.ID).ConfigureAwait(false);
                this.InvokeIfRequired(() => SetCheckButtonsAndValues(penalties));
            }
            catch (Exception ex)
            {
                log.Error(ex, ex.Message);
                MessageBox.Show("Ocorreu um erro ao consultar os dados de penalização", "Erro de aplicação");
            }
        }

        /// <summary>
        /// A default-constructed penalties object has every nullable value empty, so the month
        /// boxes, rate boxes and day limit all become 0. The checkboxes and groups are then turned
        /// off explicitly, since applying the defaults never unchecks or hides them.
        /// </summary>
        private void ResetWindowValues()
        {
            CommonholdPenalties penalties = new CommonholdPenalties();
            SetMonthsValues(penalties);
            SetCheckButtonsAndValues(penalties);
            // Selects the first penalty day type, overriding the index that the lookup of the
            // empty default type produced.
            comboTipoPenalizacao.SelectedIndex = 0;
            checkTaxaMora.Checked = false;
            checkTaxaCompensatorios.Checked = false;
            checkPecuniarias.Checked = false;
            checkTaxaAnual.Checked = false;
            checkValorFixo.Checked = false;
            checkTaxaMensal.Checked = false;
            groupMonths.Visible = false;
            groupPecuniarias.Visible = false;
        }

        private void SetCheckButtonsAndValues(CommonholdPenalties penalties)
        {
            // The nullable rate and limit values read as 0 when not set (a commonhold with no
            // penalties stored, or the default-constructed penalties of ResetWindowValues).
            this.numLimiteDias.Value = penalties.LimitDaysLate.GetValueOrDefault();
            // FindString does a case-insensitive prefix match and returns -1 when nothing matches;
            // setting -1 leaves the combo with no selection.
            this.comboTipoPenalizacao.SelectedIndex = comboTipoPenalizacao.FindString(penalties.PenaltyDayType);

            // Each rate is treated as enabled when it is non-zero. An AnnualLatePaymentRate of 4
            // checks the box, sets the box to 4 and shows it; a null or 0 rate unchecks the box,
            // sets 0 and hides it. Setting Checked also fires the CheckedChanged handler, which
            // applies the same visibility.
            this.checkTaxaMora.Checked = penalties.AnnualLatePaymentRate.GetValueOrDefault() != 0;
            this.numMora.Value = penalties.AnnualLatePaymentRate.GetValueOrDefault();
            this.numMora.Visible = checkTaxaMora.Checked;


            this.checkTaxaCompensatorios.Checked = penalties.AnnualCompensatoryRate.GetValueOrDefault() != 0;
            this.numTaxaCompensatorios.Value = penalties.AnnualCompensatoryRate.GetValueOrDefault();
            this.numTaxaCompensatorios.Visible = checkTaxaCompensatorios.Checked;


            // The pecuniary group opens when either the fixed value or the annual fee is non-zero.
            // For example, a FixedValue of 25 with no AnnualFee shows the group with only the
            // fixed-value box checked and visible.
            if (penalties.FixedValue.GetValueOrDefault() != 0 || penalties.AnnualFee.GetValueOrDefault() != 0)
            {
                this.groupPecuniarias.Visible = true;
                this.checkPecuniarias.Checked = true;

                this.checkTaxaAnual.Checked = penalties.AnnualFee.GetValueOrDefault() != 0;
                this.numTaxaAnual.Value = penalties.AnnualFee.GetValueOrDefault();
                this.numTaxaAnual.Visible = checkTaxaAnual.Checked;

                this.checkValorFixo.Checked = penalties.FixedValue.GetValueOrDefault() != 0;
                this.numValorFixo.Value = penalties.FixedValue.GetValueOrDefault();
                this.numValorFixo.Visible = checkValorFixo.Checked;
            }


            // Monthly values turn on both the monthly-rate and pecuniary options and both groups,
            // then copy the twelve month values.
            if (penalties.MonthsHaveValues)
            {
                this.checkTaxaMensal.Checked = true;
                this.checkPecuniarias.Checked = true;
                this.groupMonths.Visible = true;
                this.groupPecuniarias.Visible = true;
                SetMonthsValues(penalties);
            }


            // Sets the pecuniary group height on every call. When there are no monthly values,
            // this always collapses it to the short height.
            ExpandOrCollapseGroupMonths(penalties.MonthsHaveValues);
        }

        private void SetMonthsValues(CommonholdPenalties penalties)
        {
            this.numJaneiro.Value = penalties.January.GetValueOrDefault();
            this.numFevereiro.Value = penalties.February.GetValueOrDefault();
            this.numMarco.Value = penalties.March.GetValueOrDefault();
            this.numAbril.Value = penalties.April.GetValueOrDefault();
            this.numMaio.Value = penalties.May.GetValueOrDefault();
            this.numJunho.Value = penalties.June.GetValueOrDefault();
            this.numJulho.Value = penalties.July.GetValueOrDefault();
            this.numAgosto.Value = penalties.August.GetValueOrDefault();
            this.numSetembro.Value = penalties.September.GetValueOrDefault();
            this.numOutubro.Value = penalties.October.GetValueOrDefault();
            this.numNovembro.Value = penalties.November.GetValueOrDefault();
            this.numDezembro.Value = penalties.December.GetValueOrDefault();
        }

        /// <summary>
        /// Only two heights are used. The group is 252 when expansion is requested and the
        /// monthly-rate box is checked; in every other case it is 112. For example, checking the
        /// pecuniary box while the monthly box is unchecked gives 112.
        /// </summary>
        private void ExpandOrCollapseGroupMonths(bool expand)
        {
            if (expand && checkTaxaMensal.Checked)
                this.groupPecuniarias.Height = 252;
            else
                this.groupPecuniarias.Height = 112;
        }

        /// <summary>
        /// These rate handlers keep each numeric box visible only while its checkbox is checked,
        /// whether the user or the code changes the checkbox.
        /// </summary>
        private void checkTaxaMora_CheckedChanged(object sender, EventArgs e)
        {
            numMora.Visible = checkTaxaMora.Checked;
        }

        private void checkTaxaCompensatorios_CheckedChanged(object sender, EventArgs e)
        {
            numTaxaCompensatorios.Visible = checkTaxaCompensatorios.Checked;
        }

        private void checkValorFixo_CheckedChanged(object sender, EventArgs e)
        {
            numValorFixo.Visible = checkValorFixo.Checked;
        }

        private void checkTaxaAnual_CheckedChanged(object sender, EventArgs e)
        {
            numTaxaAnual.Visible = checkTaxaAnual.Checked;
        }

        /// <summary>
        /// The months group follows the checkbox, and the pecuniary group is resized so the month
        /// boxes fit when it is shown.
        /// </summary>
        private void checkTaxaMensal_CheckedChanged(object sender, EventArgs e)
        {
            this.groupMonths.Visible = checkTaxaMensal.Checked;
            ExpandOrCollapseGroupMonths(checkTaxaMensal.Checked);

        }

        /// <summary>
        /// Hiding the pecuniary group also collapses it to 112. Showing it expands it to 252 only
        /// if the monthly box is already checked.
        /// </summary>
        private void checkPecuniarias_CheckedChanged(object sender, EventArgs e)
        {
            this.groupPecuniarias.Visible = checkPecuniarias.Checked;
            ExpandOrCollapseGroupMonths(checkPecuniarias.Checked);
        }

        //***************************************************************//
        // Aba Contencioso
        //***************************************************************//

        private void LoadContencioso()
        {
            // Loads the litigation payers that are in the Entrada and JP states, each list sorted
            // by name. If either list has entries, each non-empty list is bound and shown, an
            // empty list is hidden, and the active processes are loaded and their controls shown.
            // If both lists are empty, every litigation control is hidden. These controller calls
            // are synchronous and run on the calling thread, and errors are only logged.
            try
            {
                var pagadoresEntrada = ContenciosoEstadosController.GetPagadores(_current.Condominio, ContenciosoEstados.Entrada).OrderBy(sel => sel.Nome).ToList();
                var pagadoresJP = ContenciosoEstadosController.GetPagadores(_current.Condominio, ContenciosoEstados.JP).OrderBy(sel => sel.Nome).ToList();
                if (pagadoresEntrada.Count > 0 || pagadoresJP.Count > 0)
                {
                    if (pagadoresEntrada.Count > 0)
                    {
                        cbPagadoresEntrada.DataSource = pagadoresEntrada;
                        // The combos read the payer key objects through their ID and Nome
                        // properties.
                        cbPagadoresEntrada.ValueMember = "ID";
                        cbPagadoresEntrada.DisplayMember = "Nome";
                        TogglePagadoresEntrada(true);
                    }
                    else
                    {
                        TogglePagadoresEntrada(false);
                    }

                    if (pagadoresJP.Count > 0)
                    {
                        cbPagadoresJP.DataSource = pagadoresJP;
                        cbPagadoresJP.ValueMember = "ID";
                        cbPagadoresJP.DisplayMember = "Nome";
                        TogglePagadoresJP(true);
                    }
                    else
                    {
                        TogglePagadoresJP(false);
                    }

                    // Active processes are fetched only when at least one payer is in either
                    // state; otherwise the process combo and its cancel button stay hidden.
                    var processos = _controllerContenciosoProcesso.GetProcessosAtivos(_current.Condominio).OrderBy(sel => sel.Nome).ToList();

                    cbProcessos.DataSource = processos;
                    cbProcessos.ValueMember = "ID";
                    cbProcessos.DisplayMember = "Nome";
                    cbProcessos.Visible = true;
                    btnCancelProcess.Visible = true;
                    groupBox1.Visible = true;
                }
                else
                {
                    TogglePagadoresEntrada(false);
                    TogglePagadoresJP(false);
                    cbProcessos.Visible = false;
                    btnCancelProcess.Visible = false;
                    groupBox1.Visible = false;
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Hiding a payer combo also unbinds it, so a hidden list holds no items or selection.
        /// </summary>
        private void TogglePagadoresJP(bool visible)
        {
            lblJP.Visible = visible;
            cbPagadoresJP.Visible = visible;
            if (!visible) cbPagadoresJP.DataSource = null;
        }

        private void TogglePagadoresEntrada(bool visible)
        {
            // The draft button acts on the selected entry payer, so it is shown and hidden
            // together with that list.
            lblNovos.Visible = visible;
            cbPagadoresEntrada.Visible = visible;
            btnMinutaJP.Visible = visible;
            if (!visible) cbPagadoresEntrada.DataSource = null;
        }

        /// <summary>
        /// Cancels the selected litigation process. The controller receives the confirmation
        /// question as a callback and decides whether to ask it; the answer only concerns the payer
        /// agreements, because the message says the process is cancelled either way. The process
        /// documents are removed only after the controller delete succeeds, and the tab reloads
        /// only when both steps succeed.
        /// </summary>
        private async void btnCancelProcess_Click(object sender, EventArgs e)
        {
            var selectedProcesso = cbProcessos.SelectedItem as ContenciosoProcessoKey;

            Func<bool> confirmAction = () =>
                MessageBox.Show("Existem acordos com pagador! Cancelar acordos ao remover o contencioso (contencioso vai ser cancelado independentemente da resposta)?",
                    "Remover acordos",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            if (await _controllerContenciosoProcesso.DeleteProcessoAsync(selectedProcesso, confirmAction))
            {
                if (_documentManagerProcesso.DeleteProcesso(selectedProcesso))
                {
                    LoadContencioso();
                }
            }
        }

        /// <summary>
        /// Opens the JP draft dialog for the selected entry payer, passing in the commonhold.
        /// Nothing happens when no payer is selected, and the litigation tab is reloaded only when
        /// the dialog returns OK.
        /// </summary>
        private void btMinutaJP_Click(object sender, EventArgs e)
        {
            var pagador = cbPagadoresEntrada.SelectedItem as PagadorKey;
            if (pagador != null)
            {
                _formOpener.ShowDialog<frmMinutaJP>(this,
                    form =>
                    {
                        form.Condominio = _current.Condominio;
                        form.Pagador = pagador;
                    },
                    (form, result) =>
                    {
                        if (result == DialogResult.OK)
                        {
                            LoadContencioso();
                        }
                    });
            }
        }

        /// <summary>
        /// Dispatches clicks on the payers grid by button column name. Each branch resolves a
        /// declaration generator from the provider and generates the document for the clicked row's
        /// payer in the current commonhold. Clicks on cells that are not buttons are ignored.
        /// </summary>
        private async void dgvPagadores_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
            if (dgvPagadores.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (string.Compare(dgvPagadores.Columns[e.ColumnIndex].Name, "BtnAbrirIRSDataGridViewButtonColumn") == 0)
                {
                    // Enumerable.Range(Y - 5, 6) yields Y - 5 up to the current year Y, and
                    // Reverse lists the current year first, giving six choices. The chosen entry
                    // comes back in Feedback and is cast to int for the declaration.
                    var ano = new MessageBoxCombo("Qual o ano civil da declaração?", "Ano civil da declaração",
                                    Enumerable.Range(DateTime.Now.Year - 5, 6).Reverse().Cast<object>().ToList(),
                                    string.Empty, string.Empty);
                    if (ano.ShowDialog() == DialogResult.OK)
                    {
                        // Locking the selector and grid during generation stops a condominium
                        // change or a second click mid-document. Unlock runs in a finally, so an
                        // exception in the await does not leave the tab locked.
                        LockPagadoresTab();
                        try
                        {
                            DeclaracaoIRS docDeclaracaoIRS = _provider.Resolve<DeclaracaoIRS>();
                            PagadorKey pagador = (this.dgvPagadores.Rows[e.RowIndex].DataBoundItem as PagadorView).GetKey();
                            // The condominium is the one shown, whose payers the grid lists.
                            await docDeclaracaoIRS.GerarDeclaracao(_current.Condominio, pagador,
                                (int)ano.Feedback);
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex.Message);
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            UnlockPagadoresTab();
                        }
                    }
                }
                else if (string.Compare(dgvPagadores.Columns[e.ColumnIndex].Name, "BtnAbrirNaoDividaDataGridViewButtonColumn") == 0)
                {
                    // The non-debt and alienation declarations need no extra input. The alienation
                    // declaration is dated with the current local time.
                    LockPagadoresTab();
                    DeclaracaoNaoDivida docDeclaracaoNaoDivida = _provider.Resolve<DeclaracaoNaoDivida>();
                    // The grid is bound through a BindingSource over PagadorView items in
                    // LoadPagadores, so DataBoundItem is the row's payer view.
                    PagadorKey pagador = (this.dgvPagadores.Rows[e.RowIndex].DataBoundItem as PagadorView).GetKey();
                    await docDeclaracaoNaoDivida.GerarDeclaracao(_current.Condominio, pagador);
                    UnlockPagadoresTab();
                }
                else if (string.Compare(dgvPagadores.Columns[e.ColumnIndex].Name, "BtnAbrirAlienacaoDataGridViewButtonColumn") == 0)
                {
                    LockPagadoresTab();
                    DeclaracaoAlienacao docDeclaracaoAlienacao = _provider.Resolve<DeclaracaoAlienacao>();
                    PagadorKey pagador = (this.dgvPagadores.Rows[e.RowIndex].DataBoundItem as PagadorView).GetKey();
                    await docDeclaracaoAlienacao.GerarDeclaracao(_current.Condominio, pagador, DateTime.Now);
                    UnlockPagadoresTab();
                }
            }
        }
        /// <summary>
        /// Binds the current payers of the selected commonhold to the payers grid. The lookup is
        /// synchronous, and errors are only logged.
        /// </summary>
        private void LoadPagadores()
        {
            if (_current == null) return;
            try
            {
                // Unbinding first means a failed lookup leaves the grid empty instead of showing
                // the previous commonhold's payers.
                this.dgvPagadores.DataSource = null;
                List<PagadorView> pagadores = PagadorController.GetPagadoresAtuaisByCondominio(_current.Condominio.ID);
                this.dgvPagadores.DataSource = new BindingSource(pagadores, null);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Shows the wait cursor and disables the commonhold selector, its select button and the
        /// payers grid. UnlockPagadoresTab re-enables the same three controls and clears the
        /// cursor, so every lock call needs a matching unlock.
        /// </summary>
        private void LockPagadoresTab()
        {
            this.UseWaitCursor = true;
            cbCondominio.Enabled = false;
            btnSelect.Enabled = false;
            this.dgvPagadores.Enabled = false;
        }

        private void UnlockPagadoresTab()
        {
            cbCondominio.Enabled = true;
            btnSelect.Enabled = true;
            dgvPagadores.Enabled = true;
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmCondominio" /> class.
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="reportGeneratorFactory">The report generator factory.</param>
        /// <param name="tokenFactory">The CancellationTokenSource factory.</param>
        public frmCondominio(
            IServicesProvider provider,
            Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory,
            Func<CancellationTokenSource> tokenFactory)
            : base(provider, reportGeneratorFactory, tokenFactory)
        {
            // InitializeComponent must run first, because the following lines hide group boxes
            // that it creates.
            this.InitializeComponent();
            this.gbCorrespondencia.Visible = false;
            this.gbDigitalizacoes.Visible = false;

            // Handlers in this file rely on these fields, including the bank account and
            // commonhold services, the form opener, the litigation process controller and the
            // process document manager. They are resolved once here and kept for the life of the
            // form.
            this._controllerCondominio = provider.Resolve<CondominioController>();
            this._controllerFracao = provider.Resolve<FracaoController>();
            this._controllerFornecedores = provider.Resolve<FornecedorController>();
            this._equipamentoService = provider.Resolve<IEquipamentoService>();
            this._controllerDocumento = provider.Resolve<DocumentoController>();
            this._controllerContenciosoProcesso = provider.Resolve<ContenciosoProcessoController>();
            this._controllerAusencia = provider.Resolve<AusenciaController>();
            this._controllerAssembleia = provider.Resolve<AssembleiaController>();
            this._documentManagerAssembleia = provider.Resolve<DocumentManagerAssembleia>();
            this._documentManagerProcesso = provider.Resolve<DocumentManagerProcesso>();
            this._notificationService = provider.Resolve<INotificationService>();
            _condominioService = provider.Resolve<ICondominioService>();
            _formOpener = provider.Resolve<IFormOpener>();
            _unitService = provider.Resolve<IUnitService>();
            _insuranceCompanyService = provider.Resolve<IInsuranceCompanyService>();
            _commonholdInsuranceService = provider.Resolve<ICommonholdInsuranceService>();

            _bankAccountService = provider.Resolve<IBankAccountService>();
        }
    }
}

/*
 * Lets the user pick a condominium, load its record into _current and browse its data tab by tab.
 * The load handler fills the selector, and a change of selection goes through btnSelect_Click,
 * which sets _current and forces tabPageCondominio1 to load. tabControl1_Selected then reloads the
 * chosen tab each time it is shown, always from _current, so _current must be set before any tab
 * or button handler runs. Other handlers save the nomination and Regra500 minutes, search
 * fractions, build reports and run equipment alerts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using VELTADEX.Controllers;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities;

using VELTADEX.Helpers;
using VELTADEX.Interfaces;
using VELTADEX.Reports;
using VELTADEX.Shared;
using VELTADEX.Tasks;
using VELTADEX.Views.Alertas;

namespace VELTADEX.Views
{
    public partial class frmCondominio : VELTADEXReportForm
    {
        /// <summary>
        /// Gets condominiums in every state, sorts them by ID and puts a placeholder with an empty
        /// ID at index 0. An empty DisplayMember makes the combo box show each item's ToString
        /// text. If binding raises SelectedIndexChanged, it lands on the placeholder, which
        /// btnSelect_Click ignores.
        /// </summary>
        async void frmCondominio_Load(object sender, EventArgs e)
        {
            var condominios = await ServiceCondominio.GetCondominios(CondominioKey.EstadoCondominio.Todos).ConfigureAwait(true);
            condominios = condominios.OrderBy(sel => sel.ID).ToList();

            var defaultselect = new CondominioKey()
            {
                ID = "",
                Nome = "Selecione um condominio"
            };

            condominios.Insert(0, defaultselect);

            cbCondominio.DataSource = condominios;
            cbCondominio.ValueMember = "ID";
            cbCondominio.DisplayMember = string.Empty;
        }

        /// <summary>
        /// Picking an item loads it at once, with no need to press the select button.
        /// </summary>
        private void cbCondominio_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnSelect_Click(sender, e);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Only a real CondominioKey with a non-blank ID is loaded. The placeholder or a null
            // selection leaves _current and the tabs as they were.
            if (cbCondominio.SelectedItem is CondominioKey condominio && !string.IsNullOrWhiteSpace(condominio.ID))
            {
                _current = CondominioController.GetCondominio(condominio);

                tabControl1.Visible = true;
                // Assigning SelectedTab raises Selected, which loads the tab. If the tab is
                // already selected, the assignment raises nothing, so the handler is called by
                // hand to reload the details for the new condominium.
                if (this.tabControl1.SelectedTab != this.tabPageCondominio1)
                {
                    this.tabControl1.SelectedTab = this.tabPageCondominio1;
                }
                else
                    this.tabControl1_Selected(tabControl1, new TabControlEventArgs(this.tabPageCondominio1, 0, TabControlAction.Selected));
            }
        }

        /// <summary>
        /// Shows a message with a fixed error caption. The fraction search handlers use it for both
        /// input warnings and failures.
        /// </summary>
        private void WarningWindow(string msg)
        {
            MessageBox.Show(msg, "Aconteçeu um erro inesperado ", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Each tab reloads its data every time it is selected rather than caching it. Some loaders
        /// run synchronously and others are awaited on the UI thread.
        /// </summary>
        private async void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tabPageAssembleias)
            {
                LoadAssembleias();
            }
            else if (e.TabPage == tabPageCondominio1)
            {
                await LoadDetalhesAsync().ConfigureAwait(true);
            }
            else if (e.TabPage == tabPageCondominio2)
            {
                LoadDetalhes2();
            }
            else if (e.TabPage == tabPageCondominos)
            {
                LoadPagadores();
            }
            else if (e.TabPage == tabPageFracoes)
            {
                LoadFracoes();
            }
            else if (e.TabPage == tabPageContencioso)
            {
                LoadContencioso();
            }
            else if (e.TabPage == tabPageEquipamentos)
            {
                LoadEquipamentos();
            }
            else if (e.TabPage == tabPageSeguro)
            {
                await LoadInsuranceInfoAsync().ConfigureAwait(true);
            }
            else if (e.TabPage == tabPageBancos)
            {
                await LoadBancosAsync().ConfigureAwait(true);
            }
            else if (e.TabPage == tabPagePenalizacoes)
            {
                await LoadPenaltiesAsync().ConfigureAwait(true);
            }
            else if (e.TabPage == tabPageNumeracao)
            {
                await LoadNumeracoesAsync().ConfigureAwait(true);
            }
            else if (e.TabPage == tabPageDocumentos)
            {
                await LoadDocumentsAsync().ConfigureAwait(true);
            }
        }

        private void btnNomeacao_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, and MinDate stands for no date, which is how
            // LoadDetalhesAsync shows a null date. The chosen AssembleiaKey is stored and its date
            // set on that same object. If Update fails, only a message is shown and _current keeps
            // the new values.
            if (cbNomeacao.SelectedIndex > 0 && dtpNomeacao.Value > dtpNomeacao.MinDate)
            {
                _current.Nomeacao = cbNomeacao.SelectedItem as AssembleiaKey;
                _current.Nomeacao.DataEnvioComprovativoAusentes = dtpNomeacao.Value;
                if (!_controllerCondominio.Update(_current))
                {
                    MessageBox.Show("Não foi possível atualizar os dados da ata de Nomeação");
                }
            }
            else
            {
                MessageBox.Show("Deve escolher uma ata e uma data de envio de ausentes válidas!");
            }
        }

        private void btnRegra500_Click(object sender, EventArgs e)
        {
            // Same rules as the nomination save: the placeholder and a MinDate date are rejected,
            // and the selected item is stored and changed directly.
            if (cbRegra500.SelectedIndex > 0 && dtpRegra500.Value > dtpRegra500.MinDate)
            {
                _current.Regra500 = cbRegra500.SelectedItem as AssembleiaKey;
                _current.Regra500.DataEnvioComprovativoAusentes = dtpRegra500.Value;
                if (!_controllerCondominio.Update(_current))
                {
                    MessageBox.Show("Não foi possível atualizar os dados da ata de Regra 500€");
                }
            }
            else
            {
                MessageBox.Show("Deve escolher uma ata e uma data de envio de ausentes válidas!");
            }
        }

        /// <summary>
        /// Resolves the equipment alerts task from the provider and loads it before running it.
        /// Each result is shown in a modal frmAlertaReport with its Data set.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            var alertas = _provider.Resolve<TaskAlertasEquipamentos>();
            await alertas.LoadAsync().ConfigureAwait(false);
            await alertas.RunAsync(null, data => _formOpener.ShowDialog<frmAlertaReport>(this, form => form.Data = data, null)).ConfigureAwait(false);
        }

        /// <summary>
        /// Fetches the full Condominio, binds its six document slots, then fills both minutes combo
        /// boxes from the same list of assemblies.
        /// </summary>
        async System.Threading.Tasks.Task LoadDetalhesAsync()
        {
            // ConfigureAwait(true) resumes on the UI thread, so the document controls can be set
            // up directly; the combo box updates below still go through InvokeIfRequired.
            var condominio = await _condominioService.GetCondominioAsync(_current.Condominio.ID).ConfigureAwait(true);
            ConfigureExternalDocumentControl(this.docContribuinte, "NIF", condominio, Documents.DocumentContextType.VATNumber);
            ConfigureExternalDocumentControl(this.docPredioMae, "Predial", condominio, Documents.DocumentContextType.LandRegistry);
            ConfigureExternalDocumentControl(this.docRegulamento, "Regulamento", condominio, Documents.DocumentContextType.Regulation);
            ConfigureExternalDocumentControl(this.docProjeto, "Projeto", condominio, Documents.DocumentContextType.Project);
            ConfigureExternalDocumentControl(this.docNIB1, "NIB1", condominio, Documents.DocumentContextType.NIB);
            ConfigureExternalDocumentControl(this.docNIB2, "NIB2", condominio, Documents.DocumentContextType.NIB);

            // Only assemblies with an Ata number are offered. Ata 3 gets the label "3 - " followed
            // by its short date in the current culture.
            var assembleias = _controllerAssembleia.GetAssembleiaKeysByCondominio(_current.Condominio).Where(sel => sel.Ata.HasValue).ToList();
            foreach (var assembleia in assembleias)
            {
                assembleia.Nome = assembleia.Ata + " - " + assembleia.Data.ToShortDateString();
            }

            // The placeholder has ID -1 and no Ata and sits at index 0, which the save buttons
            // reject with SelectedIndex > 0.
            var def = new AssembleiaKey();
            def.ID = -1;
            def.Nome = "Seleccione uma assembleia";

            assembleias.Insert(0, def);

            this.cbNomeacao.InvokeIfRequired(() =>
            {
                // Each combo box gets its own copy of the list. Binding both to the same list
                // would make them share one position, so choosing in one would move the other.
                cbNomeacao.DataSource = new List<AssembleiaKey>(assembleias);
                cbNomeacao.DisplayMember = "Nome";
                cbNomeacao.ValueMember = "Ata";
                if (_current.Nomeacao != null)
                {
                    // Selection is made by Ata value. A stored null date shows as MinDate, which
                    // the save buttons treat as invalid until the user changes it.
                    cbNomeacao.SelectedValue = _current.Nomeacao.Ata;
                    dtpNomeacao.Value = _current.Nomeacao.DataEnvioComprovativoAusentes ?? dtpNomeacao.MinDate;
                }
            });

            this.cbRegra500.InvokeIfRequired(() =>
            {
                cbRegra500.DataSource = new List<AssembleiaKey>(assembleias);
                cbRegra500.DisplayMember = "Nome";
                cbRegra500.ValueMember = "Ata";
                if (_current.Regra500 != null)
                {
                    cbRegra500.SelectedValue = _current.Regra500.Ata;
                    dtpRegra500.Value = _current.Regra500.DataEnvioComprovativoAusentes ?? dtpRegra500.MinDate;
                }
            });
        }

        void ConfigureExternalDocumentControl(Controls.ctlExternalDocument control, string key, Condominio condominio, Documents.DocumentContextType contexto)
        {
            // A key missing from Documents gives a null id, meaning no document is attached yet.
            int? documentId = !condominio.Documents.ContainsKey(key) ? null : (int?)condominio.Documents[key];
            control.pOwner = Documents.DocumentContextProperty.Commonhold;
            control.pTipo = contexto;
            // When the control reports a new document id, the callback stores it under the same
            // key and saves the whole condominium.
            control.Init(_provider, _current.Condominio, documentId, (docId) => UpdateCondominioDocument(condominio, key, docId));
        }

        bool UpdateCondominioDocument(Condominio condominio, string key, int documentId)
        {
            // Adds the key or overwrites it. The bool from UpdateCondominio goes back to the
            // control.
            condominio.Documents[key] = documentId;
            return _condominioService.UpdateCondominio(condominio);
        }

        void LoadDetalhes2()
        {
            this.ctlFornecedores.Text = "Fornecedores:";
            // UpdateList refetches the list for the same condominium after the edit form changes
            // it. A new edit form is built each time this tab is selected.
            this.ctlFornecedores.Values = _controllerFornecedores.GetFornecedoresKeys(_current.Condominio);
            this.ctlFornecedores.EditForm = new VELTADEX.Views.Entidades.frmFornecedoresAtribuir(_controllerFornecedores, _current.Condominio);
            this.ctlFornecedores.UpdateList = () =>
            {
                this.ctlFornecedores.Values = _controllerFornecedores.GetFornecedoresKeys(_current.Condominio);
            };
        }

        private async void btnMinutaCondominos_Click(object sender, EventArgs e)
        {
            try
            {
                // The notification is shown before generation starts. Any failure is logged with
                // its message only, and the user gets a generic message.
                this.FireNotification("A gerar minutas do condominio", "Por favor aguarde");
                await ReportGenerator.GenerateIdentificacaoCondominosReportAsync(_current.Condominio.ID).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                MessageBox.Show("Ocorreu um erro enquanto gerava a minuta de informação de condóminos");
            }
        }

        private async void btnPesquisaFracao_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only term gets a warning and no search is run.
                if (string.IsNullOrEmpty(txtPesquisaFracao.Text) || string.IsNullOrWhiteSpace(txtPesquisaFracao.Text))
                {
                    WarningWindow("O termo de pesquisa não pode estar vazio nem ser um espaço em branco");
                    return;
                }
                // ConfigureAwait(false) lets the search continue off the UI thread.
                await SearchCommonholdUnitsAsync(txtPesquisaFracao.Text).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                WarningWindow("Ocorreu um erro durante a pesquisa");
            }
        }

        private void txtPesquisaFracao_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike the search button, Enter in an empty box reloads the full fraction list
            // instead of warning.
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(txtPesquisaFracao.Text) || string.IsNullOrWhiteSpace(txtPesquisaFracao.Text))
                {
                    LoadFracoes();
                    return;
                }
                // The search is started without awaiting it, so the key handler returns at once.
                this.SearchCommonholdUnitsAsync(txtPesquisaFracao.Text);
            }
        }

        private void btnLimparPesquisa_Click(object sender, EventArgs e)
        {
            // Assigning null leaves the box empty, and the unfiltered fraction list is reloaded.
            this.txtPesquisaFracao.Text = null;
            this.LoadFracoes();
        }

        private void ClearGroupBoxInputs(GroupBox inputsGroup)
        {
            // Only the group's direct children are visited. Text boxes are emptied, date pickers
            // set to now and numeric inputs set to 0; other controls are left as they are.
            foreach (var item in inputsGroup.Controls)
            {
                if (item is TextBox)
                {
                    ((TextBox)item).Text = string.Empty;
                }
                else if (item is DateTimePicker)
                {
                    ((DateTimePicker)item).Value = DateTime.Now;
                }
                else if (item is NumericUpDown)
                {
                    ((NumericUpDown)item).Value = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container, then lets the base form release the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

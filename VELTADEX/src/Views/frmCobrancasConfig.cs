/*
 * Lists the collection-notification configurations in a grid and edits them in the controls beside
 * it. On load, the configurations become a DataTable whose hidden "obj" column holds each
 * CobrancaConfigView, and selecting a row copies that object into the controls. The m_draft flag
 * separates browsing from editing: while it is true the grid is disabled, selection changes are
 * ignored and the radio-button handlers fill cbSujeito. Novo clears m_working so Gravar inserts,
 * Editar snapshots it into m_previous, and Gravar validates, writes the controls back into
 * m_working, saves only when something changed and updates the table.
 */
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using System;
using System.Data;
using System.Linq;
using Serilog;
using System.Windows.Forms;
using VELTADEX.Services.Contencioso;
using VELTADEX.Controllers;
using VELTADEX.Shared;
using VELTADEX.UTL;

namespace VELTADEX.Views
{
    public partial class frmCobrancasConfig : Form
    {
        #region Atributos

        private static readonly Serilog.ILogger log = Log.ForContext<frmCobrancasConfig>();
        private readonly CobrancaController _controllerCobranca;
        private readonly ICondominioService _condominioService;
        /// <summary>
        /// True from Novo or Editar until Gravar or Cancelar; while false, SelectionChanged may set
        /// the radio buttons without their handlers reloading cbSujeito.
        /// </summary>
        private bool m_draft = false;
        /// <summary>
        /// Configuration being shown or edited; null when Gravar is pressed means a new
        /// configuration is created.
        /// </summary>
        private CobrancaConfigView m_working;
        /// <summary>
        /// Snapshot taken by Editar and compared in Gravar to skip saving an unchanged
        /// configuration; Gravar resets it to null.
        /// </summary>
        private CobrancaConfigView m_previous;
        /// <summary>
        /// Grid data source, kept so Gravar can append a row for an inserted configuration.
        /// </summary>
        private DataTable m_currentTable;

        #endregion Atributos

        #region Construtores

        public frmCobrancasConfig(CobrancaController cobrancaController, ICondominioService condominioService)
        {
            InitializeComponent();
            _controllerCobranca = cobrancaController;
            _condominioService = condominioService;
        }

        #endregion Construtores

        #region Métodos Privados

        private async void frmCobrancasConfig_Load(object sender, EventArgs e)
        {
            try
            {
                var configuracoes = await _controllerCobranca.GetConfiguracoesCobrancas();

                m_currentTable = configuracoes.ToDataTable(true);
                dataGridView1.DataSource = m_currentTable;

                // Only "Nome" stays visible, which hides the "obj" column holding the objects read
                // by SelectionChanged, Gravar and Remover.
                foreach (DataGridViewColumn col in dataGridView1.Columns)
                {
                    if (string.Compare(col.Name, "Nome") != 0)
                    {
                        col.Visible = false;
                    }
                }

                dataGridView1.Columns["Nome"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // The ValueMember is the numeric ID, so SelectionChanged sets it with an int cast
                // and Gravar casts SelectedValue back to Tratamento.
                cbTratamentos.DataSource = CobrancaConfigView.GetNotificacaoCobrancaDataSource();
                cbTratamentos.DisplayMember = "Nome";
                cbTratamentos.ValueMember = "ID";

                var m = TextoPredefinidoController.GetTextosPredefinidos().OrderBy(a => a.ID).ToList();
                // The placeholder at index 0 has ID -1; Gravar treats SelectedIndex 0 as no choice
                // and leaves Modelo unchanged.
                var d = new TextoPredefinidoKey { ID = -1, Nome = "Seleccione um modelo" };
                m.Insert(0, d);
                cbModelo.DataSource = m;
                cbModelo.DisplayMember = "Nome";
                cbModelo.ValueMember = "ID";


                // The form starts in browsing mode, with editing fields disabled and Novo, Editar
                // and Remover enabled.
                ToggleControls(false);
            }
            catch (Exception ex)
            {
                // A failure anywhere in loading is logged and shown, and the form stays open with
                // whatever was bound before the exception.
                log.Error(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void DataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored during editing so that grid events cannot overwrite what the user has typed.
            if (!m_draft)
            {
                if (dataGridView1.CurrentRow != null)
                {
                    var value = dataGridView1.CurrentRow.Cells["obj"].Value;
                    m_working = value as CobrancaConfigView;

                    // The enum is cast to int to match the ID values bound as ValueMember.
                    cbTratamentos.SelectedValue = (int)m_working.Accao;

                    // When both are set, Condominio wins, because it is tested before Pagador.
                    if (m_working.Condominio == null && m_working.Pagador == null)
                    {
                        rbNenhum.Checked = true;
                    }
                    else if (m_working.Condominio != null)
                    {
                        rbCondominio.Checked = true;
                        // m_draft is false here, so the radio handler has not reloaded cbSujeito;
                        // Editar calls the handlers afterwards to load the list and reselect this
                        // item.
                        cbSujeito.SelectedItem = m_working.Condominio;
                    }
                    else if (m_working.Pagador != null)
                    {
                        rbCondomino.Checked = true;
                        cbSujeito.SelectedItem = m_working.Pagador;
                    }

                    txNome.Text = m_working.Nome;
                    txDias.Text = m_working.DiasSemPagar.ToString();

                    cbModelo.SelectedItem = m_working.Modelo;

                    // A configuration with ID 0 cannot be edited or removed from this row.
                    if (m_working.CobrancaConfigID == 0)
                    {
                        btEditar.Enabled = false;
                        btRemover.Enabled = false;
                    }
                    else
                    {
                        btEditar.Enabled = true;
                        btRemover.Enabled = true;
                    }
                }
            }
        }

        private void ToggleControls(bool enable)
        {
            this.InvokeIfRequired(new MethodInvoker(delegate
            {
                cbTratamentos.Enabled = enable;
                lTratamento.Enabled = enable;
                cbModelo.Enabled = enable;
                lModelo.Enabled = enable;

                groupBox1.Enabled = enable;
                btGravar.Visible = enable;
                btCancelar.Visible = enable;
                lNome.Enabled = enable;
                txNome.Enabled = enable;
                lDias.Enabled = enable;
                txDias.Enabled = enable;
                // Record buttons are the inverse of the editing fields, so ToggleControls(false)
                // re-enables Editar and Remover even on a row with ID 0 until the next selection
                // change.
                btNovo.Enabled = !enable;
                btEditar.Enabled = !enable;
                btRemover.Enabled = !enable;
            }));
        }

        private void ToggleSujeito(bool visible)
        {
            this.InvokeIfRequired(new MethodInvoker(delegate
            {
                cbSujeito.Visible = visible;
                // Clears any validation error that ValidaCampos left on the subject box.
                errorProvider1.SetError(cbSujeito, null);

                if (!visible)
                {
                    // Hiding falls back to "Por Defeito"; with m_draft true this runs
                    // rbNenhum_CheckedChanged, which unbinds cbSujeito.
                    rbNenhum.Checked = true;
                }
            }));
        }

        private async void rbCondominio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_draft && rbCondominio.Checked)
            {
                ToggleSujeito(true);
                // Setting null first forces a fresh bind to the new list.
                cbSujeito.DataSource = null;
                // Only active condominios are offered; because the handler awaits, the previous
                // selection is restored after the list arrives.
                cbSujeito.DataSource = (await _condominioService.GetCondominios(CondominioKey.EstadoCondominio.Activo)).ToList();
                cbSujeito.ValueMember = "ID";
                // With an empty DisplayMember the box shows each item's ToString text.
                cbSujeito.DisplayMember = string.Empty;
                if (m_working?.Condominio != null)
                {
                    cbSujeito.SelectedItem = m_working.Condominio;
                }
            }
        }

        private void rbCondomino_CheckedChanged(object sender, EventArgs e)
        {
            if (m_draft && rbCondomino.Checked)
            {
                ToggleSujeito(true);

                cbSujeito.DataSource = null;
                // Unlike the condominio list, payers are loaded synchronously.
                cbSujeito.DataSource = PagadorController.GetPagadores();
                cbSujeito.DisplayMember = "Nome";
                cbSujeito.ValueMember = "ID";
                if (m_working?.Pagador != null)
                {
                    cbSujeito.SelectedItem = m_working.Pagador;
                }
            }
        }

        private void rbNenhum_CheckedChanged(object sender, EventArgs e)
        {
            if (m_draft && rbNenhum.Checked)
            {
                ToggleSujeito(false);
                cbSujeito.DataSource = null;
            }
        }

        private void btNovo_Click(object sender, EventArgs e)
        {
            m_draft = true;
            // A null m_working tells Gravar to insert.
            m_working = null;
            ToggleControls(true);

            txNome.Text = string.Empty;
            // With m_draft already true, this runs rbNenhum_CheckedChanged, hiding and unbinding
            // cbSujeito.
            rbNenhum.Checked = true;
            cbTratamentos.SelectedIndex = 0;
            // Disabling the grid keeps the current row fixed while editing.
            dataGridView1.Enabled = false;
        }

        private void btEditar_Click(object sender, EventArgs e)
        {
            // The selected rule is read again from the grid; with none selected there is nothing
            // to edit.
            m_working = null;
            DataGridView1_SelectionChanged(dataGridView1, EventArgs.Empty);
            if (m_working == null)
            {
                return;
            }
            // Snapshot taken before any field changes, for the comparison in Gravar.
            m_previous = m_working.Clone();
            m_draft = true;
            // The earlier refresh set the radio button while m_draft was false, so its handler
            // must run now to load the subject list.
            if (rbCondominio.Checked)
            {
                rbCondominio_CheckedChanged(rbCondominio, EventArgs.Empty);
            }
            else if (rbCondomino.Checked)
            {
                rbCondomino_CheckedChanged(rbCondomino, EventArgs.Empty);
            }
            ToggleControls(true);
            dataGridView1.Enabled = false;
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            m_draft = false;
            ToggleControls(false);
            ToggleSujeito(false);
            dataGridView1.Enabled = true;

            // The controls keep the discarded values until the next selection change repopulates
            // them.
            m_working = null;
        }

        private bool ValidaCampos()
        {
            var valido = true;
            // Every check runs, so all invalid fields are marked at once.
            errorProvider1.Clear();

            if (string.IsNullOrWhiteSpace(txNome.Text))
            {
                errorProvider1.SetError(txNome, "O nome da configuração é obrigatório!");
                valido = false;
            }

            // Days must fit a short: "30" passes, while "40000" or "abc" fail.
            if (!short.TryParse(txDias.Text, out _))
            {
                errorProvider1.SetError(txDias, "O número de dias sem pagar é inválido!");
                valido = false;
            }

            if (!rbNenhum.Checked && cbSujeito.SelectedItem == null)
            {
                // The message names whichever subject type is selected, using the radio button's
                // text.
                errorProvider1.SetError(cbSujeito, $"O {(rbCondominio.Checked ? rbCondominio.Text : rbCondomino.Text)} é obrigatório!");
                valido = false;
            }

            return valido;
        }

        private void btGravar_Click(object sender, EventArgs e)
        {
            var insert = false;

            if (!ValidaCampos())
            {
                return;
            }

            if (m_working == null)
            {
                insert = true;
                m_working = new CobrancaConfigView();
            }

            // Only the subject of the chosen type is kept; the other reference is cleared.
            m_working.Condominio = rbCondominio.Checked ? cbSujeito.SelectedItem as CondominioKey : null;
            m_working.Pagador = rbCondomino.Checked ? cbSujeito.SelectedItem as PagadorView : null;
            m_working.Nome = txNome.Text;
            m_working.Accao = (CobrancaConfigView.Tratamento)cbTratamentos.SelectedValue;
            // Parsing is safe here because ValidaCampos already checked it with short.TryParse.
            m_working.DiasSemPagar = Int16.Parse(txDias.Text);
            if (cbModelo.SelectedIndex > 0)
            {
                m_working.Modelo = cbModelo.SelectedItem as TextoPredefinidoKey;
            }

            // Browsing mode is restored before saving, whether or not the save succeeds.
            m_draft = false;

            ToggleControls(false);
            ToggleSujeito(false);
            dataGridView1.Enabled = true;

            // Inserts have no snapshot and are always saved; an edit is saved only when Equals
            // reports a difference from the clone.
            if (m_previous == null || m_working.Equals(m_previous) == false)
            {
                // On failure a message is shown, but the row is still added or updated below.
                if (!CobrancaController.SaveCobrancaConfig(m_working))
                {
                    MessageBox.Show("Erro ao gravar alerta!");
                }

                if (insert)
                {
                    var row = m_currentTable.NewRow();
                    // Uses whatever ID m_working holds after the save call.
                    row["CobrancaConfigID"] = m_working.CobrancaConfigID;
                    row["Nome"] = m_working.Nome;
                    row["obj"] = m_working;
                    m_currentTable.Rows.Add(row);
                }
                else
                {
                    // The grid was disabled during editing, so CurrentRow is still the row that
                    // was edited.
                    dataGridView1.CurrentRow.Cells["Nome"].Value = m_working.Nome;
                    dataGridView1.CurrentRow.Cells["obj"].Value = m_working;
                }
            }

            // Cleared so the next Novo is not compared against this edit.
            m_previous = null;
        }

        private void btRemover_Click(object sender, EventArgs e)
        {
            var config = dataGridView1.CurrentRow.Cells["obj"].Value as CobrancaConfigView;

            if (MessageBox.Show($"Tem a certeza que pretende remover a configuração {config.Nome}?", "Remover Configuração", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The row leaves the grid only when the controller reports that removal succeeded.
                if (CobrancaController.RemoveCobrancaConfig(config.CobrancaConfigID))
                {
                    dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
                }
                else
                {
                    MessageBox.Show("Erro ao remover configuração!");
                }
            }
            m_working = null;
        }

        #endregion Métodos Privados
    }
}

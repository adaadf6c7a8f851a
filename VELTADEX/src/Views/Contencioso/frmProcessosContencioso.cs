/*
 * Lets the user pick a commonhold in force, lists its active debt-collection processes, and opens
 * frmProcessoContencioso through the form opener. The dialog gets either the commonhold, for a new
 * process, or the double-clicked process. When either dialog ends with OK, Reload reruns the load
 * button's handler, so the grid is rebuilt for the commonhold still selected in the combo.
 */
using System;
using System.Windows.Forms;
using VELTADEX.Controllers.Contencioso;
using VELTADEX.DTO;
using VELTADEX.Helpers;
using VELTADEX.Interfaces;

namespace VELTADEX.Views.Contencioso
{
    /// <summary>
    /// Lists the debt-collection processes and opens one (frmProcessoContencioso) to change its
    /// state, or a new one for the chosen commonhold.
    /// </summary>
    public partial class frmProcessosContencioso : Form
    {
        private readonly ContenciosoProcessoController _controllerProcesso;
        private readonly ICondominioService _serviceCondominio;
        private readonly IFormOpener _formOpener;

        public frmProcessosContencioso(ContenciosoProcessoController contenciosoProcessoController, ICondominioService condominioService, IFormOpener formOpener)
        {
            InitializeComponent();
            _controllerProcesso = contenciosoProcessoController;
            _serviceCondominio = condominioService;
            _formOpener = formOpener;
        }

        private async void frmProcessosContencioso_Load(object sender, EventArgs e)
        {
            cbCondominio.DataSource = await _serviceCondominio.GetCondominios(CondominioKey.EstadoCondominio.InVigor);
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            if (!(cbCondominio.SelectedItem is CondominioKey condominio))
                return;
            // Nome, Tag, ID, Condominio and DataInicio are columns generated from the bound items'
            // properties, and each lookup below expects a column of that name to exist.
            dgvProcessos.DataSource = _controllerProcesso.GetProcessosAtivos(condominio);
            dgvProcessos.Columns["Nome"].Visible = false;
            dgvProcessos.Columns["Tag"].Visible = false;
            dgvProcessos.Columns["ID"].HeaderText = "Processo";
            dgvProcessos.Columns["Condominio"].HeaderText = "Condomínio";
            dgvProcessos.Columns["DataInicio"].HeaderText = "Início";
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // Without a selected commonhold, the button does nothing.
            if (cbCondominio.SelectedItem is CondominioKey condominio)
                _formOpener.ShowDialog<frmProcessoContencioso>(this, form => form.Condominio = condominio, Reload);
        }

        private void dgvProcessos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which this test excludes.
            if (e.RowIndex >= 0 && dgvProcessos.Rows[e.RowIndex].DataBoundItem is ContenciosoProcessoKey processo)
                _formOpener.ShowDialog<frmProcessoContencioso>(this, form => form.Processo = processo, Reload);
        }

        /// <summary>
        /// A dialog closed without OK leaves the grid as it is.
        /// </summary>
        private void Reload(frmProcessoContencioso form, DialogResult result)
        {
            if (result == DialogResult.OK)
                btnCarregar_Click(this, EventArgs.Empty);
        }
    }
}

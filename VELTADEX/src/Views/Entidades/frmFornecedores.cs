using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Entidades;
using VELTADEX.DTO.Entidades;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.Helpers;
using VELTADEX.Reports.Generators;

namespace VELTADEX.Views.Entidades
{
    /// <summary>
    /// Suppliers list: filter by name, create, edit (frmFornecedorEditar) and delete.
    /// </summary>
    public partial class frmFornecedores : VELTADEXReportForm
    {
        private readonly IFormOpener _formOpener;
        private readonly FornecedorController _controllerFornecedores;
        private ICollection<Fornecedor> _fornecedores = new List<Fornecedor>();

        public frmFornecedores(IFormOpener formOpener, IServicesProvider provider, Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory, Func<CancellationTokenSource> tokenFactory)
            : base(provider, reportGeneratorFactory, tokenFactory)
        {
            InitializeComponent();
            _formOpener = formOpener;
            _controllerFornecedores = provider.Resolve<FornecedorController>();
        }

        private void frmFornecedores_Load(object sender, EventArgs e)
        {
            LoadFornecedores();
        }

        private void LoadFornecedores()
        {
            try
            {
                _fornecedores = _controllerFornecedores.GetFornecedores(null);
                ShowFornecedores();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Não foi possivel retornar uma lista de fornecedores da base de dados\n{ex.Message}", "Erro de aplicação");
            }
        }

        private void ShowFornecedores()
        {
            dgvFornecedores.DataSource = _fornecedores
                .Where(f => (f.Nome ?? string.Empty).IndexOf(txtFiltro.Text, StringComparison.InvariantCultureIgnoreCase) >= 0)
                .OrderBy(f => f.Nome).ToList();
            dgvFornecedores.Columns["Id"].Visible = false;
            dgvFornecedores.Columns["NContribuinte"].HeaderText = "NIF";
            dgvFornecedores.Columns["ContactosAsString"].HeaderText = "Contactos";
            dgvFornecedores.Columns["FormasPagamentoAsString"].HeaderText = "Formas de pagamento";
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            ShowFornecedores();
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            _formOpener.ShowDialog<frmFornecedorEditar>(this, null, (form, result) =>
            {
                if (result == DialogResult.OK) LoadFornecedores();
            });
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvFornecedores.CurrentRow?.DataBoundItem is Fornecedor fornecedor)
            {
                _formOpener.ShowDialog<frmFornecedorEditar>(this, form => form.Fornecedor = fornecedor, (form, result) =>
                {
                    if (result == DialogResult.OK) LoadFornecedores();
                });
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvFornecedores.CurrentRow?.DataBoundItem is Fornecedor fornecedor
                && MessageBox.Show($"Tem a certeza que pretende eliminar o fornecedor {fornecedor.Nome}?", "Eliminar fornecedor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var result = _controllerFornecedores.Delete(new FornecedorKey { ID = fornecedor.Id, Nome = fornecedor.Nome });
                if (result.Success)
                    LoadFornecedores();
                else
                    MessageBox.Show(result.Message, "Erro ao eliminar fornecedor");
            }
        }
    }
}

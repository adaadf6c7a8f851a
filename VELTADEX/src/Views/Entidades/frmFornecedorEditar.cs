using System;
using System.Windows.Forms;
using VELTADEX.Controllers.Entidades;
using VELTADEX.DTO.Entidades;

namespace VELTADEX.Views.Entidades
{
    /// <summary>
    /// Creates a supplier, or edits the one set in Fornecedor before the form is shown.
    /// </summary>
    public partial class frmFornecedorEditar : Form
    {
        private readonly FornecedorController _controllerFornecedores;

        public frmFornecedorEditar(FornecedorController fornecedorController)
        {
            InitializeComponent();
            _controllerFornecedores = fornecedorController;
        }

        public Fornecedor Fornecedor { get; set; }

        private void frmFornecedorEditar_Load(object sender, EventArgs e)
        {
            if (Fornecedor == null)
                return;
            Text = $"Fornecedor {Fornecedor.Nome}";
            txtNome.Text = Fornecedor.Nome;
            txtMorada.Text = Fornecedor.Morada;
            txtNContribuinte.Text = Fornecedor.NContribuinte;
            txtContactos.Text = Fornecedor.ContactosAsString;
            txtFormasPagamento.Text = Fornecedor.FormasPagamentoAsString;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNome.Text))
            {
                MessageBox.Show("Insira o nome do fornecedor", "Dados incompletos");
                return;
            }
            var fornecedor = new Fornecedor
            {
                Id = Fornecedor?.Id ?? 0,
                Nome = txtNome.Text.Trim(),
                Morada = txtMorada.Text,
                NContribuinte = txtNContribuinte.Text,
                ContactosAsString = txtContactos.Text,
                FormasPagamentoAsString = txtFormasPagamento.Text
            };
            var result = fornecedor.Id == 0 ? _controllerFornecedores.Insert(fornecedor) : _controllerFornecedores.Update(fornecedor);
            if (result.Success)
            {
                Fornecedor = fornecedor;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(string.IsNullOrEmpty(result.Message) ? "O fornecedor não foi gravado" : result.Message, "Erro ao gravar fornecedor");
            }
        }
    }
}

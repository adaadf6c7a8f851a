using System;
using System.Windows.Forms;
using Serilog;
using VELTADEX.Contracts;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Entities.Insurance;
using VELTADEX.ViewModels;

namespace VELTADEX.Views.InsuranceCompany
{
    /// <summary>
    /// Creates or renames an insurance company, saved through IInsuranceCompanyService.
    /// </summary>
    public partial class frmInsuranceCompany : Form
    {
        private static readonly ILogger log = Log.ForContext<frmInsuranceCompany>();
        private IInsuranceCompanyService _insuranceCompanyService;
        private InsuranceCompanyVM _company;

        public frmInsuranceCompany()
        {
            InitializeComponent();
        }

        public void InitializeForInsert(IServicesProvider provider)
        {
            InitializeForUpdate(provider, new InsuranceCompanyVM());
            Text = "Nova companhia de seguros";
        }

        public void InitializeForUpdate(IServicesProvider provider, InsuranceCompanyVM vm)
        {
            _insuranceCompanyService = provider.Resolve<IInsuranceCompanyService>();
            _company = vm;
            Text = "Companhia de seguros " + vm.Name;
            txtNome.Text = vm.Name;
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNome.Text))
            {
                MessageBox.Show("Deve indicar o nome da companhia de seguros!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                _company.Name = txtNome.Text.Trim();
                _company.Id = await _insuranceCompanyService.SaveInsuranceCompanyAsync(new InsuranceCompanyCRUD { Id = _company.Id, Name = _company.Name }).ConfigureAwait(true);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                log.Error(ex, ex.Message);
                MessageBox.Show("Ocorreu um erro ao gravar a companhia de seguros " + ex.Message, "Erro");
            }
        }

        // Opened with Show, where a DialogResult alone does not close the form.
        private void btnCancelar_Click(object sender, EventArgs e) => Close();
    }
}

/*
 * Edits one bank account: InitializeForUpdate resolves the service, keeps the account and fills
 * the controls from it, and the save button copies the controls back into that account and asks
 * the service to update it. The dialog ends with OK only when the service reports success;
 * otherwise a message shows and the dialog stays open.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Serilog;
using VELTADEX.Contracts;
using VELTADEX.DTO.MovimentosFinanceiros;
using VELTADEX.Enums;
using VELTADEX.Interfaces;

namespace VELTADEX.Views.Bank
{
    /// <summary>
    /// Details of one bank account of a condominium, saved through IBankAccountService.
    /// InitializeForUpdate must run before the form is shown.
    /// </summary>
    public partial class frmBank : Form
    {
        private static readonly ILogger log = Log.ForContext<frmBank>();
        private IBankAccountService _bankAccountService;
        /// <summary>
        /// Edited values are written here before the save is tried, so after a failed save this
        /// account already holds what was typed.
        /// </summary>
        private ContaBancaria _conta;

        public frmBank()
        {
            InitializeComponent();
        }

        public void InitializeForUpdate(IServicesProvider provider, ContaBancaria vm)
        {
            _bankAccountService = provider.Resolve<IBankAccountService>();
            _conta = vm;

            // Account types are shown by their BankAccountType resource text.
            var tipos = new ResourceManager(typeof(VELTADEX.Resources.Strings.BankAccountType)).GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            // Enum.GetValues gives the members in numeric order, and each item pairs the int code
            // with the resource text stored under the member's name. A null CodTipoConta selects
            // code 0.
            cbTipoConta.DataSource = Enum.GetValues(typeof(BankAccountType)).Cast<BankAccountType>()
                .Select(t => new { ID = (int)t, Nome = tipos.GetString(t.ToString()) }).ToList();
            cbTipoConta.DisplayMember = "Nome";
            cbTipoConta.ValueMember = "ID";
            cbTipoConta.SelectedValue = vm.CodTipoConta ?? 0;

            Text = "Conta bancária " + vm.Conta;
            txtCondominio.Text = vm.CodCondominio + " - " + vm.NomeCondominio;
            txtBanco.Text = vm.NomeBanco;
            txtConta.Text = vm.Conta;
            txtNIB.Text = vm.NIB;
            txtAgencia.Text = vm.Agencia;
            txtGestor.Text = vm.Gestor;
            txtMorada.Text = vm.Morada;
            txtTelefones.Text = vm.Telefones;
            txtTitular.Text = vm.Titular;
            // A picker always holds some date, so a missing opening date shows as unchecked with
            // today's date. Only Checked marks that a date exists.
            dtpAbertura.Checked = vm.DtAbertura.HasValue;
            dtpAbertura.Value = vm.DtAbertura ?? DateTime.Today;
            txtObs.Text = vm.Obs;
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            // A bank or account number made only of whitespace counts as missing.
            if (string.IsNullOrWhiteSpace(txtBanco.Text) || string.IsNullOrWhiteSpace(txtConta.Text))
            {
                MessageBox.Show("Deve indicar o banco e o número da conta!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only bank, account and NIB are trimmed; the other fields keep exactly what was
            // typed.
            _conta.NomeBanco = txtBanco.Text.Trim();
            _conta.Conta = txtConta.Text.Trim();
            _conta.NIB = txtNIB.Text.Trim();
            _conta.Agencia = txtAgencia.Text;
            _conta.Gestor = txtGestor.Text;
            _conta.Morada = txtMorada.Text;
            _conta.Telefones = txtTelefones.Text;
            _conta.Titular = txtTitular.Text;
            _conta.DtAbertura = dtpAbertura.Checked ? dtpAbertura.Value.Date : (DateTime?)null;
            // SelectedValue is the boxed int code; with no selection this gives null.
            _conta.CodTipoConta = cbTipoConta.SelectedValue as int?;
            _conta.Obs = txtObs.Text;
            try
            {
                // ConfigureAwait(true) resumes on the UI thread, which setting DialogResult and
                // showing a MessageBox need. A false result is reported to the user as the account
                // no longer existing.
                if (await _bankAccountService.UpdateAccountAsync(_conta).ConfigureAwait(true))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                MessageBox.Show("A conta bancária já não existe!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                log.Error(ex, ex.Message);
                MessageBox.Show("Ocorreu um erro ao gravar a conta bancária", "Erro de aplicação");
            }
        }
    }
}

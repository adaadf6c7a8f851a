using System;
using System.Windows.Forms;
using VELTADEX.Services.Charges;
using VELTADEX.Shared;

namespace VELTADEX.Views.Charges
{
    /// <summary>
    /// Edits the charge statuses (description and the text used in minutes) in place and saves
    /// them together.
    /// </summary>
    public partial class frmChargeStatuses : Form
    {
        private readonly ChargeService _serviceCharge;

        public frmChargeStatuses(ChargeService chargeService)
        {
            InitializeComponent();
            _serviceCharge = chargeService;
        }

        private async void frmChargeStatuses_Load(object sender, EventArgs e)
        {
            try
            {
                dgvStatuses.DataSource = await _serviceCharge.GetChargeStatuses();
                dgvStatuses.Columns["Id"].Visible = false;
                dgvStatuses.Columns["Description"].HeaderText = "Estado";
                dgvStatuses.Columns["DocumentText"].HeaderText = "Texto para atas";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro ao consultar os estados de cobrança");
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            dgvStatuses.AddNewRow("Description");
        }

        private async void btnGravar_Click(object sender, EventArgs e)
        {
            dgvStatuses.EndEdit();
            var result = await _serviceCharge.SaveChargeStatuses();
            if (result.Success)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                MessageBox.Show(result.Message, "Erro ao gravar estados de cobrança");
        }

        /// <summary>
        /// Closed without OK, the statuses typed are dropped from the context the agreements share.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The statuses stay in the context the agreements share; Mono's closed grid would still follow them.
            dgvStatuses.DataSource = null;
            if (DialogResult != DialogResult.OK) { _serviceCharge.DiscardChargeStatuses(); }
            base.OnFormClosed(e);
        }
    }
}

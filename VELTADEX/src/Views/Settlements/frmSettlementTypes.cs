using VELTADEX.Controls.Settlements;
using VELTADEX.Services.Settlements;
using System;
using System.Windows.Forms;

namespace VELTADEX.Views.Settlements
{
    public partial class frmSettlementTypes : Form
    {
        private readonly SettlementService _serviceSettlementTypes;
        private System.ComponentModel.IBindingList _types;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="settlementService"></param>
        public frmSettlementTypes(SettlementService settlementService)
        {
            InitializeComponent();
            _serviceSettlementTypes = settlementService;
        }

        /// <summary>
        /// Save button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlTipos_Save(object sender, EventArgs e)
        {
            // Closing with OK makes the owner call Save after the dialog has closed.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Executes saving logic
        /// </summary>
        public async void Save()
        {
            // The await resumes on the calling UI thread, so the message box below is shown there
            // and is modal to the active window.
            var result = await _serviceSettlementTypes.SaveSettlementTypes();
            // A refused save leaves nothing in the shared context for the next agreement's save.
            if (!result.Success) { _serviceSettlementTypes.DiscardSettlementTypes(); }
            // A failure with no message is silent.
            if (!result.Success && !string.IsNullOrWhiteSpace(result.Message))
            {
                string msg;
                // Known database errors are matched by text: a failure on DELETE means the type
                // still has agreements, "duplicate key" means a repeated description. Any other
                // message is shown as is.
                if (result.Message.Contains("DELETE"))
                { msg = "Não é possível apagar o tipo de acordo porque ainda tem acordos associados!"; }
                else if (result.Message.Contains("duplicate key"))
                { msg = "Já existe um tipo de acordo com a mesma descrição!"; }
                else { msg = result.Message; }
                MessageBox.Show(msg, "Erro ao gravar tipos de acordo");
            }
        }

        /// <summary>
        /// Closed without OK, the types typed are dropped from the context the agreements share.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The types stay in the context the agreements share; Mono's disposed grid would still follow them.
            ctlTypes.Update(null);
            if (DialogResult != DialogResult.OK) { _serviceSettlementTypes.DiscardSettlementTypes(); }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// loads the settlements types and sets the data source
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void frmAcordosTipos_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Centres over the owner by hand. For example an owner at X 100 and 800 wide with
                // this form 333 wide gives X 100 + 400 - 166 = 334.
                Location = new System.Drawing.Point(Owner.Location.X + Owner.Width / 2 - Width / 2,
                    Owner.Location.Y + Owner.Height / 2 - Height / 2);
            }

            // The list is kept in _types, and the same list is handed to the control for editing.
            _types = await _serviceSettlementTypes.GetSettlementTypes();
            ctlTypes.Update(_types);
        }
    }
}

/*
 * Places the autocomplete combo between a label and a button, and turns a button click or Enter in
 * the combo into this control's Selected event. Picking from the dropdown alone does not raise it.
 */
using System;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELTADEX.Controls
{
    public partial class ctlSelectCommonhold : UserControl
    {
        public ctlSelectCommonhold()
        {
            InitializeComponent();
        }




        public async Task LoadDataAsync(ICondominioService service)
        {
            // The wait cursor covers only the fetch and the first binding done by the inner
            // control.
            this.UseWaitCursor = true;
            await cbCommonhold.LoadDataAsync(service);
            this.UseWaitCursor = false;
        }

        public CondominioKey SelectedItem
        {
            get { return cbCommonhold.SelectedItem; }
            // Setting a value can raise the inner control's Selected event but never this one.
            set { cbCommonhold.SelectedItem = value; }
        }

        public event EventHandler<EventArgs> Selected;

        private void btnCommonhold_Click(object sender, EventArgs e)
        {
            OnSelected();
        }

        private void cbCommonhold_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnSelected();
            }
        }

        private void OnSelected()
        {
            Selected?.Invoke(this, EventArgs.Empty);
        }
    }
}

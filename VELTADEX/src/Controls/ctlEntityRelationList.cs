using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Controls
{
    /// <summary>
    /// One line listing the entities related to a record (e.g. a condominium's suppliers), with a
    /// button that opens EditForm and, when it closes with OK, calls UpdateList to refresh Values.
    /// </summary>
    public partial class ctlEntityRelationList : UserControl
    {
        public ctlEntityRelationList()
        {
            InitializeComponent();
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get => lblTexto.Text; set => lblTexto.Text = value; }

        public IEnumerable Values
        {
            get => cbValores.DataSource as IEnumerable;
            set => cbValores.DataSource = value?.Cast<object>().ToList();
        }

        public Form EditForm { get; set; }

        public Action UpdateList { get; set; }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (EditForm != null && EditForm.ShowDialog(this) == DialogResult.OK)
                UpdateList?.Invoke();
        }
    }
}

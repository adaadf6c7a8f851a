using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Controllers.ViewModels;

namespace VELTADEX.Views.Documentos
{
    /// <summary>
    /// Takes the post office's record number of each registered letter of a circular
    /// (NotificationRecordId). With GroupRecords the letters go under one record: the first
    /// number is given to all of them.
    /// </summary>
    public partial class frmCircularesRegistosCarta : Form
    {
        public List<UnitStakeholderView> Remetentes { get; set; }

        public bool GroupRecords => chkAgrupar.Checked;

        public frmCircularesRegistosCarta()
        {
            InitializeComponent();
        }

        private void frmCircularesRegistosCarta_Load(object sender, EventArgs e)
        {
            dgvRegistos.DataSource = Remetentes ?? new List<UnitStakeholderView>();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvRegistos.EndEdit();
            var remetentes = Remetentes ?? new List<UnitStakeholderView>();
            if (GroupRecords && remetentes.Any() && !string.IsNullOrWhiteSpace(remetentes[0].NotificationRecordId))
                remetentes.ForEach(x => x.NotificationRecordId = remetentes[0].NotificationRecordId);
            if (remetentes.Any(x => string.IsNullOrWhiteSpace(x.NotificationRecordId)))
            {
                MessageBox.Show("Indique o número de registo de todas as cartas!", "Registos");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

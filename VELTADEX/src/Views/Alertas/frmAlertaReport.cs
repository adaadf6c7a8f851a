using System;
using System.IO;
using System.Windows.Forms;

namespace VELTADEX.Views.Alertas
{
    /// <summary>
    /// Shows the HTML summary of equipment contract alerts that TaskAlertasEquipamentos produced,
    /// and saves it to a file.
    /// </summary>
    public partial class frmAlertaReport : Form
    {
        public frmAlertaReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report's HTML.
        /// </summary>
        public string Data
        {
            get => _data;
            set
            {
                _data = value;
                wbRelatorio.DocumentText = value ?? string.Empty;
                btnGuardar.Enabled = !string.IsNullOrEmpty(value);
            }
        }
        private string _data;

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "Alertas de equipamentos " + DateTime.Today.ToString("yyyy-MM-dd") + ".html";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                File.WriteAllText(saveFileDialog1.FileName, Data);
        }
    }
}

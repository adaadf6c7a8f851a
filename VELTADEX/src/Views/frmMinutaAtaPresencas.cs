/*
 * Generates the attendance sheet of a meeting-minute draft through MinutaAta.GeraFolhaPresencas,
 * in the order the user picks. The caller sets Condominio and Assembleia before btnGerar_Click
 * runs.
 */
using VELTADEX.Documents;
using VELTADEX.DTO;
using System;
using System.Windows.Forms;

namespace VELTADEX.Views
{
    public partial class frmMinutaAtaPresencas : Form
    {
        private readonly MinutaAta _minutaAta;
        public CondominioKey Condominio { get; set; }
        public AssembleiaKey Assembleia { get; set; }
        public frmMinutaAtaPresencas(MinutaAta minutaAta)
        {
            InitializeComponent();
            _minutaAta = minutaAta;
        }

        private void frmMinutaAtaPresencas_Load(object sender, EventArgs e)
        {
        }

        private async void btnGerar_Click(object sender, EventArgs e)
        {
            // No radio button starts checked, so the user must pick one; rbZona is hidden, leaving
            // Pagador and Fração.
            if (!rbPagador.Checked && !rbFracao.Checked && !rbZona.Checked)
            {
                MessageBox.Show("Deve escolher uma ordem para a lista do documento!");
                return;
            }

            // Pagador takes precedence over Zona, and "Fracao" is the fallback.
            var genPres = await _minutaAta.GeraFolhaPresencas(Assembleia, Condominio, rbPagador.Checked ? "Pagador" : rbZona.Checked ? "Zona" : "Fracao");
            if (!genPres.Success)
            {
                MessageBox.Show("Não foi possível gerar a ata!");
            }
        }
    }
}

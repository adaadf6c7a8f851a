/*
 * Dialog that gathers an accounting period, nomination year, notice ordering, minute number and
 * accounts-approval flag, then passes them to MinutaAta.GeraMinutaAta. Callers set Condominio,
 * Assembleia and Ata before showing it; Load prefills controls from Assembleia, and the Gerar
 * click writes a parsed minute number back into Assembleia before generating.
 */
using System;
using System.Windows.Forms;
using VELTADEX.Documents;
using VELTADEX.DTO;

namespace VELTADEX.Views
{
    public partial class frmMinutaAta : Form
    {
        private readonly MinutaAta _minutaAta;

        public CondominioKey Condominio { get; set; }
        public AssembleiaKey Assembleia { get; set; }
        public short? Ata { get; set; }

        public frmMinutaAta(MinutaAta minutaAta)
        {
            InitializeComponent();
            _minutaAta = minutaAta;
        }

        private void frmMinutaAta_Load(object sender, EventArgs e)
        {
            // Maximum is raised before Value because the designer caps it at 2000 and
            // NumericUpDown throws when Value exceeds Maximum; in 2025, Maximum becomes 2026 and
            // then 2025 is accepted.
            txtAno.Maximum = DateTime.Now.Year + 1;
            txtAno.Value = DateTime.Now.Year;
            if (Assembleia != null)
            {
                chkContas.Checked = Assembleia.AprovacaoContas;
                if (Assembleia.DataInicioExercicio.HasValue)
                    dtpInicio.Value = Assembleia.DataInicioExercicio.Value;
                if (Assembleia.DataFimExercicio.HasValue)
                    dtpFim.Value = Assembleia.DataFimExercicio.Value;
                // The assembly's own minute number wins; the Ata property is used only when
                // Assembleia lacks one, and neither is used when Assembleia is null.
                if (Assembleia.Ata.HasValue)
                    txtAta.Text = Assembleia.Ata.ToString();
                else if (Ata.HasValue)
                    txtAta.Text = Ata.ToString();
            }
        }

        private async void btnGerar_Click(object sender, EventArgs e)
        {
            // Neither radio button starts checked, so the user must pick one.
            if (!rbPagador.Checked && !rbFracao.Checked)
            {
                MessageBox.Show("Deve escolher uma ordem para os avisos do documento!");
                return;
            }

            // Text that fails to parse as a short, such as "40000", leaves Assembleia.Ata
            // unchanged.
            if (Assembleia != null && !string.IsNullOrWhiteSpace(txtAta.Text) && short.TryParse(txtAta.Text, out short ata))
                Assembleia.Ata = ata;

            if (!await _minutaAta.GeraMinutaAta(
                Condominio,
                Assembleia,
                dtpInicio.Value,
                dtpFim.Value,
                rbPagador.Checked ? "Pagador" : "Fracao",
                (short)txtAno.Value,
                chkContas.Checked
            ))
                MessageBox.Show("Não foi possível gerar a ata!");
        }
    }
}

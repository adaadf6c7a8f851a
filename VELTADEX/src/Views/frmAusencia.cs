/*
 * Lists the absentees of one meeting in a grid sorted by name. The user types a registration
 * number into each row's Tag column and sets the minute number and letter date. Generation is then
 * started with the absentees' keys. The end of a run comes back through report_GeraReportEnded,
 * which closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Reports.Generators;

namespace VELTADEX.Views
{
    /// <summary>
    /// Generates the letters to the owners absent from the meeting, each with the number of its
    /// registered letter, through ReportGenerator.GeraAusencias.
    /// </summary>
    public partial class frmAusencia : VELTADEXReportForm
    {
        private readonly CondominioKey _condominio;
        private readonly AssembleiaKey _assembleia;
        private readonly AusenciaController _ausenciaController;

        public frmAusencia(CondominioKey condominio, AssembleiaKey assembleia, short? ata, IServicesProvider provider, Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory, Func<CancellationTokenSource> tokenFactory)
            : base(provider, reportGeneratorFactory, tokenFactory)
        {
            InitializeComponent();
            _condominio = condominio;
            _assembleia = assembleia;
            _ausenciaController = provider.Resolve<AusenciaController>();
            // An explicit minute number wins, then the meeting's own, else 0. For example, ata
            // null with a meeting minute of 12 gives 12. A 0 blocks generation until the user sets
            // one.
            numAta.Value = ata ?? assembleia.Ata ?? 0;
        }

        private void frmAusencia_Load(object sender, EventArgs e)
        {
            txtCondominio.Text = _condominio.ToString();
            txtAssembleia.Text = _assembleia.Data.ToShortDateString();
            dgvAusentes.DataSource = _ausenciaController.GetAusentes(new SearchFilter { CommonholdId = _condominio.ID, MeetingId = _assembleia.ID }).OrderBy(p => p.Nome).ToList();
            dgvAusentes.Columns["Tipo"].Visible = false;
            // The code and name columns are locked, leaving the registration number in Tag for the
            // user to fill.
            dgvAusentes.Columns["ID"].ReadOnly = dgvAusentes.Columns["Nome"].ReadOnly = true;
            dgvAusentes.Columns["ID"].HeaderText = "Código";
            dgvAusentes.Columns["Tag"].HeaderText = "Nº Registo";
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its Tag reaches the list before the check
            // below.
            dgvAusentes.EndEdit();
            var ausentes = (List<PagadorView>)dgvAusentes.DataSource;
            // Every letter to an absent owner goes registered, so each one needs its number.
            if (numAta.Value == 0 || ausentes.Count == 0 || ausentes.Any(p => string.IsNullOrWhiteSpace(p.Tag)))
            {
                MessageBox.Show("Deve indicar o número da ata e o número de registo de cada ausente!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // numAta's Maximum of 32767 keeps the cast to short in range.
            ReportGenerator.GeraAusencias(
                new EntitySearchFilter { CommonholdId = _condominio.ID, EventDate = _assembleia.Data },
                ausentes.Select(p => p.GetKey()).ToList(), (short)numAta.Value, _assembleia.ID, dtpData.Value);
        }

        // The dialog closes once the documents are made; a cancelled run keeps it open.
        protected override void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            // The base handling runs first. Setting DialogResult on the dialog then closes it.
            base.report_GeraReportEnded(sender, e);
            DialogResult = DialogResult.OK;
        }
    }
}

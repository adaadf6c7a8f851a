/*
 * Shows a condominium's current owners in a grid, ordered by name, so the user can enter each
 * registered-letter number in the editable "Nº Registo" column. It then passes the owners' keys,
 * the place, the minutes number, the meeting and the chosen date to
 * ReportGenerator.GeraAvisosConvocatoria. Generation is refused until both a minutes number above
 * zero and a non-blank place are given. Any question the generator raises is shown as a Yes/No
 * box, and its answer is returned as true or false.
 */
using System;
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
    /// Generates the meeting's convocations for the condominium's current owners, with the number
    /// of each registered letter, through ReportGenerator.GeraAvisosConvocatoria.
    /// </summary>
    public partial class frmConvocatoria : VELTADEXReportForm
    {
        private readonly CondominioKey _condominio;
        private readonly AssembleiaKey _assembleia;

        public frmConvocatoria(CondominioKey condominio, AssembleiaKey assembleia, short? ata, IServicesProvider provider, Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory, Func<CancellationTokenSource> tokenFactory)
            : base(provider, reportGeneratorFactory, tokenFactory)
        {
            InitializeComponent();
            _condominio = condominio;
            _assembleia = assembleia;
            // The number passed in wins, then the meeting's own; with neither it stays 0, and
            // btnGerar_Click refuses to run until the user sets one.
            numAta.Value = ata ?? assembleia.Ata ?? 0;
        }

        private void frmConvocatoria_Load(object sender, EventArgs e)
        {
            txtCondominio.Text = _condominio.ToString();
            txtAssembleia.Text = _assembleia.Data.ToShortDateString();
            // The list bound here is the List<PagadorView> that btnGerar_Click casts back from
            // DataSource, so it must stay a List of that type.
            dgvPagadores.DataSource = PagadorController.GetProprietariosAtuaisByCondominio(_condominio.ID).OrderBy(p => p.Nome).ToList();
            dgvPagadores.Columns["Tipo"].Visible = false;
            // Code and name are fixed, which leaves the renamed "Tag" column as the cell the user
            // fills in.
            dgvPagadores.Columns["ID"].ReadOnly = dgvPagadores.Columns["Nome"].ReadOnly = true;
            dgvPagadores.Columns["ID"].HeaderText = "Código";
            dgvPagadores.Columns["Tag"].HeaderText = "Nº Registo";
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            if (numAta.Value == 0 || string.IsNullOrWhiteSpace(txtLocal.Text))
            {
                MessageBox.Show("Deve indicar o número da ata e o local da convocatória!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Commits a cell still in edit so the last number typed reaches its PagadorView before
            // the keys are read.
            dgvPagadores.EndEdit();
            var registos = ((System.Collections.Generic.List<PagadorView>)dgvPagadores.DataSource).Select(p => p.GetKey()).ToList();
            ReportGenerator.GeraAvisosConvocatoria(
                new EntitySearchFilter { CommonholdId = _condominio.ID, EventDate = _assembleia.Data },
                registos, txtLocal.Text.Trim(), (short)numAta.Value, _assembleia.ID, dtpData.Value,
                mensagem => MessageBox.Show(mensagem, "Mensagem de sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        // The dialog closes once the documents are made; a cancelled run keeps it open.
        protected override void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            // The base handler runs first, then the dialog is closed with OK.
            base.report_GeraReportEnded(sender, e);
            DialogResult = DialogResult.OK;
        }
    }
}

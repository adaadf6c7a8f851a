/*
 * Collects a commonhold's recipients, the letter's text and a list of attachment files, then
 * passes them to the generator, either for the real run or as one plain test letter. _condominio
 * and _remetentes are set only when the recipients dialog returns OK, so recipients must be chosen
 * before Enviar or Testar can pass validation. While the generator runs, its events move the
 * progress bar and show message boxes on the UI thread. The send and test buttons validate both
 * the recipients and the text before doing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Contracts;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.DTO;
using VELTADEX.Helpers;
using VELTADEX.Reports.Generators;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Helpers;

namespace VELTADEX.Views.Documentos
{
    /// <summary>
    /// Circular letter to a commonhold's payers: by e-mail (queued with its attachments) and by
    /// letter (PDFs, collective register and receipt notices), through VELTADEX.Reports' CircularGenerator.
    /// "Testar documento" makes one plain letter for the first recipient without filing anything.
    /// </summary>
    public partial class frmCirculares : VELTADEXReportForm
    {
        private readonly IFormOpener _formOpener;
        private readonly CircularGenerator _circularGenerator;
        /// <summary>
        /// Starts as the default key and is handed to the recipients dialog as its starting
        /// commonhold.
        /// </summary>
        private CondominioKey _condominio;
        /// <summary>
        /// Null until the first OK in the recipients dialog; ValidateRemetentes counts null as zero
        /// recipients.
        /// </summary>
        private IEnumerable<UnitStakeholderView> _remetentes;

        public frmCirculares(IFormOpener formOpener, IServicesProvider provider)
            : base(provider)
        {
            InitializeComponent();
            _formOpener = formOpener;
            _circularGenerator = provider.Resolve<CircularGenerator>();
            Follow(_circularGenerator, true);
        }

        private void btnRemetentes_Click(object sender, EventArgs e)
        {
            // The dialog opens on the last chosen commonhold, so picking again starts from the
            // previous selection.
            _formOpener.ShowDialog<frmCircularesRemetentes>(this,
                form => form.ChangeCommonhold(_condominio),
                (form, result) =>
                {
                    if (result == DialogResult.OK)
                    {
                        _remetentes = form.Remetentes;
                        _condominio = form.Condominio;
                        lblCondominio.Text = _condominio.Nome;
                    }
                    // Runs on cancel too, so the counts and the red colour always match the
                    // current selection.
                    ValidateRemetentes();
                });
        }

        private bool ValidateRemetentes()
        {
            // A recipient can count in both totals: 3 recipients, two by e-mail and two by paper
            // with one doing both, show 2 and 2.
            int email = _remetentes?.Count(x => x.NotificationByEmail) ?? 0;
            int carta = _remetentes?.Count(x => x.NotificationByPaper) ?? 0;
            lblEmail.Text = email.ToString();
            lblCarta.Text = carta.ToString();
            gbRemetentes.ForeColor = email == 0 && carta == 0 ? Color.Red : Color.Black;
            return email > 0 || carta > 0;
        }

        private bool ValidateTexto()
        {
            // Only subject and body are required; Local and Mensagem may stay empty.
            var valid = !string.IsNullOrWhiteSpace(txtAssunto.Text) && !string.IsNullOrWhiteSpace(txtCorpo.Text);
            gbTexto.ForeColor = valid ? Color.Black : Color.Red;
            return valid;
        }

        private void btnAnexar_Click(object sender, EventArgs e)
        {
            // Contains compares the path strings, so a file already in the list is not added
            // again.
            if (ofdAnexos.ShowDialog(this) == DialogResult.OK)
                lstAnexos.Items.AddRange(ofdAnexos.FileNames.Where(x => !lstAnexos.Items.Contains(x)).ToArray<object>());
        }

        private void btnRemoverAnexo_Click(object sender, EventArgs e)
        {
            // The snapshot is needed because removing items while iterating SelectedItems would
            // change that live collection.
            foreach (var anexo in lstAnexos.SelectedItems.Cast<object>().ToList())
                lstAnexos.Items.Remove(anexo);
        }

        private async void btnEnviar_Click(object sender, EventArgs e)
        {
            // The single & runs both validators, so both group boxes are coloured even when the
            // first check fails.
            if (!(ValidateRemetentes() & ValidateTexto()))
                return;

            // The handler covers the await and also the early return below, since it is disposed
            // on either exit.
            using (new LongTaskRunningStateHandler(this, new Control[] { btnEnviar, btnTestar, btnRemetentes }))
            {
                // Registered letters need the post office's record numbers before anything is made.
                var registadas = _remetentes.Where(x => x.NotificationByPaper && (x.NotificationRegistered || x.NotificationRegisteredAndConfirmed)).ToList();
                // The dialog takes the record numbers of these recipients; cancelling it stops the
                // send before anything is generated.
                if (registadas.Any() && _formOpener.ShowDialog<frmCircularesRegistosCarta>(this, form => form.Remetentes = registadas) != DialogResult.OK)
                    return;

                // Only path strings are added to lstAnexos, so the cast holds.
                // ConfigureAwait(true) resumes on the UI thread, where the handler is disposed.
                await _circularGenerator.GeraCircularesAsync(_condominio, _remetentes, txtLocal.Text, dtpData.Value, txtAssunto.Text,
                    txtCorpo.Text, txtMensagem.Text, lstAnexos.Items.Cast<string>().ToList(), true).ConfigureAwait(true);
            }
        }

        private async void btnTestar_Click(object sender, EventArgs e)
        {
            if (!(ValidateRemetentes() & ValidateTexto()))
                return;

            using (new LongTaskRunningStateHandler(this, new Control[] { btnEnviar, btnTestar, btnRemetentes }))
            {
                // A copy, so the recipients' own channels stay as chosen.
                var teste = _remetentes.First().AsSimpleLetter();
                await _circularGenerator.GeraCircularesAsync(_condominio, new[] { teste }, txtLocal.Text, dtpData.Value, txtAssunto.Text,
                    txtCorpo.Text, txtMensagem.Text, Array.Empty<string>(), false).ConfigureAwait(true);
            }
        }

        // The generator reports from worker threads: each handler does its work on the UI thread.

        protected override void report_GeraReportStarted(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportStarted(sender, e);
            // Resets to 0 so a bar left full by a previous run does not flash before the new
            // percentages arrive.
            progressBar1.InvokeIfRequired(() => { progressBar1.Value = 0; progressBar1.Visible = true; });
        }

        protected override void report_GeraReportPercent(object sender, ReportGeneratorBase.GeraReportPercentEventArgs e)
        {
            // ProgressBar accepts only 0..100 by default, so 120 becomes 100 and -5 becomes 0.
            progressBar1.InvokeIfRequired(() => progressBar1.Value = Math.Max(0, Math.Min(100, e.Percentagem)));
        }

        protected override void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportEnded(sender, e);
            progressBar1.InvokeIfRequired(() =>
            {
                progressBar1.Visible = false;
                // Shown after every ended event, the test run included.
                MessageBox.Show(this, "Geradas circulares!", "Circulares", MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
        }

        protected override void report_GeraReportCancelled(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            progressBar1.InvokeIfRequired(() =>
            {
                progressBar1.Visible = false;
                base.report_GeraReportCancelled(sender, e);
            });
        }

        protected override void report_GeraReportMessage(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            // The user's Yes or No goes back to the generator through e.Feedback.
            this.InvokeIfRequired(() => e.Feedback = MessageBox.Show(this, e.Mensagem, "Mensagem de sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        protected override void report_GeraReportError(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            this.InvokeIfRequired(() => base.report_GeraReportError(sender, e));
        }
    }
}

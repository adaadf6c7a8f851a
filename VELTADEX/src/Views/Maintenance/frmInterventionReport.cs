/*
 * Lets the user pick a date range and produces the maintenance invoice report for it. The range
 * defaults to the first of the current month through today. The click handler checks the range,
 * takes the generator that the base form provides, and awaits generation while btnGerar is held by
 * a LongTaskRunningStateHandler. The end and cancel overrides update lblEstado around the base
 * handling.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using VELTADEX.DAL;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Client.Reports;
using VELTADEX.Reports.Generators;
using VELTADEX.UIHelpers.Helpers;

namespace VELTADEX.Views.Maintenance
{
    /// <summary>
    /// The invoice report of the interventions paid in a period, per commonhold (VELTADEX.Maintenance.Client.Reports
    /// MaintenanceInvoiceReportGenerator), saved and opened as a PDF.
    /// </summary>
    public partial class frmInterventionReport : VELTADEXMaintenanceReportForm
    {
        public frmInterventionReport(Func<CancellationTokenSource> tokenSourceFactory, ICondominioService condominioService, IInterventionService interventionService, IPersistanceHandler persistanceHandler, IGCIEntitiesContext veltadexEntitiesContext)
            : base(tokenSourceFactory, condominioService, interventionService, persistanceHandler, veltadexEntitiesContext)
        {
            InitializeComponent();
            // Day 1 of the current month, so a form opened on the 17th starts at the 1st of that
            // same month.
            dtpInicio.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpFim.Value = DateTime.Today;
        }

        private async void btnGerar_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so the pickers' times do not matter. Equal dates
            // pass and give a one-day range.
            if (dtpFim.Value.Date < dtpInicio.Value.Date)
            {
                MessageBox.Show("A data de fim não pode ser anterior à data de início!", "Relatório de intervenções");
                return;
            }

            // The cast throws InvalidCastException if the base provides a generator of any other
            // type.
            var generator = (MaintenanceInvoiceReportGenerator)ProvideReportGenerator();
            ReportGenerator = generator;
            // The handler is disposed when the await completes or throws, so whatever state it
            // applies to btnGerar lasts exactly as long as the generation.
            using (new LongTaskRunningStateHandler(this, new Control[] { btnGerar }))
            {
                // ConfigureAwait(true) resumes on the UI thread, so disposing the handler touches
                // the controls from that thread.
                await generator.GenerateInvoice(new EntitySearchFilter(), dtpInicio.Value.Date, dtpFim.Value.Date).ConfigureAwait(true);
            }
        }

        protected override void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportEnded(sender, e);
            // The label is set after the base has done its own end handling.
            lblEstado.Text = "Relatório gerado.";
        }

        protected override void report_GeraReportCancelled(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            // The status is cleared before the base handles the cancellation.
            lblEstado.Text = string.Empty;
            base.report_GeraReportCancelled(sender, e);
        }
    }
}

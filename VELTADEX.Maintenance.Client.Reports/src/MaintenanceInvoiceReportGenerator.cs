/*
 * Builds a billing PDF for interventions found in a date range and saves it through the
 * persistence handler. The public GenerateInvoice awaits GenerateInvoiceData, which loads
 * interventions and groups them by commonhold. It then fetches each invoice, flattens it into
 * InvoiceReport rows and totals them per commonhold. The private GenerateInvoice overload renders
 * those rows and summaries to PDF and saves the result. Progress is reported through the base
 * class's started, ended and cancelled events, and the cancellation token is checked between
 * steps.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Client.Reports.Models;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.Reports.DTO;
using VELTADEX.Reports.Generators;
using VELTADEX.Entities.Search;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VELTADEX.Interfaces;

namespace VELTADEX.Maintenance.Client.Reports
{
    public class MaintenanceInvoiceReportGenerator : ReportGeneratorBase
    {
        private readonly IInterventionService interventionService;
        private readonly TLicenca licenca;

        /// <summary>
        /// The license given here is the one GetLicenca hands back to the base class.
        /// </summary>
        public MaintenanceInvoiceReportGenerator(ICondominioService commonholdService, IPersistanceHandler persistanceHandler, IInterventionService interventionService, TLicenca licenca, CancellationToken? token = null) : base(persistanceHandler, null, commonholdService, token) { this.interventionService = interventionService; this.licenca = licenca; }

        protected override TLicenca GetLicenca() {
            return licenca;
        }

        /// <summary>
        /// Returns false when no rows are produced or any exception occurs. Otherwise it returns
        /// ret, which starts as true and takes the overload's result when the overload runs.
        /// </summary>
        public async Task<bool> GenerateInvoice(EntitySearchFilter filter, DateTime start, DateTime end) {
            MaintenanceDocumentType doc = MaintenanceDocumentType.Invoice;
            bool ret = true;
            try {
                // The overload raises its own started and ended events, so a successful run
                // reports two starts and two ends.
                OnReportStarted(new GeraReportEventArgs(doc.Description));

                var reports = await this.GenerateInvoiceData(filter, start, end);

                // An empty row list raises the cancelled event with a message and skips rendering.
                if (reports.InvoiceReports.Count == 0) {
                    OnReportCancelled(new GeraReportMessageEventArgs("No reports to process!", doc.Description));
                    return false;
                }

                // Rendering runs when no token was given (None) or cancellation has not been
                // requested.
                if (this._token == System.Threading.CancellationToken.None || !this._token.IsCancellationRequested) {
                    ret = GenerateInvoice(reports, doc);
                }

                OnReportEnded(new GeraReportEventArgs(doc.Description));
            } catch (Exception ex) {
                // Exceptions rethrown by GenerateInvoiceData are logged here and turned into a
                // cancelled event.
                log.Error(ex, "Intervention invoice generation");
                OnReportCancelled(new GeraReportMessageEventArgs(ex.Message, doc.Description));
                return false;
            }
            return ret;
        }

        private bool GenerateInvoice(InvoiceReportWrapper reports, MaintenanceDocumentType tipodoc) {
            OnReportStarted(new GeraReportEventArgs(tipodoc.Description));
            try {
                List<ReportParameter> parameters = new List<ReportParameter>() { };

                // Cancellation is checked before and after rendering, so a cancel skips saving.
                // These early returns raise neither the ended nor the cancelled event.
                if (this._token != System.Threading.CancellationToken.None && this._token.IsCancellationRequested) {
                    return false;
                }

                // Rows go in the first data set, per-commonhold summaries in the second, and the
                // third is null; no report parameters are set.
                byte[] report = GeneratePDF<InvoiceReport, InvoiceReportSummary, InvoiceReport>(MaintenanceDocumentType.Invoice.ToString(), ReportFormat.A4, reports.InvoiceReports, reports.InvoiceReportSummaries, null, parameters);

                if (this._token != System.Threading.CancellationToken.None && this._token.IsCancellationRequested) {
                    return false;
                }

                PersistanceHandler.SavePDF(MaintenanceDocumentType.Intervention.ToString(), null, report, "InterventionsInvoice", true);

            } catch (Exception ex) {
                log.Error(ex, "MaintenanceInvoiceReportGenerator GenerateInvoice");
                OnReportCancelled(new GeraReportMessageEventArgs(ex.Message, tipodoc.Description));
                return false;
            }

            OnReportEnded(new GeraReportEventArgs(tipodoc.Description));
            return true;
        }

        public async Task<InvoiceReportWrapper> GenerateInvoiceData(EntitySearchFilter filter, DateTime start, DateTime end) {
            try {
                List<InvoiceReport> invoices = new List<InvoiceReport>();

                // Keeps only interventions with StatusId above 5 and groups them by CommonholdId,
                // a string key.
                var commonholdIntervention = (await interventionService.FindAsync(start, end))
                                                .Where(x => x.StatusId > 5)
                                                .GroupBy(x => x.CommonholdId);

                foreach (var commonholdInterventions in commonholdIntervention) {
                    // The commonhold is looked up once per group, not once per intervention.
                    var commonhold = await this.CondominioService.GetCondominioAsync(commonholdInterventions.Key);

                    foreach (var intervention in commonholdInterventions) {
                        var invoice = await interventionService.GetInvoiceAsync(intervention.Id);
                        // An intervention without an invoice yields no rows, so it is also missing
                        // from the summaries.
                        if (invoice == null) continue;

                        // The material total is computed once per invoice and copied into every
                        // material row. For example, materials 2×10 and 1×5 give a total of 25,
                        // and both rows carry 25. Null or empty Materials falls to the else
                        // branch, which adds a single row with no material and a zero total.
                        if (invoice.Materials?.Count > 0) {
                            var totalMaterialsPrice = invoice.Materials.Sum(x => x.UnitPrice * x.Quantity);
                            foreach (var material in invoice.Materials) {
                                var invoiceReport = CreateInvoiceReport(commonholdInterventions, commonhold, intervention, invoice, totalMaterialsPrice, material);
                                invoices.Add(invoiceReport);
                            }
                        } else {
                            var invoiceReport = CreateInvoiceReport(commonholdInterventions, commonhold, intervention, invoice, material: null, totalMaterialsPrice: decimal.Zero);
                            invoices.Add(invoiceReport);
                        }
                    }
                }

                // Rows are first reduced to the first row of each intervention, so the
                // per-intervention totals repeated on material rows count only once. For example,
                // margin 1.5 at rate 20 adds 30, not 60 for two rows. Grouping is then by
                // commonhold name, so commonholds sharing a name are summed together.
                var invoiceSummary = invoices
                        .GroupBy(x => x.InterventionId, (key, g) => g.First())
                        .GroupBy(x => x.CommonholdName, (key, x) => new InvoiceReportSummary() {
                            CommonholdName = key,
                            TotalTimeMargin = x.Sum(y => y.InterventionTimeMargin * y.TechnicianRate),
                            TotalTimeDeclared = x.Sum(y => y.InterventionTimeDeclared * y.TechnicianRate),
                            TotalMaterial = x.Sum(y => y.InterventionTotalMaterialPrice)
                        });

                return new InvoiceReportWrapper() {
                    InvoiceReports = invoices,
                    InvoiceReportSummaries = invoiceSummary.ToList()
                };
            } catch (Exception ex) {
                log.Error(ex, "MaintenanceInvoiceReportGenerator GenerateInvoiceData");
                // A bare throw keeps the original stack trace for the caller's catch.
                throw; //let the consumer class handle this
            }
        }

        /// <summary>
        /// ValidatedOn.Value throws InvalidOperationException when the date is missing. A missing
        /// TechnicianRate counts as 0. Example: declared 2, margin 0.5 and rate 20 give
        /// InterventionTime 2.5 and InterventionTotalTimePrice 50.
        /// </summary>
        private static InvoiceReport CreateInvoiceReport(IGrouping<string, Intervention> commonholdInterventions, Condominio commonhold, Intervention intervention, InterventionInvoiceEntityModel invoice, decimal totalMaterialsPrice, InterventionInvoiceMaterialEntityModel material) {
            InvoiceReport ret = new InvoiceReport() {
                CommonholdId = commonholdInterventions.Key,
                CommonholdName = commonhold.Key.Nome,
                CommonholdAddress = commonhold.Morada,
                ValidationDate = intervention.ValidatedOn.Value,
                InterventionId = intervention.Id,
                InterventionObservations = invoice.InitialObservations,
                TechnicianRate = intervention.TechnicianRate.GetValueOrDefault(),
                InterventionTime = (decimal)(invoice.TimeDeclared + invoice.TimeMargin),
                InterventionTimeDeclared = (decimal)(invoice.TimeDeclared),
                InterventionTimeMargin = (decimal)(invoice.TimeMargin),
                InterventionReportObservations = invoice.TechnicianObservations,
                InterventionTotalMaterialPrice = totalMaterialsPrice,
                InterventionTotalTimePrice = (decimal)(invoice.TimeDeclared + invoice.TimeMargin) * intervention.TechnicianRate.GetValueOrDefault(),
                MaterialName = material?.Name,
                MaterialQuantity = material?.Quantity ?? decimal.Zero,
                MaterialValue = material?.UnitPrice ?? decimal.Zero
            };

            // A single Replace pass turns each doubled CRLF into one, so three CRLFs in a row
            // become two, not one.
            if (!string.IsNullOrEmpty(ret.InterventionObservations)) {
                ret.InterventionObservations = ret.InterventionObservations.Replace("\r\n\r\n", "\r\n");
            }

            if (!string.IsNullOrEmpty(ret.InterventionReportObservations)) {
                ret.InterventionReportObservations = ret.InterventionReportObservations.Replace("\r\n\r\n", "\r\n");
            }

            return ret;
        }
    }
}

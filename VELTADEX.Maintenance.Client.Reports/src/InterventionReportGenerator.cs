/*
 * Builds an intervention request PDF from an InterventionReport and e-mails it to one technician
 * address. GenerateIntervention turns the report's header fields into named report parameters and
 * passes the contact list to the base class's GeneratePDF as the data source. The resulting bytes
 * go as a mail attachment to the persistence handler's SendMail. GetLicenca returns null, and the
 * optional cancellation source is only used to hand its token to the base class.
 */
using VELTADEX.DAL;
using VELTADEX.Reports.Generators;
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using VELTADEX.Reports.DTO;
using VELTADEX.Maintenance.Client.Reports.Models;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Entities.Search;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;
using System.Threading;

namespace VELTADEX.Maintenance.Client.Reports {
    public class InterventionReportGenerator : ReportGeneratorBase {
        /// <summary>
        /// The base receives null for its second and third arguments; when tokenSource is null, the
        /// token argument passed on is null as well.
        /// </summary>
        public InterventionReportGenerator(IPersistanceHandler persistanceHandler, CancellationTokenSource tokenSource = null) : base(persistanceHandler, null, null, token: tokenSource?.Token) { }

        /// <summary>
        /// Returns null, so this generator supplies no license object to the base class.
        /// </summary>
        protected override TLicenca GetLicenca() {
            return null;
        }

        /// <summary>
        /// Any exception from building or sending is passed on to the caller, which then knows the
        /// technician was not mailed.
        /// </summary>
        public void GenerateIntervention(InterventionReport intervention, string technicianEmail) {
            // The type's Name, "Intervention", serves as the report name for GeneratePDF and as
            // the first SendMail argument.
            MaintenanceDocumentType doc = MaintenanceDocumentType.Intervention;
            // These names must match the parameters declared in the report layout. CreatedOn is
            // formatted with the current culture's short date pattern, and the FullSweep flag
            // becomes the Portuguese text "Sim" or "Não" rather than a boolean.
            var parameters = new List<ReportParameter>() {
                new ReportParameter("Id", intervention.Id.ToString()),
                new ReportParameter("Commonhold", intervention.Commonhold),
                new ReportParameter("CreatedOn", intervention.CreatedOn.ToShortDateString()),
                new ReportParameter("Priority", intervention.Priority),
                new ReportParameter("Status", intervention.Status),
                new ReportParameter("Technician", intervention.Technician),
                new ReportParameter("InitialObservations", intervention.InitialObservations),
                new ReportParameter("FullSweep", intervention.FullSweep ? "Sim" : "Não"),
                new ReportParameter("CreatedBy", intervention.CreatedBy),
            };

            // The contact type fills all three generic slots, but only the first data set
            // (intervention.Contacts) is supplied; the second and third are null.
            byte[] report = GeneratePDF<InterventionContactReport, InterventionContactReport, InterventionContactReport>(doc.ToString(), ReportFormat.A4, intervention.Contacts, null, null, parameters);
            // The attachment is named after the document type, giving "Intervention.pdf"; the
            // subject line names the commonhold.
            PersistanceHandler.SendMail(doc.ToString(),
                                        subtipo: null,
                                        anexos: new Dictionary<string, byte[]>() { { $"{doc}.pdf", report } },
                                        nomeCondomino: intervention.Technician,
                                        nomeCondominio: intervention.Commonhold,
                                        dataInicioFiltro: DateTime.MinValue,
                                        emails: new List<string> { technicianEmail },
                                        subject: @"Novo pedido de manutenção (" + intervention.Commonhold + ")",
                                        body: @"Exmo(a) Sr.(a) " + intervention.Technician + "," + Environment.NewLine + Environment.NewLine + "Junto enviamos o pedido de manutenção." + Environment.NewLine + Environment.NewLine + @"Empresa Exemplo");


        }
    }
}

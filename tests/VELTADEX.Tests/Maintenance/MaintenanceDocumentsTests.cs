/*
 * Builds the invoice report and the Word document of an external report from interventions kept on
 * the maintenance server. A commonholds service answers without a database, and a persistence
 * handler only keeps the PDF it is given. The invoice test stores a material, creates and
 * validates an intervention that uses it, generates the report for a period around today and
 * searches the PDF bytes as text. The Word test validates an external report, passes its ids
 * through a search filter to the template builder and reads the body text of the created document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using DocumentFormat.OpenXml.Packaging;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Maintenance.Client.Admin.Services;
using VELTADEX.Maintenance.Client.Documents.TemplateBuilders;
using VELTADEX.Maintenance.Client.Reports;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.Services;
using Xunit;
using ExternalReportService = VELTADEX.Maintenance.Client.Services.InterventionService;

namespace VELTADEX.Tests.Maintenance
{
    /// <summary>
    /// The maintenance reports (VELTADEX.Maintenance.Client.Reports) and Word documents (VELTADEX.Maintenance.Client.Documents) on what the maintenance server keeps.
    /// </summary>
    [Collection("Maintenance server")]
    public class MaintenanceDocumentsTests
    {
        /// <summary>
        /// One client serves both tests, and each test creates its own intervention.
        /// </summary>
        private readonly InterventionService interventions = new InterventionService(new MaintenancePriorityService());

        [Fact]
        public async Task ThePaidInterventionsOfAPeriodMakeTheInvoiceReport()
        {
            var material = new Material { Name = "Azulejos", DefaultPrice = 3.5m };
            await new MaterialService().CreateAsync(material);
            // Building C2 becomes the name Edifício C2 through the Commonholds service below, and
            // the report check expects that name.
            var intervention = new Intervention { CommonholdId = "C2", PriorityId = 1, TechnicianRate = 20 };
            await interventions.CreateAsync(intervention);
#pragma warning disable CS0612 // the client marks validation obsolete
            // Validation adds two units of the material, so its total is 2 × 3.5 = 7.0, the value
            // checked below.
            await interventions.ValidateAsync(new InterventionValidationEntityModel
            {
                Id = intervention.Id,
                TechnicianRate = 20,
                TimeAdjustment = 30,
                MaterialAdjustments = new List<InterventionAdjustmentMaterialEntityModel> { new InterventionAdjustmentMaterialEntityModel { MaterialId = material.Id, Quantity = 2 } }
            });
#pragma warning restore CS0612
            var pdfs = new SavedPdfs();
            // The address lines of the license are joined with the platform's newline.
            var licenca = new TLicenca { Morada = string.Join(Environment.NewLine, "Rua A, 1", "1000-001 Lisboa", "Portugal") };
            var generator = new MaintenanceInvoiceReportGenerator(new Commonholds(), pdfs, interventions, licenca);

            // The period runs from yesterday to tomorrow, so the intervention validated today
            // falls inside it.
            Assert.True(await generator.GenerateInvoice(new EntitySearchFilter(), DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)));

            // The PDF bytes are read as text so the report's field labels can be searched; the
            // checks expect those labels to appear as plain text in the file.
            var text = Encoding.GetEncoding(28591).GetString(pdfs.Pdf);
            Assert.StartsWith("%PDF", text);
            Assert.Contains("MaterialName: Azulejos", text);
            // 7.0m is interpolated with the current culture, so the expected decimal separator
            // follows the machine that runs the test.
            Assert.Contains($"CommonholdName: Edifício C2; TotalMaterial: {7.0m}", text);
        }

        [Fact]
        public async Task AnExternalReportFillsItsWordDocument()
        {
            var intervention = new Intervention { CommonholdId = "C1", PriorityId = 1, Type = 1, InitialObservations = "Infiltração no telhado" };
            await interventions.CreateAsync(intervention);
#pragma warning disable CS0612 // the client marks validation obsolete
            await interventions.ValidateExternalAsync(new InterventionExternalReportEntityModel
            {
                InterventionId = intervention.Id,
                DateStart = DateTime.Today,
                Services = new List<InterventionExternalReportItemEntityModel> { new InterventionExternalReportItemEntityModel { Description = "Reparação do telhado", Value = 120m } },
                Materials = new List<InterventionExternalReportItemEntityModel> { new InterventionExternalReportItemEntityModel { Description = "Telhas", Value = 80.5m } }
            });
            var report = await interventions.GetExternalValidateAsync(intervention.Id);
#pragma warning restore CS0612
            var filter = new SearchFilter();
            // The filter names the intervention and its external report, and asks for details.
            filter.AddOrUpdate("interventionId", intervention.Id);
            filter.AddOrUpdate("externalInterventionId", report.Id);
            filter.AddOrUpdate("showDetails", true);
            var externalReports = new ExternalReportService();
            // The table builder and the template builder share one external report service.
            var builder = new MaintenanceTemplateBuilder(new MaintenanceTableBuilder(externalReports), externalReports, new Commonholds());

            // CreateDocumentAsync returns the path of the Word file that is opened below.
            var path = await new NorviLix(builder).CreateDocumentAsync(filter);

            using (var document = WordprocessingDocument.Open(path, false))
            {
                var text = document.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Condomínio: Edifício C1 (C1)", text);
                // The service's value follows its description with no separator in the body text,
                // formatted as currency in the current culture.
                Assert.Contains("Reparação do telhado" + 120m.ToString("C2"), text);
                // The total is the sum of the service and material values: 120 + 80.5 = 200.5.
                Assert.Contains("Valor total" + 200.5m.ToString("C2"), text);
            }
        }

        /// <summary>
        /// The commonholds' service (VELTADEX.Controllers) answering for any commonhold, so these tests need no database.
        /// </summary>
        private class Commonholds : CondominioService
        {
            /// <summary>
            /// The base constructor gets nulls, and the overridden lookup below builds its result
            /// without them.
            /// </summary>
            public Commonholds() : base(null, null) { }

            /// <summary>
            /// Any id yields a building named Edifício plus the id, with a fixed address, which is
            /// what the assertions expect.
            /// </summary>
            public override Task<Condominio> GetCondominioAsync(string condominioId) =>
                Task.FromResult(new Condominio { Key = new CondominioKey { ID = condominioId, Nome = "Edifício " + condominioId }, Morada = "Rua do Sol, 1" });
        }

        /// <summary>
        /// Keeps the PDF passed to SavePDF; every other member throws, so the test fails if the
        /// generator calls one of them.
        /// </summary>
        private class SavedPdfs : IPersistanceHandler
        {
            public byte[] Pdf;

            /// <summary>
            /// Each call overwrites the field, so only the last PDF saved is kept.
            /// </summary>
            public void SavePDF(string tipo, string subtipo, byte[] pdf, string filename, bool abrirFicheiro) => Pdf = pdf;
            public DocumentoKey SaveDB(Documento doc) => throw new NotSupportedException();
            public void SaveDB(ICollection<Documento> docs) => throw new NotSupportedException();
            public void OpenPDF(string file) => throw new NotSupportedException();
            public void SendMail(string tipo, string subtipo, Dictionary<string, byte[]> anexos, string nomeCondomino, string nomeCondominio, DateTime dataInicioFiltro,
                IEnumerable<string> emails, string subject, string body, DateTime? scheduledDate = null, int priority = 50) => throw new NotSupportedException();
        }
    }
}

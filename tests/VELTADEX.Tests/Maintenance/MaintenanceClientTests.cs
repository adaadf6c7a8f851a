/*
 * Runs the maintenance admin client's services against the server of the Maintenance server
 * fixture. One test creates, reads, updates and deletes an intervention; the other uploads a file
 * for a new intervention and reads it back. CreateAsync fills the Id that the later calls use, and
 * the intervention service is given a priority service.
 */
using System.IO;
using System.Threading.Tasks;
using VELTADEX.Maintenance.Client.Admin;
using VELTADEX.Maintenance.Client.Admin.Services;
using VELTADEX.Maintenance.Entities;
using Xunit;

namespace VELTADEX.Tests.Maintenance
{
    /// <summary>
    /// Tests in this collection share one server fixture and do not run in parallel.
    /// </summary>
    [Collection("Maintenance server")]
    public class MaintenanceClientTests
    {
        private readonly MaintenanceServerFixture server;

        public MaintenanceClientTests(MaintenanceServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public async Task AnInterventionIsCreatedReadUpdatedAndDeleted()
        {
            var interventions = new InterventionService(new MaintenancePriorityService());
            var intervention = new Intervention { CommonholdId = "C1", PriorityId = 1, InitialObservations = "Lâmpada fundida" };

            Assert.True((await interventions.CreateAsync(intervention)).Success);
            Assert.Equal("Lâmpada fundida", (await interventions.GetAsync(intervention.Id)).InitialObservations);

            intervention.InitialObservations = "Lâmpada substituída";
            Assert.True((await interventions.UpdateAsync(intervention)).Success);
            Assert.Equal("Lâmpada substituída", (await interventions.GetAsync(intervention.Id)).InitialObservations);

            Assert.True((await interventions.DeleteAsync(intervention.Id)).Success);
            // After the delete, reading the same id makes the client throw its exception.
            await Assert.ThrowsAsync<MaintenanceAPIException>(() => interventions.GetAsync(intervention.Id));
        }

        [Fact]
        public async Task ADocumentOfAnInterventionIsUploadedAndDownloaded()
        {
            var intervention = new Intervention { CommonholdId = "C1", PriorityId = 1 };
            await new InterventionService(new MaintenancePriorityService()).CreateAsync(intervention);
            // The file is written into the fixture's folder so the upload reads a real path, and
            // its three bytes are compared after the download.
            var file = Path.Combine(server.Folder, "orcamento.pdf");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            var documents = new DocumentService();

            Assert.True((await documents.CreateInterventionAsync(file, intervention.Id)).Success);
            // The listing for the Documents folder is keyed by file name.
            Assert.Contains("orcamento.pdf", (await documents.ListInterventionAsync(intervention.Id, "Documents")).Keys);
            var (content, filename) = await documents.GetForInterventionAsync(intervention.Id, "orcamento.pdf", "Documents");
            Assert.Equal(new byte[] { 1, 2, 3 }, content);
            Assert.Equal("orcamento.pdf", filename);
        }
    }
}

using System.Threading.Tasks;
using VELTADEX.Maintenance.Client.Admin.Services;
using VELTADEX.Maintenance.Client.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Maintenance.Client.Services
{
    /// <summary>
    /// Reads external intervention reports from the maintenance server, with the admin client's
    /// settings, token and error handling.
    /// </summary>
    public class InterventionService : BaseMaintenanceService<int, InterventionExternalReportEntityModel>, IInterventionService
    {
        private readonly string endpoint = "/api/interventions";

        public async Task<InterventionExternalReportEntityModel> GetExternalInvoiceAsync(int interventionId, int externalInterventionId)
        {
            return await BaseGetAsync($"{endpoint}/{interventionId}/external", externalInterventionId);
        }
    }
}

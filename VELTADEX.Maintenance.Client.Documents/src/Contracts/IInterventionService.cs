using System.Threading.Tasks;
using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Maintenance.Client.Contracts
{
    /// <summary>
    /// Interventions as the maintenance documents read them.
    /// </summary>
    public interface IInterventionService
    {
        /// <summary>
        /// One external report of an intervention, found by both ids.
        /// </summary>
        Task<InterventionExternalReportEntityModel> GetExternalInvoiceAsync(int interventionId, int externalInterventionId);
    }
}

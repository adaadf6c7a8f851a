/*
 * Declares what the admin client can do with interventions: create, read, update and delete by
 * integer id, search by date range, per-technician delay lookup, report listing, and the
 * validation, external validation and invoice models.
 */
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.UTL.Helper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IInterventionService
    {
        Task<Result> CreateAsync(Intervention data);
        /// <summary>
        /// The implementation below builds this result by running one delay query for each
        /// maintenance priority.
        /// </summary>
        Task<IEnumerable<Intervention>> FindDelaysAsync(int technicianId);
        Task<Intervention> GetAsync(int id);
        Task<IEnumerable<Intervention>> ListAsync();
        Task<IEnumerable<Intervention>> FindAsync(DateTime start, DateTime end);
        Task<IEnumerable<InterventionReportEntityModel>> ListReportsAsync(int interventionId);
        Task<Result> UpdateAsync(Intervention data);
        Task<Result> DeleteAsync(int id);
        /// <summary>
        /// Each Get method here reads from the same route that its matching Validate method posts
        /// to.
        /// </summary>
        Task<InterventionValidationEntityModel> GetValidateAsync(int id);
        Task<InterventionExternalReportEntityModel> GetExternalValidateAsync(int id);
        Task<Result> ValidateAsync(InterventionValidationEntityModel data);
        Task<Result> ValidateExternalAsync(InterventionExternalReportEntityModel data);
        Task<InterventionInvoiceEntityModel> GetInvoiceAsync(int id);
    }
}

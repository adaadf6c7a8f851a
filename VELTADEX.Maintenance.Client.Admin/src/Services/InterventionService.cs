/*
 * Talks to the admin interventions REST API through RestSharp. Methods that build their own
 * request get it from the inherited serviceHelper, which authenticates and adds the bearer token
 * and JSON headers, then execute it on the inherited apiClient. A failed response throws
 * MaintenanceAPIException with the error message or, when that is null, the body, and a successful
 * body is deserialized with Json.NET. Plain list, get, create, update and delete go through the
 * base class helpers. The delay lookup relies on the priority service injected in the constructor
 * and sends one query per priority.
 */
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.UTL.Helper;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class InterventionService : BaseMaintenanceService<int, Intervention>, IInterventionService
    {
        /// <summary>
        /// Base route for every request this class builds; ids, sub-paths and query strings are
        /// appended to it.
        /// </summary>
        private readonly string endpoint = "/api/admin/interventions";
        /// <summary>
        /// Used only by FindDelaysAsync, to list the priorities it must query.
        /// </summary>
        private readonly IMaintenancePriorityService priorityService;

        public InterventionService(IMaintenancePriorityService priorityService)
        {
            this.priorityService = priorityService;
        }

        public async Task<IEnumerable<Intervention>> ListAsync()
        {
            return await BaseListAsync(endpoint);
        }

        /// <summary>
        /// Sends context='report' with the quotes as part of the value; a time of 14:30:00 becomes
        /// 14%3A30%3A00 because EscapeDataString encodes the colons, and the "s" format carries no
        /// time zone offset.
        /// </summary>
        public async Task<IEnumerable<Intervention>> FindAsync(DateTime start, DateTime end)
        {
            // DateTime values are formatted as ISO 8601 ("s") and are
            // URL-encoded, so the API receives the same format regardless of the client culture.
            var parameters = $"context='report'&start={Uri.EscapeDataString(start.ToString("s", CultureInfo.InvariantCulture))}&end={Uri.EscapeDataString(end.ToString("s", CultureInfo.InvariantCulture))}";

            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}?{parameters}",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteGetAsync(request).ConfigureAwait(false);

            // IsSuccessful requires both a completed transfer and a 2xx status; for an HTTP error
            // status ErrorMessage is usually null, so the body becomes the exception detail.
            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            // An empty 2xx body deserializes to null rather than to an empty list.
            return JsonConvert.DeserializeObject<List<Intervention>>(response.Content);
        }

        /// <summary>
        /// Runs one delay query per priority and concatenates the results in priority-list order;
        /// with three priorities that is three requests, an empty priority list gives an empty
        /// result, and nothing removes an intervention returned under two priorities.
        /// </summary>
        public async Task<IEnumerable<Intervention>> FindDelaysAsync(int technicianId)
        {
            var ret = new List<Intervention>();
            // The queries are awaited one at a time, so they run in sequence, and an exception
            // from any of them ends the method and discards the results gathered so far.
            foreach (var p in await priorityService.ListAsync())
            {
                var entities = await InternalFindByDelays(technicianId, p.Id);
                ret.AddRange(entities);
            }
            return ret;
        }

        /// <summary>
        /// Queries one technician and one priority id with context 'delay'; both are integers, so
        /// the query string needs no escaping.
        /// </summary>
        private async Task<IEnumerable<Intervention>> InternalFindByDelays(int technicianId, int priority)
        {
            var parameters = $"context='delay'&technician={technicianId}&priority={priority}";

            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}?{parameters}",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteGetAsync(request).ConfigureAwait(false);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return JsonConvert.DeserializeObject<List<Intervention>>(response.Content);
        }

        public async Task<Intervention> GetAsync(int id)
        {
            return await BaseGetAsync(endpoint, id);
        }

        /// <summary>
        /// Creation needs an unsaved entity: a positive Id returns a failed Result without any
        /// request, while zero or a negative Id goes on to the API.
        /// </summary>
        public async Task<Result> CreateAsync(Intervention data)
        {
            if (data.Id > 0)
                return new Result(false, "Argumentos inválidos");

            return await BaseCreateAsync(endpoint, data);
        }

        /// <summary>
        /// Update rejects only an Id of zero, again without a request; a negative Id reaches the
        /// API.
        /// </summary>
        public async Task<Result> UpdateAsync(Intervention data)
        {
            if (data.Id == 0)
                return new Result(false, "Argumentos inválidos");

            return await BaseUpdateAsync(endpoint, data.Id, data);
        }

        public async Task<Result> DeleteAsync(int id)
        {
            return await BaseDeleteAsync(endpoint, id);
        }

        /// <summary>
        /// Reads the reports nested under one intervention and deserializes them as report entity
        /// models, not as Intervention.
        /// </summary>
        public async Task<IEnumerable<InterventionReportEntityModel>> ListReportsAsync(int interventionId)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{interventionId}/reports",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteGetAsync(request).ConfigureAwait(false);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return JsonConvert.DeserializeObject<List<InterventionReportEntityModel>>(response.Content);
        }

        /// <summary>
        /// Reads the validation model for one intervention; ExecuteTaskAsync runs the request with
        /// its own method, GET here.
        /// </summary>
        [Obsolete]
        public async Task<InterventionValidationEntityModel> GetValidateAsync(int id)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{id}/validate",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteTaskAsync(request).ConfigureAwait(false);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return JsonConvert.DeserializeObject<InterventionValidationEntityModel>(response.Content);
        }

        [Obsolete]
        public async Task<Result> ValidateAsync(InterventionValidationEntityModel data)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{data.Id}/validate",
                Method.POST).ConfigureAwait(false);

            request.AddJsonBody(data);

            // This await has no ConfigureAwait(false), so its continuation resumes on the caller's
            // synchronization context, unlike the request setup above.
            var response = await apiClient.ExecuteTaskAsync(request);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return response.AsVELTADEXResult();
        }

        [Obsolete]
        public async Task<InterventionExternalReportEntityModel> GetExternalValidateAsync(int id)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{id}/validate/external",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteTaskAsync(request);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return JsonConvert.DeserializeObject<InterventionExternalReportEntityModel>(response.Content);
        }

        [Obsolete]
        public async Task<Result> ValidateExternalAsync(InterventionExternalReportEntityModel data)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{data.Id}/validate/external",
                Method.POST).ConfigureAwait(false);

            request.AddJsonBody(data);

            var response = await apiClient.ExecuteTaskAsync(request);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return response.AsVELTADEXResult();
        }

        [Obsolete]
        public async Task<InterventionInvoiceEntityModel> GetInvoiceAsync(int id)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{id}/invoice",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteTaskAsync(request);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            return JsonConvert.DeserializeObject<InterventionInvoiceEntityModel>(response.Content);
        }
    }
}

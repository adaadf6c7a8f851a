/*
 * Manages technicians through the admin technicians API. List, get, create and update go through
 * the base helpers; the two lookups build their own requests and read one named property out of
 * the JSON object in the response instead of deserializing the whole body.
 */
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities;
using VELTADEX.UTL.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class TechnicianService : BaseMaintenanceService<int, Technician>, ITechnicianService
    {
        private readonly string endpoint = "/api/admin/technicians";

        public TechnicianService()
        {
        }

        public async Task<IEnumerable<Technician>> ListAsync()
        {
            return await BaseListAsync(endpoint).ConfigureAwait(false);
        }

        public async Task<Technician> GetAsync(int id)
        {
            return await BaseGetAsync(endpoint, id).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the email property of the response object; a missing property yields null, while
        /// a body that is not a JSON object makes JObject.Parse throw.
        /// </summary>
        public async Task<string> GetEmailAsync(int id)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/{id}/email",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteGetAsync(request).ConfigureAwait(false);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            var data = JObject.Parse(response.Content);

            return data.Value<string>("email");
        }

        /// <summary>
        /// Looks a technician up by string user id, placed in the path without escaping, and
        /// converts the technician property of the response into a Technician.
        /// </summary>
        public async Task<Technician> GetByUserIdAsync(string userId)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}/userId/{userId}",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteGetAsync(request).ConfigureAwait(false);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            // The technician property has to be present: without it GetValue returns null and the
            // chained ToObject call throws.
            return JObject
                .Parse(response.Content)
                .GetValue("technician")
                .ToObject<Technician>();
        }

        /// <summary>
        /// A positive Id is refused with a failed Result and no request.
        /// </summary>
        public async Task<Result> CreateAsync(Technician data)
        {
            if (data.Id > 0)
                return new Result(false, "Argumentos inválidos");

            return await BaseCreateAsync(endpoint, data).ConfigureAwait(false);
        }

        /// <summary>
        /// Only an Id of zero is refused here; any other value, negative included, is sent to the
        /// API.
        /// </summary>
        public async Task<Result> UpdateAsync(Technician data)
        {
            if (data.Id == 0)
                return new Result(false, "Argumentos inválidos");

            return await BaseUpdateAsync(endpoint, data.Id, data).ConfigureAwait(false);
        }
    }
}

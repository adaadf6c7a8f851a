/*
 * Administers application users keyed by string id through the admin users API. Get, create and
 * update go through the base helpers after checking whether Id is set; the listing builds its own
 * request with an include-disabled flag, and enabling or disabling sends an action with no body to
 * a per-user sub-route through BaseActAsync.
 */
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.UTL.Helper;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class MaintenanceUserService : BaseMaintenanceService<string, ApplicationUserEntityModel>, IMaintenanceUserService
    {
        private readonly string endpoint = "/api/admin/users";

        public MaintenanceUserService()
        {
        }

        /// <summary>
        /// bool.ToString gives True or False, so the URL carries all=True or all=False.
        /// </summary>
        public async Task<IEnumerable<ApplicationUserEntityModel>> ListAsync(bool includeDisabled)
        {
            var request = await serviceHelper.InitializeRequestAsync(
                $"{endpoint}?all={includeDisabled}",
                Method.GET).ConfigureAwait(false);

            var response = await apiClient.ExecuteGetAsync(request).ConfigureAwait(false);

            if (!response.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    response.ErrorMessage ?? response.Content);

            // An empty 2xx body gives null here, not an empty list.
            return JsonConvert.DeserializeObject<List<ApplicationUserEntityModel>>(response.Content);
        }

        public async Task<ApplicationUserEntityModel> GetAsync(string id)
        {
            return await BaseGetAsync(endpoint, id).ConfigureAwait(false);
        }

        /// <summary>
        /// Creation needs an unset Id: null or empty passes, while any other string, even
        /// whitespace, returns a failed Result without a request.
        /// </summary>
        public async Task<Result> CreateAsync(ApplicationUserEntityModel data)
        {
            if (!string.IsNullOrEmpty(data.Id))
                return new Result(false, "Argumentos inválidos");

            return await BaseCreateAsync(endpoint, data).ConfigureAwait(false);
        }

        /// <summary>
        /// Update needs a non-empty Id; a whitespace-only Id is not caught here and reaches the
        /// API.
        /// </summary>
        public async Task<Result> UpdateAsync(ApplicationUserEntityModel data)
        {
            if (string.IsNullOrEmpty(data.Id))
                return new Result(false, "Argumentos inválidos");

            return await BaseUpdateAsync(endpoint, data.Id, data).ConfigureAwait(false);
        }

        /// <summary>
        /// The id goes into the path as is, without escaping, and no body is sent.
        /// </summary>
        public async Task<Result> DisableUser(string id)
        {
            return await BaseActAsync($"{endpoint}/{id}/disable", null).ConfigureAwait(false);
        }

        /// <summary>
        /// Same as DisableUser, on the enable sub-route.
        /// </summary>
        public async Task<Result> EnableUser(string id)
        {
            return await BaseActAsync($"{endpoint}/{id}/enable", null).ConfigureAwait(false);
        }
    }
}

/*
 * Generic base for the admin services that call the maintenance REST API. Each Base method does
 * the same three steps. It asks serviceHelper to build a request for an endpoint and verb, sends
 * it through apiClient, and throws MaintenanceAPIException on failure. On success it turns the
 * response into models or a Result. Both clients are built once, in the constructor, from the same
 * app settings, so a service instance uses one base URL throughout.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using RestSharp;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public abstract class BaseMaintenanceService<TKey, TModel>
    {
        protected readonly RestClient apiClient;
        protected readonly ServiceHelper serviceHelper;

        /// <summary>
        /// Reads the maintenanceUrl, maintenanceClientId and maintenanceClientSecret app settings
        /// each time a service is constructed. serviceHelper gets the credentials, and apiClient
        /// gets only the URL.
        /// </summary>
        protected BaseMaintenanceService()
        {
            var baseUrl = Settings.GetAppSetting("maintenanceUrl");
            var clientId = Settings.GetAppSetting("maintenanceClientId");
            var clientSecret = Settings.GetAppSetting("maintenanceClientSecret");

            apiClient = new RestClient(baseUrl);
            serviceHelper = new ServiceHelper(baseUrl, clientId, clientSecret);
        }

        protected async Task<IEnumerable<TModel>> BaseListAsync(string endpoint)
        {
            var request = await serviceHelper
                .InitializeRequestAsync(endpoint, Method.GET)
                .ConfigureAwait(false);

            // A default CancellationToken can never be cancelled, so this call runs until
            // RestSharp finishes or times out.
            var cancellationToken = new System.Threading.CancellationToken();
            var result = await apiClient
                .ExecuteGetAsync(request, cancellationToken)
                .ConfigureAwait(false);

            // Every Base method uses this failure rule: the fixed Portuguese message, with Details
            // set to the transport ErrorMessage or, if that is null, the raw body. For example, an
            // HTTP 404 with no transport error carries the 404 body.
            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            return JsonConvert.DeserializeObject<List<TModel>>(result.Content);
        }

        protected async Task<TModel> BaseGetAsync(string endpoint, TKey id)
        {
            var request = await serviceHelper
                .InitializeRequestAsync($"{endpoint}/{id}", Method.GET)
                .ConfigureAwait(false);

            var result = await apiClient
                .ExecuteGetAsync(request)
                .ConfigureAwait(false);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            return JsonConvert.DeserializeObject<TModel>(result.Content);
        }

        protected async Task<Result> BaseCreateAsync(string endpoint, TModel data)
        {
            var request = await serviceHelper
                .InitializeRequestAsync(endpoint, Method.POST)
                .ConfigureAwait(false);

            request.AddJsonBody(data);

            // The response body is deserialized into TKey, because the server is expected to
            // answer a create with the new key.
            var result = await apiClient
                .ExecuteAsync<TKey>(request)
                .ConfigureAwait(false);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            // Copies the returned key onto the model's public Id property by reflection. TModel
            // must have a settable Id that can take a TKey value, or this throws.
            typeof(TModel).GetProperty("Id").SetValue(data, result.Data);

            // The key-only body does not parse as a Result, so callers usually get Success true
            // and the key in RelatedData.
            return result.AsVELTADEXResult();
        }

        protected async Task<Result> BaseUpdateAsync(string endpoint, TKey id, TModel data)
        {
            var request = await serviceHelper.
                InitializeRequestAsync($"{endpoint}/{id}", Method.PUT)
                .ConfigureAwait(false);
            
            request.AddJsonBody(data);

            // This is a non-generic response, so on the fallback path the Result has no
            // RelatedData, and the same holds for deletes.
            var result = await apiClient
                .ExecuteAsync(request)
                .ConfigureAwait(false);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            return result.AsVELTADEXResult();
        }

        protected async Task<Result> BaseDeleteAsync(string endpoint, TKey id)
        {
            var request = await serviceHelper
                .InitializeRequestAsync($"{endpoint}/{id}", Method.DELETE)
                .ConfigureAwait(false);

            var result = await apiClient
                .ExecuteAsync(request)
                .ConfigureAwait(false);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            return result.AsVELTADEXResult();
        }

        /// <summary>
        /// Posts to an action endpoint. The body is optional: with a null JObject the request is
        /// sent without a JSON body, and the reply is still read as TKey.
        /// </summary>
        protected async Task<Result> BaseActAsync(string endpoint, JObject data = null)
        {
            var request = await serviceHelper
                .InitializeRequestAsync(endpoint, Method.POST)
                .ConfigureAwait(false);

            if (data != null)
                request.AddJsonBody(data);

            var result = await apiClient
                .ExecuteAsync<TKey>(request)
                .ConfigureAwait(false);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            return result.AsVELTADEXResult();
        }
    }
}

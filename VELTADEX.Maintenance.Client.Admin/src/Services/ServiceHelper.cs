/*
 * Obtains an OAuth2 client-credentials access token with scope admin and puts it on each REST
 * request it builds. The token and its expiry sit in instance fields, and AuthenticateAsync renews
 * them only when the token is missing or past expiry, so requests through one instance share a
 * token. InitializeRequestAsync authenticates first, then adds the bearer, no-cache and JSON
 * headers.
 */
using IdentityModel.Client;
using RestSharp;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class ServiceHelper
    {
        private readonly string apiUrl;
        private readonly string clientId;
        private readonly string clientSecret;

        /// <summary>
        /// Null until the first successful token request, and left unchanged when a renewal fails.
        /// </summary>
        private string token;
        /// <summary>
        /// MinValue makes the first check treat the token as expired; the value is kept in UTC and
        /// compared with UtcNow.
        /// </summary>
        private DateTime expirationDate = DateTime.MinValue;

        public ServiceHelper(string apiUrl, string clientId, string clientSecret)
        {
            this.apiUrl = apiUrl;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
        }

        public async Task AuthenticateAsync()
        {
            // With an ExpiresIn of 3600, a token obtained at 10:00 UTC is reused until just after
            // 11:00 UTC, then renewed on the next call.
            if (string.IsNullOrEmpty(token) || DateTime.UtcNow > expirationDate)
            {
                using (var client = new HttpClient())
                {
                    // SecurityProtocol is process-wide, so this sets TLS 1.2 for every other
                    // connection in the process, on each renewal.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    // apiUrl is used as the token endpoint address itself, so it has to be the
                    // full token URL.
                    var request = new ClientCredentialsTokenRequest
                    {
                        Address = apiUrl,
                        ClientId = clientId,
                        ClientSecret = clientSecret,
                        Scope = "admin",
                    };

                    using (request)
                    {
                        var tokenResponse = await client.RequestClientCredentialsTokenAsync(request).ConfigureAwait(false);

                        // On an error nothing is stored and nothing is thrown; the request then
                        // carries the previous token, or none.
                        if (!tokenResponse.IsError)
                        {
                            token = tokenResponse.AccessToken;
                            expirationDate = DateTime.UtcNow.AddSeconds(tokenResponse.ExpiresIn);
                        }
                    }
                }
            }
        }

        // Inicializa requisição REST
        public async Task<RestRequest> InitializeRequestAsync(
            string endpoint,
            Method method,
            string contentType = "application/json")
        {
            // Runs before every request so an expired token is renewed before it is used.
            await AuthenticateAsync().ConfigureAwait(false);

            var request = new RestRequest(endpoint, method);

            // With no token yet, concatenation with null yields a header of just "Bearer " with
            // nothing after it.
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddHeader("Cache-Control", "no-cache");
            request.AddHeader("Accept", "application/json");

            // Passing null or an empty string leaves out the Content-Type header.
            if (!string.IsNullOrEmpty(contentType))
                request.AddHeader("Content-Type", contentType);

            return request;
        }
    }
}

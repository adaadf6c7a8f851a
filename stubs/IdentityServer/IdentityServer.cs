// Stand-in for Duende IdentityServer (paid licence, not to be used). What the portal's Startup
// calls: AddIdentityServer (in-memory clients, API scopes and identity resources; the sign-in
// cookie "idsrv" as the default scheme), AddLocalApi (the "IdentityServerAccessToken" bearer
// scheme) and UseIdentityServer (the token endpoint POST /connect/token and authentication).
// Access tokens are ASP.NET Core bearer tokens, protected by the site's data-protection keys.
// Grants: client_credentials, and password (user name and password checked by the host's
// IProfileService, whose claims the token carries).
using System.Security.Claims;
using System.Text;
using Duende.IdentityServer.Configuration;
using Duende.IdentityServer.Models;
using Duende.IdentityServer.Services;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Microsoft.Extensions.DependencyInjection
{
    public interface IIdentityServerBuilder
    {
        IServiceCollection Services { get; }
    }

    public static class IdentityServerServiceCollectionExtensions
    {
        public const string CookieScheme = "idsrv";
        public const string LocalApiScheme = "IdentityServerAccessToken";

        public static IIdentityServerBuilder AddIdentityServer(this IServiceCollection services, Action<IdentityServerOptions> setupAction)
        {
            services.Configure(setupAction);
            services.AddSingleton<IdentityServerStore>();
            services.AddAuthentication(CookieScheme)
                    .AddCookie(CookieScheme, options =>
                    {
                        options.Cookie.Name = CookieScheme;
                        options.LoginPath = "/Account/Login";
                        options.LogoutPath = "/Account/Logout";
                    });
            return new IdentityServerBuilder(services);
        }

        public static IIdentityServerBuilder AddInMemoryIdentityResources(this IIdentityServerBuilder builder, IEnumerable<IdentityResource> identityResources)
        {
            return builder.Store(store => store.IdentityResources.AddRange(identityResources));
        }

        public static IIdentityServerBuilder AddInMemoryApiScopes(this IIdentityServerBuilder builder, IEnumerable<ApiScope> apiScopes)
        {
            return builder.Store(store => store.ApiScopes.AddRange(apiScopes));
        }

        public static IIdentityServerBuilder AddInMemoryClients(this IIdentityServerBuilder builder, IEnumerable<Client> clients)
        {
            return builder.Store(store => store.Clients.AddRange(clients));
        }

        /// <summary>
        /// Nothing to add: the tokens are protected by the data-protection keys, not signed with a
        /// key of their own.
        /// </summary>
        public static IIdentityServerBuilder AddDeveloperSigningCredential(this IIdentityServerBuilder builder)
        {
            return builder;
        }

        public static AuthenticationBuilder AddLocalApi(this AuthenticationBuilder builder)
        {
            return builder.AddBearerToken(LocalApiScheme);
        }

        private static IIdentityServerBuilder Store(this IIdentityServerBuilder builder, Action<IdentityServerStore> add)
        {
            builder.Services.AddSingleton(new IdentityServerStore.Addition(add));
            return builder;
        }

        private class IdentityServerBuilder : IIdentityServerBuilder
        {
            public IdentityServerBuilder(IServiceCollection services)
            {
                Services = services;
            }

            public IServiceCollection Services { get; }
        }
    }

    /// <summary>
    /// The in-memory clients, scopes and identity resources.
    /// </summary>
    public class IdentityServerStore
    {
        public IdentityServerStore(IEnumerable<Addition> additions)
        {
            foreach (var addition in additions)
            {
                addition.Add(this);
            }
        }

        public List<Client> Clients { get; } = new();
        public List<ApiScope> ApiScopes { get; } = new();
        public List<IdentityResource> IdentityResources { get; } = new();

        public record Addition(Action<IdentityServerStore> Add);
    }
}

namespace Microsoft.AspNetCore.Builder
{
    using Microsoft.Extensions.DependencyInjection;

    public static class IdentityServerApplicationBuilderExtensions
    {
        /// <summary>
        /// Only the token endpoint is mapped here. Duende's UseIdentityServer also serves
        /// discovery, authorize, userinfo and the other protocol endpoints, none of which this stub
        /// answers.
        /// </summary>
        public static IApplicationBuilder UseIdentityServer(this IApplicationBuilder app)
        {
            app.Map("/connect/token", token => token.Run(TokenEndpoint.ProcessAsync));
            return app.UseAuthentication();
        }
    }

    internal static class TokenEndpoint
    {
        public static async Task ProcessAsync(HttpContext context)
        {
            var services = context.RequestServices;
            var options = services.GetRequiredService<IOptions<IdentityServerOptions>>().Value;
            var logger = services.GetRequiredService<ILoggerFactory>().CreateLogger("Duende.IdentityServer.TokenEndpoint");
            if (!HttpMethods.IsPost(context.Request.Method) || !context.Request.HasFormContentType)
            {
                await Error(context, options, logger, "invalid_request", null);
                return;
            }

            var form = await context.Request.ReadFormAsync();
            var (clientId, secret) = ClientCredentials(context.Request, form);
            var client = services.GetRequiredService<IdentityServerStore>().Clients.FirstOrDefault(x => x.ClientId == clientId);
            // Duende keeps client secrets hashed and compares a hash of the presented secret with
            // them. This stub compares the presented secret with Secret.Value as it stands.
            if (client == null || (client.RequireClientSecret && !client.ClientSecrets.Any(x => x.Value == secret)))
            {
                await Error(context, options, logger, "invalid_client", clientId);
                return;
            }

            string grantType = form["grant_type"];
            if (!client.AllowedGrantTypes.Contains(grantType))
            {
                await Error(context, options, logger, "unsupported_grant_type", clientId);
                return;
            }

            var scopes = ((string)form["scope"] ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (scopes.Length == 0)
            {
                scopes = client.AllowedScopes.ToArray();
            }
            if (scopes.Any(x => !client.AllowedScopes.Contains(x)))
            {
                await Error(context, options, logger, "invalid_scope", clientId);
                return;
            }

            var claims = new List<Claim> { new("client_id", client.ClientId) };
            if (grantType == "password")
            {
                // Duende checks password-grant credentials through IResourceOwnerPasswordValidator
                // and uses IProfileService only for a user's claims. Here, IProfileService takes
                // the user name and password, and its null result gives invalid_grant.
                var user = await services.GetRequiredService<IProfileService>().GetClaimsAsync(form["username"], form["password"]);
                if (user == null)
                {
                    await Error(context, options, logger, "invalid_grant", clientId);
                    return;
                }
                claims.AddRange(user);
            }
            claims.AddRange(scopes.Select(x => new Claim("scope", x)));
            if (options.EmitStaticAudienceClaim)
            {
                claims.Add(new Claim("aud", $"{context.Request.Scheme}://{context.Request.Host}/resources"));
            }

            const string scheme = IdentityServerServiceCollectionExtensions.LocalApiScheme;
            var properties = new AuthenticationProperties { ExpiresUtc = DateTimeOffset.UtcNow.AddSeconds(client.AccessTokenLifetime) };
            var ticket = new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(claims, scheme, "name", "role")), properties, scheme);
            var token = services.GetRequiredService<IOptionsMonitor<BearerTokenOptions>>().Get(scheme).BearerTokenProtector.Protect(ticket);
            if (options.Events.RaiseSuccessEvents)
            {
                logger.LogInformation("Token issued to client {ClientId} for {Scopes} ({GrantType})", clientId, string.Join(" ", scopes), grantType);
            }

            context.Response.Headers.CacheControl = "no-store";
            await context.Response.WriteAsJsonAsync(new
            {
                access_token = token,
                expires_in = client.AccessTokenLifetime,
                token_type = "Bearer",
                scope = string.Join(" ", scopes)
            });
        }

        /// <summary>
        /// From the Basic authorization header, else from the form.
        /// </summary>
        private static (string, string) ClientCredentials(HttpRequest request, IFormCollection form)
        {
            string header = request.Headers.Authorization;
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':', 2);
                return (Uri.UnescapeDataString(pair[0]), pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : null);
            }
            return (form["client_id"], form["client_secret"]);
        }

        private static async Task Error(HttpContext context, IdentityServerOptions options, ILogger logger, string error, string clientId)
        {
            if (options.Events.RaiseFailureEvents)
            {
                logger.LogWarning("Token request of client {ClientId} refused: {Error}", clientId, error);
            }
            context.Response.StatusCode = StatusCodes.Status400BadRequest;
            await context.Response.WriteAsJsonAsync(new { error });
        }
    }
}

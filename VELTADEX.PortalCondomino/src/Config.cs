using Duende.IdentityServer.Models;

namespace VELTADEX.PortalCondomino;

/// <summary>
/// The sign-in service's clients: the desktop (client credentials, scope admin, its secret from
/// the setting Clients:veltadex:Secret of appsettings.json or the environment variable
/// Clients__veltadex__Secret), the owners' phone app (scope mobile) and browser app
/// (scope spa), which sign in with the owner's VAT number and password.
/// </summary>
public static class Config
{
    private static readonly IConfiguration Settings = new ConfigurationBuilder()
        .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"), optional: true)
        .AddEnvironmentVariables()
        .Build();

    public static IEnumerable<IdentityResource> IdentityResources =>
        new[]
        {
            new IdentityResource("openid", new[] { "sub" }),
            new IdentityResource("profile", new[] { "name", "email", "customer_id", "commonholds", "permissions" })
        };

    public static IEnumerable<ApiScope> ApiScopes =>
        new[]
        {
            new ApiScope("admin", "Gestão (desktop)"),
            new ApiScope("mobile", "Aplicação móvel"),
            new ApiScope("spa", "Aplicação web")
        };

    public static IEnumerable<Client> Clients =>
        new[]
        {
            new Client
            {
                ClientId = "veltadex",
                ClientSecrets = { new Secret(Settings["Clients:veltadex:Secret"]) },
                AllowedGrantTypes = GrantTypes.ClientCredentials,
                AllowedScopes = { "admin" }
            },
            new Client
            {
                ClientId = "mobile",
                RequireClientSecret = false,
                AllowedGrantTypes = GrantTypes.ResourceOwnerPassword,
                AllowedScopes = { "openid", "profile", "mobile" }
            },
            new Client
            {
                ClientId = "spa",
                RequireClientSecret = false,
                AllowedGrantTypes = GrantTypes.ResourceOwnerPassword,
                AllowedScopes = { "openid", "profile", "spa" }
            }
        };
}

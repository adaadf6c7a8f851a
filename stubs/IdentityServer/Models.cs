// Stand-in for Duende IdentityServer (paid licence, not to be used): the models of its in-memory
// configuration, with the members the portal's Config uses.
using System.Security.Claims;

namespace Duende.IdentityServer.Models
{
    public class Client
    {
        public string ClientId { get; set; }
        public string ClientName { get; set; }
        public ICollection<Secret> ClientSecrets { get; set; } = new List<Secret>();
        /// <summary>False for public clients (a phone app, a browser app), which hold no secret.</summary>
        public bool RequireClientSecret { get; set; } = true;
        public ICollection<string> AllowedGrantTypes { get; set; } = new List<string>();
        public ICollection<string> AllowedScopes { get; set; } = new List<string>();
        /// <summary>Seconds.</summary>
        public int AccessTokenLifetime { get; set; } = 3600;
    }

    public class Secret
    {
        public Secret(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    public static class GrantTypes
    {
        public static ICollection<string> ClientCredentials => new[] { "client_credentials" };
        public static ICollection<string> ResourceOwnerPassword => new[] { "password" };
    }

    public class ApiScope
    {
        public ApiScope(string name, string displayName = null)
        {
            Name = name;
            DisplayName = displayName ?? name;
        }

        public string Name { get; set; }
        public string DisplayName { get; set; }
    }

    public class IdentityResource
    {
        public IdentityResource(string name, IEnumerable<string> userClaims)
        {
            Name = name;
            UserClaims = userClaims.ToList();
        }

        public string Name { get; set; }
        public ICollection<string> UserClaims { get; set; }
    }
}

namespace Duende.IdentityServer.Configuration
{
    public class IdentityServerOptions
    {
        public EventsOptions Events { get; set; } = new EventsOptions();
        /// <summary>Adds the aud claim "{issuer}/resources" to every access token.</summary>
        public bool EmitStaticAudienceClaim { get; set; }
    }

    /// <summary>Which token endpoint events are logged.</summary>
    public class EventsOptions
    {
        public bool RaiseSuccessEvents { get; set; }
        public bool RaiseFailureEvents { get; set; }
        public bool RaiseErrorEvents { get; set; }
        public bool RaiseInformationEvents { get; set; }
    }
}

namespace Duende.IdentityServer.Services
{
    /// <summary>
    /// The host's users: the claims of the user whose credentials these are, or null when they are
    /// wrong. Used by the token endpoint's password grant and by the host's login page.
    /// </summary>
    public interface IProfileService
    {
        Task<IEnumerable<Claim>> GetClaimsAsync(string userName, string password);
    }
}

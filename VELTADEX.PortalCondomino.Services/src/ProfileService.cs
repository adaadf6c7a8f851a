using System.Security.Claims;
using System.Text.Json;
using Duende.IdentityServer.Services;
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.Infrastructure.Models;

namespace VELTADEX.PortalCondomino.Services;

/// <summary>
/// The owners' sign-in, for the login page and the token endpoint: an active user, by VAT number
/// and password. The claims: sub (user id), name, customer_id (the payer), commonholds (JSON list
/// of CommonholdKey) and permissions (JSON list of UserUnitRoleViewModel) from the payer's units in
/// the main database, and the user's own UserClaims rows.
/// </summary>
public class ProfileService : IProfileService
{
    private readonly UserService _userService;
    private readonly IAuthContext _dbContext;
    private readonly IHolderService _holderService;
    private readonly ICommonholdService _commonholdService;

    public ProfileService(UserService userService, IAuthContext dbContext, IHolderService holderService, ICommonholdService commonholdService)
    {
        _userService = userService;
        _dbContext = dbContext;
        _holderService = holderService;
        _commonholdService = commonholdService;
    }

    public async Task<IEnumerable<Claim>> GetClaimsAsync(string userName, string password)
    {
        var user = string.IsNullOrEmpty(userName) ? null : _userService.GetUser(userName.Trim());
        if (user == null || !user.Active || string.IsNullOrEmpty(password) || user.Password != password)
        {
            return null;
        }

        var units = _holderService.GetUnitRoles(user.CustomerId).ToList();
        var commonholds = units.Select(x => x.CommonholdId).Distinct()
                               .Select(id => new CommonholdKey { Id = id, Name = _commonholdService.GetCommonhold(id)?.Name ?? id })
                               .ToList();
        var claims = new List<Claim>
        {
            new("sub", user.Id.ToString()),
            new("name", user.Name ?? user.VATNumber),
            new("email", user.Email ?? ""),
            new("customer_id", user.CustomerId.ToString()),
            new("commonholds", JsonSerializer.Serialize(commonholds)),
            new("permissions", JsonSerializer.Serialize(units))
        };
        var own = await _dbContext.UserClaims.AsNoTracking().Where(x => x.UserId == user.Id).ToListAsync().ConfigureAwait(false);
        claims.AddRange(own.Select(x => new Claim(x.ClaimType, x.ClaimValue ?? "")));
        return claims;
    }
}

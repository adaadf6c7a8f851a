/*
 * Identity user type that adds no members to IdentityUser.
 */
using Microsoft.AspNetCore.Identity;

namespace VELTADEX.PortalCondomino.Models
{
    public class ApplicationUser : IdentityUser
    {
    }
}

using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Entities.Users;

/// <summary>
/// An extra claim of a user, added to the claims given at sign-in.
/// </summary>
public class UserClaims
{
    public int Id { get; set; }
    public int UserId { get; set; }
    [MaxLength(50)]
    public string ClaimType { get; set; }
    [MaxLength(500)]
    public string ClaimValue { get; set; }
    public DateTime CreateDate { get; set; }
    public DateTime UpdateDate { get; set; }
}

/*
 * A password reset for a user: the link sent, where it was sent, and whether it was used.
 */
namespace VELTADEX.PortalCondomino.Entities.Users;

public class UserResetPasswordRequest
{
    public int Id { get; set; }
    public int UserId { get; set; }
    public string ResetUrl { get; set; }
    public string Destination { get; set; }
    public bool Used { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}

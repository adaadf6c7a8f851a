using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Entities.Users;

/// <summary>
/// An owner's request for portal access (self-registration), checked against the payers of the
/// main database and processed by the office from the desktop.
/// </summary>
public class UserAccessRequest
{
    public int Id { get; set; }
    public string VATNumber { get; set; }
    public string Email { get; set; }
    [MaxLength(60)]
    public string BuildingName { get; set; }
    public RequestStatus Status { get; set; }
    public int? UserId { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }

    /// <summary>
    /// The numbers are the API contract with the desktop's client (its RequestStatus values).
    /// </summary>
    public enum RequestStatus
    {
        Boom = 0,
        Ok = 1,
        CostumerNotFound = 2,
        BuildingNotFound = 3,
        NoMorePlease = 4,
        SnailMail = 5,
        Deleted = 6,
        OkAutomatico = 7
    }
}

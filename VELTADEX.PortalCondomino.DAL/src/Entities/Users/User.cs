using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Entities.Users;

/// <summary>
/// An owner's portal account; the login is the VAT number. CustomerId is the payer (TPagador) in
/// the main database.
/// </summary>
public class User
{
    public int Id { get; set; }
    public int CustomerId { get; set; }
    [MaxLength(12)]
    public string VATNumber { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
    [MaxLength(20)]
    public string Password { get; set; }
    public bool Active { get; set; }
}

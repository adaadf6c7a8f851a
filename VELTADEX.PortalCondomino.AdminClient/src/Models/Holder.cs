namespace VELTADEX.PortalCondomino.AdminClient.Models;

/// <summary>
/// A payer (owner or tenant) of the main database.
/// </summary>
public class Holder
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string VATNumber { get; set; }
    public string Address { get; set; }
    public string BillingAddress { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
}

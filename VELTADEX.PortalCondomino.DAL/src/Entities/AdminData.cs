using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Entities;

/// <summary>
/// Contacts of the management company, shown to the owners; one row.
/// </summary>
public class AdminData
{
    [Key]
    [MaxLength(128)]
    public string VAT { get; set; }
    public string Name { get; set; }
    public string Company { get; set; }
    public string Email { get; set; }
    public string Address { get; set; }
}

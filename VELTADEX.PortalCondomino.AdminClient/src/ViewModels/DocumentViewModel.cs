namespace VELTADEX.PortalCondomino.AdminClient.ViewModels;

/// <summary>
/// An external document of a commonhold; Path is relative to the documents folder or absolute.
/// </summary>
public class DocumentViewModel
{
    public int ID { get; set; }
    public string CommonholdId { get; set; }
    public string Path { get; set; }
    public DateTime DateCreation { get; set; }
    public string Context { get; set; }
}

/*
 * Describes a document by its name, numeric id and type.
 */
namespace VELTADEX.PortalCondomino.Models;

public class DocumentModel
{
    public string Name { get; set; }
    public int Id { get; set; }
    public string Type { get; set; }
}

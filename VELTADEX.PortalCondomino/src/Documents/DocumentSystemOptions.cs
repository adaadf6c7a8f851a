using System.ComponentModel.DataAnnotations;

namespace VELTADEX.PortalCondomino.Documents;

/// <summary>
/// Setting Data:Documents: the folder of the commonholds' documents, which their paths are
/// relative to.
/// </summary>
public class DocumentSystemOptions
{
    [Required]
    public string Root { get; set; }
}

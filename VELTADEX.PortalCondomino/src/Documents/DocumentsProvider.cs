using VELTADEX.PortalCondomino.Exceptions;

namespace VELTADEX.PortalCondomino.Documents;

/// <summary>
/// Reads the documents from the documents folder.
/// </summary>
public class DocumentsProvider
{
    private readonly string _root;

    public DocumentsProvider(string root)
    {
        _root = root;
    }

    /// <summary>
    /// The file's content and name; a path may be relative to the folder or absolute.
    /// </summary>
    public (Stream, string) Get(string path)
    {
        var file = Path.Combine(_root, path);
        if (!File.Exists(file))
        {
            throw new DocumentNotFoundException(file);
        }
        return (File.OpenRead(file), Path.GetFileName(file));
    }
}

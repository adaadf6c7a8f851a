/*
 * Signals a missing document; its message carries the path that was looked up.
 */
namespace VELTADEX.PortalCondomino.Exceptions;

public class DocumentNotFoundException : Exception
{
    public DocumentNotFoundException(string path) : base($"Documento não encontrado: {path}")
    {
    }
}

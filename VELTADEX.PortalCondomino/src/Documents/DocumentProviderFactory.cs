/*
 * Creates a new DocumentsProvider over the configured Root folder on each call, so each caller
 * gets its own provider.
 */
using Microsoft.Extensions.Options;

namespace VELTADEX.PortalCondomino.Documents;

public class DocumentProviderFactory
{
    private readonly IOptions<DocumentSystemOptions> _options;

    public DocumentProviderFactory(IOptions<DocumentSystemOptions> options)
    {
        _options = options;
    }

    public DocumentsProvider GetDocumentsProvider()
    {
        return new DocumentsProvider(_options.Value.Root);
    }
}

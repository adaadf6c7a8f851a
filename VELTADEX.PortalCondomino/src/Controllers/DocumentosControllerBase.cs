/*
 * Shared base for the document controllers: it lists a commonhold's meeting records, regulations
 * and projects with the newest first, and returns a single document's stream after checking that
 * the document belongs to the requested commonhold. Both paths get metadata from the injected
 * document service. Before stored paths are used, their backslashes are turned into forward
 * slashes when the code runs in a container or on an OS other than Windows.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Documents;
using VELTADEX.PortalCondomino.Exceptions;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace VELTADEX.PortalCondomino.Controllers;

public class DocumentosControllerBase : Controller
{

    private const string DOCUMENT_PROPERTY_COMMONHOLD = "C";
    private const string DOCUMENT_PROPERTY_MEETING = "A";

    private const string DOCUMENT_TYPE_MEETING_RECORD = "A";
    private const string DOCUMENT_TYPE_COMMONHOLD_REGULATION = "H";
    private const string DOCUMENT_TYPE_COMMONHOLD_PROJECT = "K";

    protected readonly ILogger<DocumentosControllerBase> _logger;
    protected readonly IDocumentService _documentService;
    protected readonly DocumentProviderFactory _documentProviderFactory;

    public DocumentosControllerBase(
        ILogger<DocumentosControllerBase> logger,
        IDocumentService documentService,
        DocumentProviderFactory documentProvider)
    {
        _logger = logger;
        _documentService = documentService;
        _documentProviderFactory = documentProvider;
    }

    /// <summary>
    /// Runs three service queries and merges them: meeting property with the meeting record type,
    /// then commonhold property with the regulation type and with the project type. The result is
    /// sorted by creation date, newest first. Name is the file name without its extension, so a
    /// stored path of docs\Ata.pdf read on Linux becomes Ata.
    /// </summary>
    protected DocumentsModel InternalGetIndex(string commonholdId)
    {
        DocumentsModel model = new DocumentsModel();

        model.Documents = _documentService
            .GetDocuments(commonholdId, DOCUMENT_PROPERTY_MEETING, DOCUMENT_TYPE_MEETING_RECORD)
            .Concat(_documentService.GetDocuments(commonholdId, DOCUMENT_PROPERTY_COMMONHOLD, DOCUMENT_TYPE_COMMONHOLD_REGULATION))
            .Concat(_documentService.GetDocuments(commonholdId, DOCUMENT_PROPERTY_COMMONHOLD, DOCUMENT_TYPE_COMMONHOLD_PROJECT))
            .OrderByDescending(sel => sel.DateCreation)
            .Select(sel => new DocumentModel()
            {
                Id = sel.ID,
                Name = Path.GetFileNameWithoutExtension(GetPlatformSpecificPath(sel.Path)),
                Type = sel.Context.ToString(),
            })
            .ToList();

        return model;
    }

    /// <summary>
    /// Returns UNAUTHORIZED without touching storage when the document's commonhold differs from
    /// the caller's. Any exception from the lookup or from storage is logged with the id and
    /// returned as ERROR with a null stream.
    /// </summary>
    protected (Stream?, DownloadResult) InternalDownload(string commonholdId, int id)
    {
        try
        {
            var document = _documentService.GetDocument(id);
            if (document.CommonholdId != commonholdId)
            {
                return (null, DownloadResult.UNAUTHORIZED);
            }

            var provider = _documentProviderFactory.GetDocumentsProvider();
            var stream = provider.Get(GetPlatformSpecificPath(document.Path)).Item1;

            return (stream, DownloadResult.OK);    
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Could not download file {file}", id);

            return (null, DownloadResult.ERROR);
        }
    }

    // Private methods

    private string GetPlatformSpecificPath(string path)
    {
        // Backslashes become forward slashes when the container variable is exactly "true" or the
        // OS is not Windows. On Windows outside a container the path is returned unchanged.
        if (Environment.GetEnvironmentVariable("DOTNET_RUNNING_IN_CONTAINER") == "true" || !System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
        {
            return path.Replace("\\", "/");
        }

        return path;
    }

    public enum DownloadResult
    {
        OK,
        ERROR,
        UNAUTHORIZED,
    }


}

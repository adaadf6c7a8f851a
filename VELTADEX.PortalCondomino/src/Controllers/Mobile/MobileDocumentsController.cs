/*
 * Lists and downloads commonhold documents for mobile-app callers under api/documents. Both
 * actions first require a user id and access to the commonhold, answering 401 otherwise. Index
 * then returns the inherited InternalGetIndex model. Download asks InternalDownload for the file
 * content together with a DownloadResult and maps that pair onto 401, 404 or a binary file
 * response.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Controllers;
using VELTADEX.PortalCondomino.Documents;
using VELTADEX.PortalCondomino.Extensions;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace VELTADEX.PortalCondomino.Controllers.Mobile
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "mobile")]
    [Route("api/documents")]
    public class MobileDocumentsController : DocumentosControllerBase
    {
        public MobileDocumentsController(ILogger<DocumentosController> logger, IDocumentService documentService, DocumentProviderFactory documentProvider)
            : base(logger, documentService, documentProvider)
        {
            Activity.Current.SetTag("area", "mobile");
        }

        [HttpGet("{commonholdId}")]
        [Consumes("application/json")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public async Task<IActionResult> Index(string commonholdId)
        {
            if (this.GetUserId() == null)
            {
                return Unauthorized();
            }

            // User only has access to commonholds from their own App
            if (!this.HasCommonholdAccess(commonholdId))
            {
                return Unauthorized();
            }

            var model = InternalGetIndex(commonholdId);

            return Ok(model);
        }

        [HttpGet("{commonholdId}/download/{id}")]
        [Consumes("application/json", new[] { "application/octet-stream" })]
        [ProducesResponseType(200)]
        [ProducesResponseType(404)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        public async Task<IActionResult> Download(string commonholdId, int id)
        {
            var userId = this.GetUserId();
            if (userId == null)
            {
                return Unauthorized();
            }

            // User only has access to commonholds from their own App
            if (!this.HasCommonholdAccess(commonholdId))
            {
                return Unauthorized();
            }

            var (content, result) = InternalDownload(commonholdId, id);
            
            // The UNAUTHORIZED outcome is tested first, so it yields 401 even when no content came
            // back, rather than falling into the 404 branch below.
            if (result == DownloadResult.UNAUTHORIZED)
            {
                return Unauthorized();
            }
            // Missing content counts as not found whatever the result, and so does ERROR. Only
            // non-null content with any other result is sent.
            if (content == null || result == DownloadResult.ERROR)
            {
                return NotFound();
            }

            // The content is sent as application/octet-stream with no download name, so the client
            // gets raw bytes.
            return File(content, "application/octet-stream");
        }
    }
}

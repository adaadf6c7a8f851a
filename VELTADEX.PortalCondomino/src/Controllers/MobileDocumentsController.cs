/*
 * Serves the mobile app's document list and file downloads for one commonhold under api/documents.
 * Each action passes the same two checks in order: a user id taken from the token, then access to
 * the commonhold named in the route. Only then does it call the base class helpers
 * InternalGetIndex or InternalDownload and map their outcome to HTTP status codes.
 */
using System;
using System.Threading.Tasks;
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Documents;
using VELTADEX.PortalCondomino.Extensions;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "mobile")]
    [Route("api/documents")]
    public class MobileDocumentsController : DocumentosControllerBase
    {
        public MobileDocumentsController(ILogger<DocumentosController> logger,
            IDocumentService documentService, DocumentProviderFactory documentProvider) :
            base(logger, documentService, documentProvider) { }
        
        // GET: api/documents/{commonholdId}
        [HttpGet("{commonholdId}")]
        [ProducesResponseType(200)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        [Consumes("application/json")]
        public async Task<IActionResult> Index(string commonholdId)
        {
            var userId = this.GetUserId();
            // A missing user id ends the request with 401 before the commonhold is looked at.
            if (userId == null)
            {
                return Unauthorized();
            }

            // Lacking access to the commonhold in the route also yields 401.
            bool hasAccess = this.HasCommonholdAccess(commonholdId);
            if (!hasAccess)
            {
                return Unauthorized();
            }

            var result = InternalGetIndex(commonholdId);

            return Ok(result);
        }

        // GET: api/documents/{commonholdId}/download/{id}
        [HttpGet("{commonholdId}/download/{id}")]
        [ProducesResponseType(200)]
        [ProducesResponseType(404)]
        [ProducesResponseType(401)]
        [ProducesResponseType(500)]
        [Consumes("application/json", "application/octet-stream")]
        public async Task<IActionResult> Download(string commonholdId, int id)
        {
            var userId = this.GetUserId();
            if (userId == null)
            {
                return Unauthorized();
            }

            bool hasAccess = this.HasCommonholdAccess(commonholdId);
            if (!hasAccess)
            {
                return Unauthorized();
            }

            // InternalDownload returns a stream and a DownloadResult together. The result is
            // checked first, so an UNAUTHORIZED outcome gives 401 even if a stream came back.
            var (fileStream, result) = InternalDownload(commonholdId, id);
            if (result == DownloadResult.UNAUTHORIZED)
            {
                return Unauthorized();
            }
            else if (fileStream == null || result == DownloadResult.ERROR)
            {
                // A null stream or an ERROR result both become 404, so any failure other than
                // UNAUTHORIZED reads as not found.
                return NotFound();
            }

            // The stream is sent as a generic binary file, and File disposes it once the response
            // has been written.
            return File(fileStream, "application/octet-stream");
        }
    }
}

/*
 * Lists a commonhold's documents and serves single documents as downloads. Both actions read the
 * commonhold id from session and defer to base-class helpers built with the document service and
 * provider factory.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Documents;
using Microsoft.Extensions.Logging;
using VELTADEX.PortalCondomino.Helpers;
using Microsoft.AspNetCore.Http;
using IdentityServerHost.Quickstart.UI;
using VELTADEX.PortalCondomino.Models;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class DocumentosController : DocumentosControllerBase
    {
        public DocumentosController( ILogger<DocumentosController> logger
                                   , IDocumentService documentService
                                   , DocumentProviderFactory documentProvider)
                                   : base( logger
                                         , documentService
                                         , documentProvider)
        {
            System.Diagnostics.Activity.Current.SetTag("area", "web");
        }

        public ActionResult Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);
            string commonholdId = HttpContext.Session.GetString("CommonholdId");
            var model = InternalGetIndex(commonholdId);

            return View(model);
        }

        [HttpGet("Download/{id}")]
        public ActionResult Download(int id)
        {
            string commonholdId = HttpContext.Session.GetString("CommonholdId");

            var downloadResult = InternalDownload(commonholdId, id);

            // InternalDownload returns a tuple whose first item holds the file content. When that
            // item is null, the user gets a feedback message in TempData and is sent back to Index
            // instead of an error page.
            if (downloadResult.Item1 != null)
            {
                // Every download is sent with the PDF content type, whatever file is stored.
                return File(downloadResult.Item1, "application/pdf");
            }
            else
            {
                TempData["Feedback"] = "Ficheiro não encontrado!";
            }

            return RedirectToAction("Index");
        }


    }
}

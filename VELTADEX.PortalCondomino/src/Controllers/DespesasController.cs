/*
 * Serves the authorized expenses page: Index fills the shared ViewBag, reads the commonhold id
 * from the session and awaits the base class's InternalGetIndexAsync. That method builds a
 * DespesasModel of per-category totals and a grand total, which the view renders.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{

    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class DespesasController : DespesasControllerBase
    {
        public DespesasController( ILogger<DespesasController> logger
                                 , IExpenseService expenseService
                                 , IAssemblyService assemblyService)
                                 :base( logger
                                      , expenseService
                                      , assemblyService)
        {
            // Tags the current tracing activity with area=web for the request that builds this
            // controller.
            System.Diagnostics.Activity.Current.SetTag("area", "web");
        }

        /// <summary>
        /// The returned ViewResult converts implicitly to ActionResult&lt;DespesasModel&gt;, so the
        /// client gets the rendered page, not serialized model data.
        /// </summary>
        public async Task<ActionResult<DespesasModel>> Index()
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);
            string commonholdId = HttpContext.Session.GetString("CommonholdId");

            // The session value is read before the await. The expense period runs from the day
            // after the last approval up to the time of the request.
            var model = await InternalGetIndexAsync(commonholdId).ConfigureAwait(false);
            return View(model);
        }
    }
}

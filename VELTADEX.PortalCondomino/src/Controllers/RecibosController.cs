/*
 * Lists a holder's receipts for a chosen year and shows a single receipt in a partial view, both
 * built by the base class's InternalGetIndex and InternalGetDetails. Each action fills the ViewBag
 * first, because the holder id it parses as an integer is read from there. Index also reads the
 * commonhold id from session and limits the year to a fixed list shared by all requests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Exceptions;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [Authorize]
    [Route("[controller]")]
    public class RecibosController : RecibosControllerBase
    {
        private static List<SelectListItem> _anos;
        
        static RecibosController()
        {
            _anos = new List<SelectListItem>()
            {
                new SelectListItem() { Text = DateTime.Now.Year.ToString(), Value = DateTime.Now.Year.ToString(), Selected = true },
                new SelectListItem() { Text = DateTime.Now.AddYears(-1).Year.ToString(), Value = DateTime.Now.AddYears(-1).Year.ToString() },
                new SelectListItem() { Text = DateTime.Now.AddYears(-2).Year.ToString(), Value = DateTime.Now.AddYears(-2).Year.ToString() },
                new SelectListItem() { Text = DateTime.Now.AddYears(-3).Year.ToString(), Value = DateTime.Now.AddYears(-3).Year.ToString() },
                new SelectListItem() { Text = DateTime.Now.AddYears(-4).Year.ToString(), Value = DateTime.Now.AddYears(-4).Year.ToString() },
                new SelectListItem() { Text = "Todos", Value = "Todos"}
            };
        }

        public RecibosController(ILogger<RecibosController> logger, IReceiptService receiptService)
            : base(logger, receiptService)
        {
            Activity.Current.SetTag("area", "web");
        }

        public ActionResult Index(string year)
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);

            var commonholdId = HttpContext.Session.GetString("CommonholdId");

            // Any year not in the list, including null, falls back to the current year; for
            // example, "2015" requested in 2025 becomes "2025".
            if (_anos.FirstOrDefault(sel => sel.Value == year) == null)
            {
                year = DateTime.Now.Year.ToString();
            }
            
            if (year == "Todos")
            {
                year = null;
            }
            // int.Parse throws if FillBackOfficeViewBag left HolderId missing or non-numeric.
            var model = InternalGetIndex(year, commonholdId, int.Parse(ViewBag.HolderId));
            ViewBag.SelectedYear = year;
            ViewBag.Years = _anos;
            return View(model);
        }

        [HttpGet("Details/{id}")]
        public ActionResult Details(int id)
        {
            ViewBagExtensions.FillBackOfficeViewBag(HttpContext, ViewBag);

            // Passes the holder id from the ViewBag, along with the route id, to the base lookup.
            var model = InternalGetDetails(id, int.Parse(ViewBag.HolderId));
            return PartialView("_Details", model);
        }
    }
}

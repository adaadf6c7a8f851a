/*
 * Copies values about the request's user into a dynamic ViewBag for views. The global fill sets
 * only the authentication flag. The back-office fill runs the global fill first, then adds id,
 * name, holder id and a commonhold list read from claims.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace VELTADEX.PortalCondomino.Helpers
{
    public static class ViewBagExtensions
    {
        public static void FillGlobalViewBag(HttpContext context, dynamic viewBag)
        {
            ArgumentNullException.ThrowIfNull(context, nameof(context));

            viewBag.LoggedIn = context.User.Identity?.IsAuthenticated;
        }

        public static void FillBackOfficeViewBag(HttpContext context, dynamic viewBag)
        {
            ArgumentNullException.ThrowIfNull(context, nameof(context));
            FillGlobalViewBag(context, viewBag);
            // Requires the user identity to be a ClaimsIdentity; any other identity type makes
            // this cast throw.
            var identity = (ClaimsIdentity)context.User.Identity;
            var claims = identity.Claims;
            viewBag.Id = claims.FirstOrDefault((sel) => sel.Type == "sub")?.Value;
            viewBag.Name = claims.FirstOrDefault((sel) => sel.Type == "name")?.Value;
            viewBag.HolderId = claims.FirstOrDefault((sel) => sel.Type == "customer_id")?.Value;
            var condosJson = claims.FirstOrDefault((sel) => sel.Type == "commonholds")?.Value;
            // Condos is null when there is no commonholds claim; otherwise the claim must hold a
            // JSON array of CommonholdKey.
            viewBag.Condos = condosJson == null ? null : JsonConvert.DeserializeObject<List<CommonholdKey>>(condosJson);
        }
    }
}

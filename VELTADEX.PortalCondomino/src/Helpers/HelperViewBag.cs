/*
 * Puts the current request's sign-in state and identity claims into a controller's dynamic ViewBag
 * for page rendering. FillBackOfficeViewBag first calls FillGlobalViewBag to set LoggedIn, then
 * reads four claims from the user's ClaimsIdentity into Id, Name, HolderId and Condos.
 */
using VELTADEX.DTO;
using Microsoft.Owin.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Web;

namespace VELTADEX.PortalCondomino.Helpers
{
    public static class HelperViewBag
    {
        public static void FillGlobalViewBag(dynamic viewBag)
        {
            viewBag.LoggedIn = HttpContext.Current.User.Identity.IsAuthenticated;
        }

        /// <summary>
        /// Prepara à página o ViewBag com as informações necessárias para o carregamento da página
        /// </summary>
        /// <param name="viewBag">ViewBag Dinâmico. Utilizar o ViewBag do próprio controller</param>
        public static void FillBackOfficeViewBag(dynamic viewBag)
        {
            FillGlobalViewBag(viewBag);

            // Each of the four claims must be present: FirstOrDefault returns null for an absent
            // type, and reading .Value then throws.
            IEnumerable<Claim> claims = (HttpContext.Current.User.Identity as ClaimsIdentity).Claims;

            viewBag.Id = claims.FirstOrDefault(sel => sel.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid").Value;
            viewBag.Name = claims.FirstOrDefault(sel => sel.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name").Value;
            viewBag.HolderId = claims.FirstOrDefault(sel => sel.Type == "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/actor").Value;
            // The userdata claim holds a JSON array, deserialized into a list of CondominioKey
            // entries for Condos.
            viewBag.Condos = JsonConvert.DeserializeObject<List<CondominioKey>>(claims.FirstOrDefault(sel => sel.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata").Value);
        }
    }
}

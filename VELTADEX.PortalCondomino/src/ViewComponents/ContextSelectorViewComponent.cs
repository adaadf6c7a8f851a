/*
 * Builds the context selector model from the user's "commonholds" claim, read as a JSON list of
 * CommonholdKey, and the CommonholdId held in session.
 */
using System.Security.Claims;

using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.Models;

using Microsoft.AspNetCore.Mvc;

using Newtonsoft.Json;

namespace VELTADEX.PortalCondomino.ViewComponents;

public class ContextSelectorViewComponent : ViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync()
    {
        // A missing claim falls back to "[]", so deserialization gives an empty list.
        string json = HttpContext.User.Claims.FirstOrDefault(sel => sel.Type == "commonholds")?.Value ?? "[]";
        List<CommonholdKey> commonholds = JsonConvert.DeserializeObject<List<CommonholdKey>>(json);
        // This is null when the session has no stored value.
        String? selectedValue = HttpContext.Session.GetString("CommonholdId");
        return View(new ContextSelectorModel {Commonholds = commonholds,SelectedValue = selectedValue});
    }
}

/*
 * Awaits AdminDataService.GetDataAsync and renders the component's default view with the returned
 * AdminData as its model.
 */
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Services;

using Microsoft.AspNetCore.Mvc;

namespace VELTADEX.PortalCondomino.ViewComponents;

public class AdminContactsViewComponent : ViewComponent
{
    private readonly AdminDataService _dataService;

    public AdminContactsViewComponent(AdminDataService dataService)
    {
        _dataService = dataService;
    }

    public async Task<IViewComponentResult> InvokeAsync()
    {
        AdminData data = await _dataService.GetDataAsync().ConfigureAwait(false);

        return View(data);
    }
}

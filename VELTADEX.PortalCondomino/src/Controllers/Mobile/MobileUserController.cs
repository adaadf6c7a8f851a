/*
 * Serves the signed-in user's payer data to the mobile app under api/user, accepting only access
 * tokens that satisfy the mobile policy. Both actions first resolve the caller's id from the token
 * and answer 401 when it is absent. Reading delegates to the base class's InternalGetIndex, while
 * updating forwards the posted holder to the holder service shared with the base class.
 */
using VELTADEX.PortalCondomino.AdminClient;
using VELTADEX.PortalCondomino.Controllers;
using VELTADEX.PortalCondomino.Extensions;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace VELTADEX.PortalCondomino.Controllers.Mobile;

[Route("api/user")]
[Authorize(AuthenticationSchemes = "IdentityServerAccessToken", Policy = "mobile")]
[SecurityHeaders]
public class MobileUserController : UserControllerBase
{
    public MobileUserController(ILogger<MobileUserController> logger
        , IHolderService holderService
    )
        : base(logger, holderService)
    {
        System.Diagnostics.Activity.Current.SetTag("area", "mobile");
    }

    /// <summary>
    /// Returns the payer information for the authenticated user
    /// </summary>
    /// <returns>Payer data.</returns>
    [HttpGet]
    [Consumes("application/json")]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    public IActionResult Index()
    {
        var id = this.GetUserId();
        if (!id.HasValue)
        {
            return Unauthorized();
        }

        var model = InternalGetIndex(id.Value);
        return Ok(model);
    }

    /// <summary>
    /// Updates user data
    /// </summary>
    /// <param name="model">Updated data</param>
    /// <returns>Updated model result</returns>
    [HttpPost]
    [Consumes("application/json")]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status400BadRequest)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    public IActionResult Index([FromBody] PagadorModel model)
    {
        var id = this.GetUserId();
        // Ties the update to the caller: a null model or Holder makes the right side null, which
        // never equals a present id, so such bodies get 401 before model is dereferenced below.
        if (!id.HasValue || id != model?.Holder?.Id)
        {
            return Unauthorized();
        }

        var result = _holderService.NotifyUpdatedData(model.OriginalVAT, model.Holder);
        if (!result.Success)
        {
            return BadRequest();
        }

        // Echoes the posted model rather than re-reading the stored data.
        return Ok(model);
    }

}

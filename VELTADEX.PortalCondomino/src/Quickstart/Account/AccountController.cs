/*
 * Signs owners in and out and handles the forgotten-password and reset forms. A posted login asks
 * the profile service for claims. Non-null claims mean the credentials were accepted: the "idsrv"
 * cookie is issued, the session's chosen building is dropped, and the browser is redirected.
 * Logout takes two steps: a GET shows the confirmation page, and the POST signs out and empties
 * the session. The password pages hand their input to UserService and show the message it returns.
 */
using System.Security.Claims;
using Duende.IdentityServer.Services;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using VELTADEX.PortalCondomino.Models;
using VELTADEX.PortalCondomino.Services;

namespace IdentityServerHost.Quickstart.UI;

/// <summary>
/// The owners' sign-in (VAT number and password) with the sign-in cookie, sign-out, and the
/// forgotten-password mail and reset of VELTADEX.PortalCondomino.Services' UserService.
/// </summary>
[SecurityHeaders]
[AllowAnonymous]
[Route("[controller]")]
public class AccountController : Controller
{
    /// <summary>
    /// Both sign-in and sign-out use this one scheme, so they always act on the same cookie.
    /// </summary>
    private const string CookieScheme = "idsrv";

    private readonly IProfileService _profileService;
    private readonly UserService _userService;

    public AccountController(IProfileService profileService, UserService userService)
    {
        _profileService = profileService;
        _userService = userService;
    }

    [HttpGet("Login")]
    public IActionResult Login(string returnUrl)
    {
        return View(new LoginInputModel { ReturnUrl = returnUrl });
    }

    [HttpPost("Login")]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> Login(LoginInputModel model)
    {
        if (ModelState.IsValid)
        {
            // Null claims mean the VAT number and password were rejected; the form is then shown
            // again with a model error.
            var claims = await _profileService.GetClaimsAsync(model.Username, model.Password);
            if (claims != null)
            {
                await HttpContext.SignInAsync(CookieScheme, new ClaimsPrincipal(new ClaimsIdentity(claims, "pwd", "name", "role")));
                // The building chosen by whoever used this browser before is not kept.
                HttpContext.Session.Remove("CommonholdId");
                // Only a local return URL is followed; a missing, absolute or off-site one falls
                // back to the BackOffice index.
                return Url.IsLocalUrl(model.ReturnUrl) ? LocalRedirect(model.ReturnUrl) : RedirectToAction("Index", "BackOffice");
            }
            ModelState.AddModelError("", "Contribuinte ou password inválidos.");
        }
        return View(model);
    }

    [HttpGet("Logout")]
    public IActionResult Logout()
    {
        return View();
    }

    [HttpPost("Logout")]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> LogoutConfirmed()
    {
        await HttpContext.SignOutAsync(CookieScheme);
        // Clear drops every session value, not only CommonholdId.
        HttpContext.Session.Clear();
        return Redirect("/");
    }

    [HttpGet("ForgotPassword")]
    public IActionResult ForgotPassword()
    {
        return View(new ForgotViewModel());
    }

    /// <summary>
    /// The field Email of the form holds the login (VAT number), as UserService looks it up.
    /// </summary>
    [HttpPost("ForgotPassword")]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> ForgotPassword(ForgotViewModel model)
    {
        if (ModelState.IsValid)
        {
            // The login is trimmed before the lookup. The site's base address is rebuilt from the
            // current request's scheme and host, port included.
            var result = await _userService.RequestPassword(model.Email.Trim(), $"{Request.Scheme}://{Request.Host}");
            ViewBag.Message = result.Message;
        }
        return View(model);
    }

    [HttpGet("ResetPassword")]
    public IActionResult ResetPassword(string id)
    {
        return View(new ResetPasswordViewModel { Id = id });
    }

    [HttpPost("ResetPassword")]
    [ValidateAntiForgeryToken]
    public async Task<IActionResult> ResetPassword(ResetPasswordViewModel model)
    {
        if (ModelState.IsValid)
        {
            // A failed result may carry no message, hence the fallback text below.
            var result = await _userService.ResetPassword(model.Id, model.Password, model.ConfirmPassword);
            if (result.Success)
            {
                ViewBag.Message = "Password alterada. Já pode entrar com a nova password.";
            }
            else
            {
                ModelState.AddModelError("", result.Message ?? "Não foi possível alterar a password!");
            }
        }
        return View(model);
    }
}

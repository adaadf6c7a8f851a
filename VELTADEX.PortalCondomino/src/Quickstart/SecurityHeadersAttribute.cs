using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using VELTADEX.PortalCondomino.Helpers;

namespace IdentityServerHost.Quickstart.UI;

/// <summary>
/// Security headers of the pages: no sniffing, no framing, no referrer, and a content security
/// policy that lets in the scripts and styles carrying the request's nonce and the reCAPTCHA
/// service (setting Recaptcha:Origins).
/// </summary>
public class SecurityHeadersAttribute : ActionFilterAttribute
{
    public override void OnResultExecuting(ResultExecutingContext context)
    {
        if (context.Result is ViewResult)
        {
            var services = context.HttpContext.RequestServices;
            var nonce = services.GetRequiredService<NonceProvider>().GetNonce();
            var recaptcha = services.GetRequiredService<IConfiguration>()["Recaptcha:Origins"] ?? "";
            var csp = $"default-src 'self'; object-src 'none'; frame-ancestors 'none'; base-uri 'self'; "
                      + $"script-src 'self' 'nonce-{nonce}' {recaptcha}; style-src 'self' 'nonce-{nonce}'; connect-src 'self' {recaptcha}; frame-src {recaptcha}";

            var headers = context.HttpContext.Response.Headers;
            headers.TryAdd("X-Content-Type-Options", "nosniff");
            headers.TryAdd("X-Frame-Options", "SAMEORIGIN");
            headers.TryAdd("Content-Security-Policy", csp);
            headers.TryAdd("Referrer-Policy", "no-referrer");
        }
    }
}

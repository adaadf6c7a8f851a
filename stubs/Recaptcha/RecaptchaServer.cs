// Stand-in for Google reCAPTCHA v3 (its service can't be reached here), on 127.0.0.1 (recaptcha.json:
// Urls, SiteKey, Secret). The page loads /recaptcha/api.js, whose grecaptcha.execute(siteKey,
// {action}) asks /recaptcha/api/token for a token of that site key, action and host name; the
// server checks it at /recaptcha/api/siteverify?secret=&response=, once, within two minutes, and
// gets back success, action, hostname and a score as Google's answer has them.
// Start: dotnet run --project stubs/Recaptcha
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace VELTADEX.Stubs.Recaptcha;

public static class RecaptchaServer
{
    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Configuration.AddJsonFile(Path.Combine(AppContext.BaseDirectory, "recaptcha.json"), optional: true).AddCommandLine(args);
        var app = builder.Build();
        var siteKey = app.Configuration["SiteKey"];
        var secret = app.Configuration["Secret"];
        var tokens = new ConcurrentDictionary<string, (string Action, string Hostname, DateTime IssuedAt)>();

        app.MapGet("/recaptcha/api.js", (HttpRequest request) => Results.Text(
            "var grecaptcha = { ready: function (f) { f(); }, execute: function (key, options) { return fetch('"
            + $"{request.Scheme}://{request.Host}/recaptcha/api/token?k=' + encodeURIComponent(key) + '&action=' + encodeURIComponent(options.action)"
            + " + '&hostname=' + encodeURIComponent(location.hostname)).then(function (r) { return r.text(); }); } };",
            "text/javascript"));

        app.MapGet("/recaptcha/api/token", (HttpResponse response, string k, string action, string hostname) =>
        {
            response.Headers.AccessControlAllowOrigin = "*";
            if (k != siteKey)
            {
                return Results.BadRequest("invalid-site-key");
            }
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            tokens[token] = (action, hostname, DateTime.UtcNow);
            return Results.Text(token);
        });

        app.MapMethods("/recaptcha/api/siteverify", new[] { "GET", "POST" }, (HttpRequest request) => Verify(request.Query["secret"], request.Query["response"]));

        IResult Verify(string givenSecret, string response)
        {
            if (givenSecret != secret)
            {
                return Results.Json(new Dictionary<string, object> { ["success"] = false, ["error-codes"] = new[] { "invalid-input-secret" } });
            }
            if (string.IsNullOrEmpty(response) || !tokens.TryRemove(response, out var issued) || DateTime.UtcNow - issued.IssuedAt > TimeSpan.FromMinutes(2))
            {
                return Results.Json(new Dictionary<string, object> { ["success"] = false, ["error-codes"] = new[] { "timeout-or-duplicate" } });
            }
            // A token this server gave to a page counts as a person's: the best score.
            return Results.Json(new { success = true, challenge_ts = issued.IssuedAt.ToString("o"), hostname = issued.Hostname, action = issued.Action, score = 1.0 });
        }

        return app;
    }
}

/*
 * Logs each request and then passes it to the next delegate. Route controller and action are
 * logged at Information level. Method, client address, user agent, remote IP, path and headers are
 * logged at Debug level, with credential and cookie headers left out. The client address prefers a
 * forwarded-for header and, when that header lists several entries, takes the first one outside
 * the private IPv4 ranges.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace VELTADEX.PortalCondomino.Middlewares
{
    public class LogRequestMiddleware
    {
        /// <summary>
        /// The lookup is case-insensitive, so a header sent as "cookie" or "COOKIE" is excluded as
        /// well.
        /// </summary>
        private static readonly HashSet<string> SensitiveHeaders = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            Microsoft.Net.Http.Headers.HeaderNames.Authorization,
            Microsoft.Net.Http.Headers.HeaderNames.ProxyAuthorization,
            Microsoft.Net.Http.Headers.HeaderNames.Cookie
        };

        private readonly ILogger<LogRequestMiddleware> _logger;
        private readonly RequestDelegate _next;

        public LogRequestMiddleware(RequestDelegate next, ILogger<LogRequestMiddleware> logger)
        {
            _logger = logger;
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            Log("Request", context.Request.RouteValues);
            var headers = context.Request.Headers;
            var dictionary = headers.Keys.Where(k => !SensitiveHeaders.Contains(k)).ToDictionary(k => k, k => headers[k]);
            var json = JsonConvert.SerializeObject(dictionary);
            _logger.LogDebug(" --- {Method} request from {Address}. User Agent: {UserAgent}. Client Machine IP: {UserHostAddress}. Endpoint: {Endpoint}. Headers: {Headers}",
              context.Request.Method,
              GetIPAddress(context.Request),
              context.Request.Headers[Microsoft.Net.Http.Headers.HeaderNames.UserAgent],
              context.Connection.RemoteIpAddress,
              context.Request.Path,
              JsonConvert.SerializeObject(json));
            // Logging runs before this call, so a request is logged even if a later component
            // fails or ends the pipeline early.
            await _next(context);
        }

        private void Log(string context, Microsoft.AspNetCore.Routing.RouteValueDictionary routeData)
        {
            // A missing route key is logged as NOT FOUND, for example when no controller route
            // matched the request.
            var controller = routeData["controller"] ?? "NOT FOUND";
            var action = routeData["action"] ?? "NOT FOUND";
            _logger.LogInformation("{Context} log for Controller {Controller} action {Action}", context, controller, action);
        }

        private string GetIPAddress(HttpRequest request)
        {
            var remoteIpAddress = request.HttpContext.Connection.RemoteIpAddress.ToString();
            var ipAddress = "";

            if (!request.Headers.TryGetValue("X_FORWARDED_FOR", out var forwardedFor))
            {
                ipAddress = remoteIpAddress;
            }
            else
            {
                ipAddress = forwardedFor.ToString();
                if (ipAddress.IndexOf(",") > 0)
                {

                    string[] addresses = ipAddress.Split(',');
                    foreach (string address in addresses)
                    {
                        if (!IsPrivate(address))
                        {
                            return address;
                        }
                    }
                }
            }

            return ipAddress;
        }

        private bool IsPrivate(string ipAddress)
        {
            // Each dot-separated part is parsed as an integer, so the input must be a dotted IPv4
            // string.
            int[] ipParts = ipAddress.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s)).ToArray();

            // http://en.wikipedia.org/wiki/Private_network
            // Private IP Addresses are: 
            //  24-bit block: 10.0.0.0 through 10.255.255.255
            //  20-bit block: 172.16.0.0 through 172.31.255.255
            //  16-bit block: 192.168.0.0 through 192.168.255.255

            if (ipParts[0] == 10 || (ipParts[0] == 192 && ipParts[1] == 168) || (ipParts[0] == 172 && (ipParts[1] >= 16 && ipParts[1] <= 31)))
            {
                return true;
            }

            return false;
        }
    }
}

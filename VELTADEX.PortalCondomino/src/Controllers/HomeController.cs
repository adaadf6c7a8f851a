/*
 * Serves the public landing page, accepts budget requests from its form and renders error pages by
 * status code. A posted request must pass model validation and then a reCAPTCHA check before it is
 * mapped onto a BudgetRequest and handed to the budget request service. Outcomes reach the view as
 * TempData messages. The reCAPTCHA check calls the verify endpoint synchronously and requires a
 * matching action and hostname. It then compares the returned score with a configured threshold.
 */
using Duende.IdentityServer.Services;
using VELTADEX.PortalCondomino.Models;
using IdentityServerHost.Quickstart.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System;
using System.Threading.Tasks;
using VELTADEX.PortalCondomino.Services;
using VELTADEX.PortalCondomino.Entities.Budgets;
using System.Net;
using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;
using System.Globalization;
using System.Diagnostics;
using VELTADEX.PortalCondomino.Helpers;

namespace VELTADEX.PortalCondomino.Controllers
{
    [SecurityHeaders]
    [AllowAnonymous]
    [Route("[controller]")]
    public class HomeController : Controller
    {
        private readonly ILogger<HomeController> _logger;
        private readonly IConfiguration _config;
        private BudgetRequestService _brs;

        public HomeController(
            ILogger<HomeController> logger,
            IConfiguration config,
            BudgetRequestService brs)
        {
            // Tags the current tracing activity so that telemetry from this controller is grouped
            // under the web area.
            Activity.Current.SetTag("area", "web");

            _logger = logger;
            _config = config;
            _brs = brs;
        }

        [HttpGet]
        [HttpGet("/")]
        public ActionResult Index()
        {
            ViewBagExtensions.FillGlobalViewBag(HttpContext, ViewBag);

            return View(new HomeViewModel());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(BudgetsViewModel model)
        {
            // An invalid model skips both the reCAPTCHA call and the save, and only sets the
            // generic error message.
            if (ModelState.IsValid)
            {
                // On a captcha failure the method returns at once, so ViewBag.LoggedIn is not set
                // for that response, unlike on the other paths.
                if (!IsReCaptchValid())
                {
                    TempData["error"] = "Pedido identificado como potencialmente malicioso! Por favor contacte-nos via email ou telefone.";
                    return View(new HomeViewModel());
                }

                var result = await _brs.CreateAsync(new BudgetRequest()
                {
                    ApplicantEmail = model.Applicant.Email,
                    ApplicantName = model.Applicant.Name,
                    ApplicantPhoneNumber = model.Applicant.PhoneNumber,

                    BuildingAddress = model.Details.Address,
                    BuildingAge = model.Details.Age,
                    BuildingName = model.Details.Name,

                    Elevators = model.Details.Elevators,

                    Garages = model.Details.Fractions.Garages,
                    Habitations = model.Details.Fractions.Habitations,
                    Offices = model.Details.Fractions.Offices,
                    OtherFractions = model.Details.Fractions.Others,
                    OtherInformation = model.OtherInformation,
                    Storage = model.Details.Fractions.Storage,

                    Stories = model.Details.Stories,

                }).ConfigureAwait(false);

                // The service reports success as a boolean; false produces the same generic error
                // text as an invalid model.
                if (result)
                {
                    TempData["success"] = "Pedido de orçamento registado com sucesso.";
                }
                else
                {
                    TempData["error"] = "Ocorreu um erro interno ao registar o pedido de orçamento!";
                }
            }
            else
            {
                TempData["error"] = "Ocorreu um erro interno ao registar o pedido de orçamento!";
            }

            ViewBag.LoggedIn = HttpContext.User.Identity.IsAuthenticated;

            return View(new HomeViewModel());
        }

        /// <summary>
        /// Exceptions from the HTTP request or from JSON parsing are not caught here and propagate
        /// to the posting action.
        /// </summary>
        private bool IsReCaptchValid()
        {
            bool recaptchaSucceed = false;

            string reCaptchaResponse = Request.Form["RecaptchaResponse"];
            string reCaptchaPrivateKey = _config.GetValue<string>("SecretKey");

            string verifyUrl = _config.GetValue("RecaptchaVerifyUrl", "https://www.google.com/recaptcha/api/siteverify");

            // A missing form field is sent as an empty token rather than causing a null
            // dereference.
            var escapedResponse = Uri.EscapeDataString(reCaptchaResponse ?? string.Empty);
            var url = $"{verifyUrl}?secret={reCaptchaPrivateKey}&response={escapedResponse}";
            // The logged copy of the URL leaves out the secret parameter, so it does not end up in
            // warning logs.
            var logUrl = $"{verifyUrl}?response={escapedResponse}";

            var request = (HttpWebRequest)WebRequest.Create(url);

            using (WebResponse wResponse = request.GetResponse())
            {
                using (StreamReader readStream = new StreamReader(wResponse.GetResponseStream()))
                {
                    var jsonResponse = readStream.ReadToEnd();
                    JObject outMessage = JObject.Parse(jsonResponse);

                    // All three checks must hold: success is true, action is exactly "Budget"
                    // (case-sensitive), and hostname equals this request's host, ignoring case.
                    recaptchaSucceed = outMessage.Value<bool>("success")
                        && string.Equals(outMessage.Value<string>("action"), "Budget", StringComparison.InvariantCulture)
                        && string.Equals(outMessage.Value<string>("hostname"), HttpContext.Request.Host.Host, StringComparison.InvariantCultureIgnoreCase);

                    if (recaptchaSucceed)
                    {
                        // Google says that we should do an additional check on the score!
                        var score = outMessage.Value<float>("score");

                        var threshold = _config.GetValue<string>("RecaptchaThreshold");
                        // If the threshold setting is missing or is not a number, TryParse leaves
                        // scoreThreshold at 0, so any non-negative score passes. With "0.5", a
                        // score of 0.3 fails and is logged.
                        float.TryParse(threshold, NumberStyles.Float, CultureInfo.InvariantCulture, out var scoreThreshold);

                        recaptchaSucceed = score >= scoreThreshold;

                        if (!recaptchaSucceed)
                        {
                            _logger.LogWarning("ReCaptcha atribuiu um score de {Score} ao pedido", score);
                        }
                    }

                    if (!recaptchaSucceed)
                    {
                        // The doubled braces in the interpolated strings produce literal {Request}
                        // and {Response} placeholders, which the logger fills from logUrl and the
                        // serialized response.
                        _logger.LogWarning(
                            $"Falha de validação de ReCaptcha:{Environment.NewLine}"
                            + $" --- Request: {{Request}}{Environment.NewLine}"
                            + $" --- Response: {{Response}}",
                            logUrl,
                            JsonConvert.SerializeObject(outMessage));
                    }
                }
            }

            return recaptchaSucceed;
        }

        [HttpGet("Error")]
        public IActionResult Error(int? statusCode = null)
        {
            // Only 401, 404 and 500 have dedicated views named after the code, so 404 renders the
            // view "404". Any other code, or no code, falls back to the default Error view.
            if (statusCode != null && (statusCode == 401 || statusCode == 404 || statusCode == 500))
            {
                string viewName = statusCode.ToString();

                return View(viewName);
            }

            return View();
        }



    }
}

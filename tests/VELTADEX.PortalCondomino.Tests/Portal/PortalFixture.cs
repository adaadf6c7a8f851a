/*
 * Starts a reCAPTCHA verification server and the portal host on loopback ports, points both of the
 * portal's SQLite databases and its document root at one new temporary folder, and then seeds the
 * two databases through contexts that open the same files. Seeding runs only after the portal has
 * started, so it finds whatever schema the portal's startup made, and EnsureCreated supplies the
 * tables otherwise. Tests get this state through an xUnit collection fixture. Client and the two
 * static helpers give each test a client with its own cookies that does not follow redirects, so a
 * test can read the Location header and log in with a valid antiforgery token.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Hosting;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.Entities.Buildings;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using VELTADEX.PortalCondomino.Entities.Holders;
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.PortalCondomino.Infrastructure.Models;
using VELTADEX.Stubs.Recaptcha;
using Xunit;

namespace VELTADEX.PortalCondomino.Tests.Portal;

/// <summary>
/// The portal and the reCAPTCHA stand-in on free ports, on databases of their own in a temporary
/// folder: commonhold C01 with payer 1 (Ana, the user 123456789 / segredo) owing 60 of a notice of
/// 100 after a receipt of 40, and payer 2 (Rui, 987654321) with a receipt of 30 and no account yet.
/// </summary>
public class PortalFixture : IAsyncLifetime
{
    /// <summary>
    /// Both hosts stay null until InitializeAsync builds them; DisposeAsync expects them to be set.
    /// </summary>
    private IHost _portal;
    private WebApplication _recaptcha;

    /// <summary>
    /// A fresh uniquely named subdirectory per fixture instance, so every run starts from empty
    /// databases and an empty document root.
    /// </summary>
    public string Folder { get; } = Directory.CreateTempSubdirectory("veltadex-portal").FullName;
    /// <summary>
    /// Property initialisers run when the fixture is constructed, so both URLs are fixed before
    /// InitializeAsync hands them to the hosts as --urls.
    /// </summary>
    public string PortalUrl { get; } = $"http://127.0.0.1:{FreePort()}";
    public string RecaptchaUrl { get; } = $"http://127.0.0.1:{FreePort()}";
    /// <summary>
    /// Both database paths derive from Folder, so the contexts that Main() and Auth() return open
    /// the very files the portal was configured with.
    /// </summary>
    public string MainDb => Path.Combine(Folder, "VELTADEX.db");
    public string AuthDb => Path.Combine(Folder, "PortalCondomino.db");

    public async Task InitializeAsync()
    {
        // The verification server starts first, so the verify URL the portal is given already
        // answers when the portal comes up.
        _recaptcha = RecaptchaServer.Build(new[] { "--urls", RecaptchaUrl });
        await _recaptcha.StartAsync();
        // The arguments act as configuration overrides: they bind the listen URL, both connection
        // strings, the verify endpoint on the local server and the document root in the temporary
        // folder.
        _portal = Program.BuildHost(new[]
        {
            "--urls", PortalUrl,
            "--ConnectionStrings:AuthContext=Data Source=" + AuthDb,
            "--ConnectionStrings:VELTADEXContext=Data Source=" + MainDb,
            "--RecaptchaVerifyUrl=" + RecaptchaUrl + "/recaptcha/api/siteverify",
            "--Data:Documents:Root=" + Folder
        });
        await _portal.StartAsync();

        using (var main = Main())
        {
            // The portal made the database from the desktop's schema file; without that file, the
            // tables come from the portal's model.
            main.Database.EnsureCreated();
            // Dates are relative to today, so the notice is always issued 40 days ago and 10 days
            // overdue whenever the tests run.
            var today = DateTime.Today;
            main.TCondominio.Add(new TCondominio { CodCondominio = "C01", Nome = "Edifício Teste", Morada = "Rua A, 1" });
            main.TFraccao.AddRange(new TFraccao { CodCondominio = "C01", CodFraccao = "A", Nome = "1.º Esq" }, new TFraccao { CodCondominio = "C01", CodFraccao = "B", Nome = "1.º Dto" });
            main.TPagador.AddRange(new TPagador { CodPagador = 1, Nome = "Ana Teste", NContribuinte = "123456789", Email = "ana@example.com" },
                                   new TPagador { CodPagador = 2, Nome = "Rui Teste", NContribuinte = "987654321", Email = "rui@example.com" });
            main.PagadoresCondominio.AddRange(new PagadoresCondominio { CodPagador = 1, TipoPagador = 1, CodCondominio = "C01", CodFraccao = "A" },
                                              new PagadoresCondominio { CodPagador = 2, TipoPagador = 1, CodCondominio = "C01", CodFraccao = "B" });
            // A notice of 100 whose Debito is 60: the receipt of 40 below brings 100 down to the
            // 60 that the account and debts pages must show.
            main.TAviso.Add(new TAviso { CodAviso = 1, CodCondominio = "C01", CodFraccao = "A", CodPagador = 1, Descricao = "Quota", Valor = 100, Debito = 60, DtEmissao = today.AddDays(-40), DtVencimento = today.AddDays(-10) });
            // Receipt number 7 of payer 1 for 40; its line points at document 1 of type "A", which
            // is the notice above.
            main.TRecibo.Add(new TRecibo { CodRecibo = 1, CodCondominio = "C01", NRecibo = 7, CodPagador = 1, Valor = 40, Data = today });
            main.TLinhasRecibo.Add(new TLinhasRecibo { CodRecibo = 1, CodDoc = 1, Valor = 40, TipoDoc = "A" });
            // Receipt number 8 belongs to payer 2, so payer 1's session can be checked for not
            // seeing its line.
            main.TRecibo.Add(new TRecibo { CodRecibo = 2, CodCondominio = "C01", NRecibo = 8, CodPagador = 2, Valor = 30, Data = today });
            main.TLinhasRecibo.Add(new TLinhasRecibo { CodRecibo = 2, CodDoc = 2, Valor = 30, TipoDoc = "A" });
            main.SaveChanges();
        }
        using (var auth = Auth())
        {
            // CustomerId 1 ties this login to payer 1; payer 2 gets no user here, and the
            // self-registration test creates one.
            auth.Users.Add(new User { CustomerId = 1, VATNumber = "123456789", Name = "Ana Teste", Email = "ana@example.com", Password = "segredo", Active = true });
            // An earlier request for an unrelated VAT number, so the portal already holds a
            // request before any test runs.
            auth.UserAccessRequests.Add(new UserAccessRequest { VATNumber = "555555555", Email = "x@example.com", Status = UserAccessRequest.RequestStatus.CostumerNotFound, CreatedAt = DateTime.Now, UpdatedAt = DateTime.Now });
            auth.SaveChanges();
        }
    }

    public async Task DisposeAsync()
    {
        // Stops the hosts in the reverse of their start order.
        await _portal.StopAsync();
        await _recaptcha.StopAsync();
    }

    /// <summary>
    /// Each call returns a new context that the caller owns and must dispose.
    /// </summary>
    public VELTADEXContext Main() => new(new DbContextOptionsBuilder<VELTADEXContext>().UseSqlite("Data Source=" + MainDb).Options);

    public AuthContext Auth() => new(new DbContextOptionsBuilder<AuthContext>().UseSqlite("Data Source=" + AuthDb).Options);

    /// <summary>
    /// A new cookie container per client keeps each test's login session apart; with
    /// AllowAutoRedirect off, redirects come back as they are, so tests can assert on status and
    /// Location.
    /// </summary>
    public HttpClient Client() => new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(PortalUrl) };

    /// <summary>
    /// The antiforgery token of the form of the page.
    /// </summary>
    public static async Task<string> FormToken(HttpClient client, string path)
    {
        var html = await client.GetStringAsync(path);
        // The pattern needs the attributes in exactly this order (name, type, value); when nothing
        // matches, Groups[1].Value is an empty string and that is what gets posted.
        return Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
    }

    public static async Task<HttpResponseMessage> LogInAsync(HttpClient client, string vatNumber, string password)
    {
        // The GET comes first because it also sets the antiforgery cookie in the client's
        // container, and the POST must carry both the cookie and the form token.
        var token = await FormToken(client, "/Account/Login");
        return await client.PostAsync("/Account/Login", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["Username"] = vatNumber, ["Password"] = password, ["__RequestVerificationToken"] = token
        }));
    }

    private static int FreePort()
    {
        // Binding to port 0 lets the OS assign a free port, which is read back and released at
        // once for a host to bind later.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

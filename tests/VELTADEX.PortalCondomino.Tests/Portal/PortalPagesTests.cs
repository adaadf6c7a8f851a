/*
 * Exercises the running portal over HTTP against the rows PortalFixture seeds. It covers an
 * owner's login and his account, debts, receipts and expenses pages, a refused login, a budget
 * request verified through the local reCAPTCHA server, and self-registration with and without a
 * known payer. Every test shares one fixture through the "Portal" collection, so writes made here
 * (expenses, a budget request, new users and requests) stay in the shared databases. Assertions
 * therefore look for specific rows or strings, not totals of rows.
 */
using System.Net;
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;
using VELTADEX.PortalCondomino.Entities.Users;
using Xunit;

namespace VELTADEX.PortalCondomino.Tests.Portal;

/// <summary>
/// xUnit creates a single PortalFixture for every class in the "Portal" collection and does not run
/// that collection's tests in parallel with one another.
/// </summary>
[CollectionDefinition("Portal")]
public class PortalCollection : ICollectionFixture<PortalFixture>
{
}

[Collection("Portal")]
public class PortalPagesTests
{
    private readonly PortalFixture _portal;

    public PortalPagesTests(PortalFixture portal)
    {
        _portal = portal;
    }

    /// <summary>
    /// Decoding entities lets assertions compare accented words and formatted numbers as plain
    /// text.
    /// </summary>
    private static async Task<string> PageAsync(HttpClient client, string path) => WebUtility.HtmlDecode(await client.GetStringAsync(path));

    [Fact]
    public async Task Owner_logs_in_and_sees_his_current_account_debts_and_receipts()
    {
        using var client = _portal.Client();
        var login = await PortalFixture.LogInAsync(client, "123456789", "segredo");
        // A good login answers with a redirect to /BackOffice; the client does not follow it, so
        // the next GET follows it by hand.
        Assert.Equal("/BackOffice", login.Headers.Location?.OriginalString);
        await client.GetStringAsync("/BackOffice");

        var account = await PageAsync(client, "/ContaCorrente");
        // Format strings such as {60m:N2} use the test thread's current culture, so the expected
        // text matches the page only while the page formats with the same culture.
        Assert.Contains($"Saldo final: <strong>{60m:N2}</strong>", account);
        var debts = await PageAsync(client, "/Debitos");
        Assert.Contains($"<td>A</td><td>1.º Esq</td><td>{60m:N2}</td>", debts);
        var receipts = await PageAsync(client, "/Recibos");
        // Receipts are listed by their number (7), not by their key (1).
        Assert.Contains($"<td>7</td>", receipts);
        Assert.Contains($"Total: <strong>{40m:N2}</strong>", receipts);
        // A receipt's lines are shown to its payer only.
        Assert.Contains($"<td>Quota</td><td>{40m:N2}</td>", await PageAsync(client, "/Recibos/Details/1"));
        // Receipt 2 belongs to payer 2, so its line must not show up for this user.
        Assert.DoesNotContain("<td>A 2</td>", await PageAsync(client, "/Recibos/Details/2"));

        using (var main = _portal.Main())
        {
            // Expense rows are added after login; only the one with a payment date (DtPag) is
            // expected on /Despesas, so the unpaid 80 under "Obras" must be absent.
            main.TRubrica.AddRange(new TRubrica { CodRubrica = 1, Nome = "Limpeza" }, new TRubrica { CodRubrica = 2, Nome = "Obras" });
            main.TDespesa.AddRange(new TDespesa { CodCondominio = "C01", CodRubrica = 1, DtDesp = DateTime.Today, DtPag = DateTime.Today, Valor = 25 },
                                   new TDespesa { CodCondominio = "C01", CodRubrica = 2, DtDesp = DateTime.Today, Valor = 80 });
            await main.SaveChangesAsync();
        }
        var expenses = await PageAsync(client, "/Despesas");
        Assert.Contains($"<tr><td>Limpeza</td><td>{DateTime.Today.ToShortDateString()}</td><td>{25m:N2}</td></tr>", expenses);
        Assert.DoesNotContain("Obras", expenses);
    }

    [Fact]
    public async Task Wrong_password_is_refused()
    {
        using var client = _portal.Client();
        var login = await PortalFixture.LogInAsync(client, "123456789", "errada");
        // A failed login renders the form again with 200 and an error message rather than
        // redirecting.
        Assert.Equal(HttpStatusCode.OK, login.StatusCode);
        Assert.Contains("Contribuinte ou password inválidos.", WebUtility.HtmlDecode(await login.Content.ReadAsStringAsync()));

        var page = await client.GetAsync("/ContaCorrente");
        Assert.Equal(HttpStatusCode.Redirect, page.StatusCode);
        // The session holds no login, so a protected page redirects to the login path.
        Assert.StartsWith("/Account/Login", page.Headers.Location?.PathAndQuery ?? page.Headers.Location?.OriginalString);
    }

    [Fact]
    public async Task Budget_request_with_a_recaptcha_token_is_saved()
    {
        using var client = _portal.Client();
        // Reading the home page sets the antiforgery cookie and returns the form token that the
        // POST below must send.
        var form = await PortalFixture.FormToken(client, "/");
        var recaptcha = await client.GetStringAsync($"{_portal.RecaptchaUrl}/recaptcha/api/token?k=6LdLocalRecaptchaSiteKey&action=Budget&hostname=127.0.0.1");

        // Field names use the dotted paths that model binding maps onto the nested applicant and
        // details objects.
        var response = await client.PostAsync("/Home", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["Applicant.Name"] = "Maria Orçamento", ["Applicant.Email"] = "maria@example.com", ["Applicant.PhoneNumber"] = "210000000",
            ["Details.Address"] = "Rua B, 2", ["Details.Age"] = "20", ["Details.Stories"] = "4", ["Details.Elevators"] = "1",
            ["Details.Fractions.Habitations"] = "8", ["RecaptchaResponse"] = recaptcha, ["__RequestVerificationToken"] = form
        }));

        Assert.Contains("Pedido de orçamento registado com sucesso.", WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync()));
        using var auth = _portal.Auth();
        // SingleAsync throws on zero or several matches, so a second request with this applicant
        // name in the shared database would fail the test.
        var saved = await auth.BudgetRequests.SingleAsync(x => x.ApplicantName == "Maria Orçamento");
        Assert.Equal(8, saved.Habitations);
    }

    [Fact]
    public async Task Self_registration_of_a_payer_is_saved_and_grants_access()
    {
        using var client = _portal.Client();
        var form = await PortalFixture.FormToken(client, "/UserAccessRequest/Create");

        var response = await client.PostAsync("/UserAccessRequest/Create", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["FiscalNumber"] = "987654321", ["Email"] = "rui@example.com", ["BuildingName"] = "Edifício Teste", ["__RequestVerificationToken"] = form
        }));

        // A VAT number that matches a seeded payer redirects with msgid=7, and the request is
        // linked to a newly created user.
        Assert.Equal("/UserAccessRequest?msgid=7", response.Headers.Location?.OriginalString);
        using var auth = _portal.Auth();
        var request = await auth.UserAccessRequests.SingleAsync(x => x.VATNumber == "987654321");
        var user = await auth.Users.SingleAsync(x => x.Id == request.UserId);
        // The new user's CustomerId is payer 2's code, taken from the payer whose VAT number was
        // given.
        Assert.Equal(2, user.CustomerId);

        // The building is the only optional field: left empty, the request is stored with its status.
        form = await PortalFixture.FormToken(client, "/UserAccessRequest/Create");
        response = await client.PostAsync("/UserAccessRequest/Create", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["FiscalNumber"] = "111222333", ["Email"] = "novo@example.com", ["BuildingName"] = "", ["__RequestVerificationToken"] = form
        }));
        // An unknown VAT number redirects with msgid=2 instead, and the request is kept with the
        // CostumerNotFound status.
        Assert.Equal("/UserAccessRequest?msgid=2", response.Headers.Location?.OriginalString);
        Assert.Equal(UserAccessRequest.RequestStatus.CostumerNotFound, (await auth.UserAccessRequests.SingleAsync(x => x.VATNumber == "111222333")).Status);
    }
}

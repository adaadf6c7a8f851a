/*
 * Tests the portal's HTTP APIs end to end through PortalFixture. Each test gets a token from
 * /connect/token and sends it as a bearer token. The admin test uses a client_credentials token
 * with scope admin to find, count, toggle and update an access request for one fiscal number, then
 * reads the auth store to check the result. The other test uses password-grant tokens for the same
 * owner under the mobile and spa clients.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace VELTADEX.PortalCondomino.Tests.Portal;

/// <summary>
/// Tests in one xUnit collection do not run in parallel with each other.
/// </summary>
[Collection("Portal")]
public class PortalApiTests
{
    private readonly PortalFixture _portal;

    public PortalApiTests(PortalFixture portal)
    {
        _portal = portal;
    }

    /// <summary>
    /// Posts the form, fails the test on any status but 200, and returns the access_token field of
    /// the JSON answer.
    /// </summary>
    private static async Task<string> TokenAsync(HttpClient client, Dictionary<string, string> form)
    {
        var response = await client.PostAsync("/connect/token", new FormUrlEncodedContent(form));
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        using var json = JsonDocument.Parse(await response.Content.ReadAsStringAsync());
        return json.RootElement.GetProperty("access_token").GetString();
    }

    [Fact]
    public async Task Admin_api_with_the_desktop_token_finds_counts_toggles_and_updates_requests()
    {
        using var client = _portal.Client();
        // Health answers 401 before a token is set, which shows the API demands authentication.
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/api/health")).StatusCode);
        var token = await TokenAsync(client, new()
        {
            ["grant_type"] = "client_credentials", ["scope"] = "admin", ["client_id"] = "veltadex", ["client_secret"] = "5E7C2B1A-9D4F-4C3B-8A61-2F0D9B7E4C11"
        });
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

        Assert.Equal("true", await client.GetStringAsync("/api/health"));
        var found = await client.GetFromJsonAsync<JsonElement>("/api/useraccessrequest/find?filter=" + Uri.EscapeDataString("{\"FiscalNumber\":\"555555555\",\"ShowFinalized\":false}"));
        // Single() requires exactly one unfinalized request for that fiscal number.
        var id = found.EnumerateArray().Single().GetProperty("id").GetInt32();
        // The same filter is counted before and after the toggle: it must give 1, then 0.
        var pending = "/api/useraccessrequest/count?filter=" + Uri.EscapeDataString("{\"FiscalNumber\":\"555555555\",\"ShowDeleted\":false}");
        Assert.Equal("1", await client.GetStringAsync(pending));

        Assert.Equal("true", await (await client.PostAsync($"/api/useraccessrequest/toggle/{id}/6", null)).Content.ReadAsStringAsync());
        Assert.Equal("0", await client.GetStringAsync(pending));

        // Requested names the stored request by id, and Corrected carries the values to save, with
        // Holder Id 1.
        var update = await client.PutAsJsonAsync("/api/useraccessrequest", new
        {
            Requested = new { Id = id },
            Corrected = new { Status = 1, VATNumber = "555555555", Email = "x@example.com", Name = "Ana Teste", Holder = new { Id = 1, Name = "Ana Teste" } },
            UserActive = true
        });
        Assert.Equal("1", await update.Content.ReadAsStringAsync());
        using var auth = _portal.Auth();
        // Holder Id 1 from the update must now be the CustomerId of that user in the auth store.
        Assert.Equal(1, (await auth.Users.SingleAsync(x => x.VATNumber == "555555555")).CustomerId);
    }

    [Fact]
    public async Task Mobile_and_spa_apis_answer_with_the_owners_token_and_refuse_without()
    {
        using var client = _portal.Client();
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("/api/balance/C01")).StatusCode);

        // This is the same owner's credentials as the spa token below, but with the mobile client
        // and scope.
        var mobile = await TokenAsync(client, new() { ["grant_type"] = "password", ["client_id"] = "mobile", ["scope"] = "mobile", ["username"] = "123456789", ["password"] = "segredo" });
        using var balance = new HttpRequestMessage(HttpMethod.Get, "/api/balance/C01") { Headers = { Authorization = new("Bearer", mobile) } };
        var account = await (await client.SendAsync(balance)).Content.ReadFromJsonAsync<JsonElement>();
        Assert.Equal(60m, account.GetProperty("saldoFinal").GetDecimal());
        // A receipt's lines go to its payer only.
        foreach (var (receipt, lines) in new[] { (1, 1), (2, 0) })
        {
            // This is tried once for each (receipt, lines) pair: receipt 1 gives one line and
            // receipt 2 none.
            using var details = new HttpRequestMessage(HttpMethod.Get, $"/api/receipts/{receipt}/details") { Headers = { Authorization = new("Bearer", mobile) } };
            var model = await (await client.SendAsync(details)).Content.ReadFromJsonAsync<JsonElement>();
            Assert.Equal(lines, model.GetProperty("registos").GetArrayLength());
        }

        var spa = await TokenAsync(client, new() { ["grant_type"] = "password", ["client_id"] = "spa", ["scope"] = "spa", ["username"] = "123456789", ["password"] = "segredo" });
        using var debts = new HttpRequestMessage(HttpMethod.Get, "/backoffice/debts/C01") { Headers = { Authorization = new("Bearer", spa) } };
        var list = await (await client.SendAsync(debts)).Content.ReadFromJsonAsync<JsonElement>();
        // The C01 debts hold a single debit of 60, which matches the mobile balance's saldoFinal.
        Assert.Equal(60m, list.GetProperty("debitos").EnumerateArray().Single().GetProperty("value").GetDecimal());
    }
}

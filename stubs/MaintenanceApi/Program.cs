// Stand-in for the maintenance REST server of another system (not available here): the routes the maintenance clients call (001, and 007 for external reports), on 127.0.0.1.
// Client-credentials token at "/" (the address maintenanceUrl names), bearer token on /api; data kept in <DataFolder>/maintenance.json and files in <DataFolder>/documents (DataFolder relative to the built server).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Net.Http.Headers;
using VELTADEX.Maintenance.Entities;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.Maintenance.Entities.Helpers;

// Serves maintenance routes from one in-memory Store, read from maintenance.json at start (or
// seeded with six statuses and four priorities) and rewritten whole through a .tmp file after
// every Write, even one answering not found. Read and Write run each handler under one lock.
// Posting client credentials to / stores a random hex bearer token with its expiry, and a filter
// on /api refuses requests lacking a live one. Next takes ids from per-table counters in
// Store.Keys. Validating an intervention sets ValidatedOn and the paid status, which its invoice
// needs. Documents are files under documents/context/contextId/category/name, each with a store
// row.
const int Finished = 5, Paid = 6; // status ids: below 5 pending, 5 finished, above 5 paid (as the client's lists read them)

// settings and data beside the built server, however it is started
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var cfg = app.Configuration.GetSection("Maintenance");
var dataFolder = Path.Combine(app.Environment.ContentRootPath, cfg["DataFolder"] ?? "data");
var dataFile = Path.Combine(dataFolder, "maintenance.json");
var fileOptions = new JsonSerializerOptions { WriteIndented = true };
var gate = new object();
Directory.CreateDirectory(dataFolder);
var store = File.Exists(dataFile) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(dataFile)) : Seed();

Store Seed()
{
    var s = new Store();
    s.Statuses.AddRange(new[] { "Novo", "Atribuído", "Em curso", "Suspenso", "Concluído", "Pago" }
        .Select((n, i) => new MaintenanceStatus { Id = i + 1, Name = n }));
    s.Priorities.AddRange(new[] { ("Baixa", "Green", 30), ("Normal", "Yellow", 15), ("Alta", "Orange", 7), ("Urgente", "Red", 1) }
        .Select((p, i) => new MaintenancePriority { Id = i + 1, Name = p.Item1, Options = $"{{\"color\":\"{p.Item2}\",\"delayDays\":{p.Item3}}}" }));
    s.Keys["Status"] = s.Statuses.Count;
    s.Keys["Priority"] = s.Priorities.Count;
    return s;
}

void Save()
{
    File.WriteAllText(dataFile + ".tmp", JsonSerializer.Serialize(store, fileOptions));
    File.Move(dataFile + ".tmp", dataFile, true);
}
if (!File.Exists(dataFile)) Save();

IResult Read(Func<IResult> f) { lock (gate) return f(); }
IResult Write(Func<IResult> f) { lock (gate) { var r = f(); Save(); return r; } }
int Next(string key) => store.Keys[key] = store.Keys.GetValueOrDefault(key) + 1;
IResult Done(object related = null) => Results.Json(new { Success = true, Message = (string)null, RelatedData = related });
IResult Missing(string what) => Results.Json(new { Success = false, Message = what + " não existe", RelatedData = (object)null }, statusCode: 404);
DateTime Local(DateTime d) => d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d;
string Q(HttpRequest r, string key) => r.Query[key].ToString().Trim('\'');

// ---- client-credentials token (IdentityModel posts grant_type, scope and HTTP Basic client auth) ----
app.MapPost("/", async (HttpRequest req) =>
{
    var form = req.HasFormContentType ? await req.ReadFormAsync() : null;
    string id = form?["client_id"], secret = form?["client_secret"];
    var auth = req.Headers.Authorization.ToString();
    if (auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
    {
        var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth[6..].Trim())).Split(':', 2);
        id = WebUtility.UrlDecode(pair[0]);
        secret = pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : null;
    }
    if (form?["grant_type"].ToString() != "client_credentials")
        return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
    if (id != cfg["ClientId"] || secret != cfg["ClientSecret"])
        return Results.Json(new { error = "invalid_client" }, statusCode: 401);
    var lifetime = cfg.GetValue("TokenLifetimeSeconds", 3600);
    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    return Write(() =>
    {
        foreach (var old in store.Tokens.Where(t => t.Value < DateTime.UtcNow).Select(t => t.Key).ToList()) store.Tokens.Remove(old);
        store.Tokens[token] = DateTime.UtcNow.AddSeconds(lifetime);
        return Results.Json(new { access_token = token, expires_in = lifetime, token_type = "Bearer", scope = form["scope"].ToString() });
    });
});

var api = app.MapGroup("/api").AddEndpointFilter(async (ctx, next) =>
{
    var auth = ctx.HttpContext.Request.Headers.Authorization.ToString();
    bool valid;
    lock (gate) valid = auth.StartsWith("Bearer ") && store.Tokens.TryGetValue(auth[7..], out var expires) && expires > DateTime.UtcNow;
    return valid ? await next(ctx) : Results.Json(new { error = "invalid_token" }, statusCode: 401);
});
var admin = api.MapGroup("/admin");

// ---- plain tables: list, create (answers the new id), update, and get where the client reads one ----
void Table<T>(RouteGroupBuilder group, string path, string key, Func<List<T>> table, Func<T, int> keyOf, Action<T, int> setKey, bool get)
{
    group.MapGet(path, () => Read(() => Results.Json(table())));
    if (get) group.MapGet(path + "/{id:int}", (int id) => Read(() => table().FirstOrDefault(x => keyOf(x) == id) is T e ? Results.Json(e) : Missing(key)));
    group.MapPost(path, (T e) => Write(() => { setKey(e, Next(key)); table().Add(e); return Results.Json(keyOf(e)); }));
    group.MapPut(path + "/{id:int}", (int id, T e) => Write(() =>
    {
        var i = table().FindIndex(x => keyOf(x) == id);
        if (i < 0) return Missing(key);
        setKey(e, id);
        table()[i] = e;
        return Done(id);
    }));
}
Table(api, "/maintenancepriorities", "Priority", () => store.Priorities, x => x.Id, (x, v) => x.Id = v, false);
Table(api, "/maintenancestatuses", "Status", () => store.Statuses, x => x.Id, (x, v) => x.Id = v, false);
Table(admin, "/materials", "Material", () => store.Materials, x => x.Id, (x, v) => x.Id = v, true);
Table(admin, "/technicians", "Technician", () => store.Technicians, x => x.Id, (x, v) => x.Id = v, true);

admin.MapGet("/technicians/{id:int}/email", (int id) => Read(() =>
    store.Technicians.FirstOrDefault(x => x.Id == id) is Technician t ? Results.Json(new { email = t.Email }) : Missing("Technician")));
admin.MapGet("/technicians/userId/{userId}", (string userId) => Read(() =>
    store.Technicians.FirstOrDefault(x => x.UserId == userId) is Technician t ? Results.Json(new { technician = t }) : Missing("Technician")));

// ---- app users (string ids), managers are the enabled users with the Manager role ----
admin.MapGet("/users", (HttpRequest r) => Read(() =>
    Results.Json(store.Users.Where(u => u.Enabled || string.Equals(Q(r, "all"), "true", StringComparison.OrdinalIgnoreCase)))));
admin.MapGet("/users/{id}", (string id) => Read(() => store.Users.FirstOrDefault(x => x.Id == id) is ApplicationUserEntityModel u ? Results.Json(u) : Missing("User")));
admin.MapPost("/users", (ApplicationUserEntityModel u) => Write(() =>
{
    u.Id = Guid.NewGuid().ToString();
    u.Enabled = true;
    store.Users.Add(u);
    return Results.Json(u.Id);
}));
admin.MapPut("/users/{id}", (string id, ApplicationUserEntityModel u) => Write(() =>
{
    var i = store.Users.FindIndex(x => x.Id == id);
    if (i < 0) return Missing("User");
    u.Id = id;
    u.Enabled = store.Users[i].Enabled; // changed only by enable/disable
    store.Users[i] = u;
    return Done(id);
}));
foreach (var (action, enabled) in new[] { ("enable", true), ("disable", false) })
    admin.MapPost("/users/{id}/" + action, (string id) => Write(() =>
    {
        var u = store.Users.FirstOrDefault(x => x.Id == id);
        if (u == null) return Missing("User");
        u.Enabled = enabled;
        return Done(id);
    }));
api.MapGet("/managers", () => Read(() => Results.Json(store.Users
    .Where(u => u.Enabled && (u.Roles ?? new List<string>()).Contains("Manager", StringComparer.OrdinalIgnoreCase))
    .Select(u => new Manager { Id = u.Id, Name = u.Name ?? u.UserName }))));

// ---- interventions ----
bool Delayed(Intervention i)
{
    int? days = null;
    try { days = JsonNode.Parse(store.Priorities.FirstOrDefault(p => p.Id == i.PriorityId)?.Options ?? "")?["delayDays"]?.GetValue<int>(); } catch (Exception) { }
    return i.StatusId < Finished && days != null && Local(i.CreatedOn).AddDays(days.Value) < DateTime.Now;
}
DateTime? When(string s) =>
    DateTime.TryParse(s, null, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out var d) ||
    DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out d) ? d : null;

admin.MapGet("/interventions", (HttpRequest r) => Read(() =>
{
    IEnumerable<Intervention> list = store.Interventions;
    switch (Q(r, "context"))
    {
        case "report": // in the period by validation date (creation date while not validated); a bare end date counts its whole day
            DateTime start = When(Q(r, "start")) ?? DateTime.MinValue, end = When(Q(r, "end")) ?? DateTime.MaxValue;
            if (end != DateTime.MaxValue && end.TimeOfDay == TimeSpan.Zero) end = end.AddDays(1).AddTicks(-1);
            list = list.Where(i => Local(i.ValidatedOn ?? i.CreatedOn) >= start && Local(i.ValidatedOn ?? i.CreatedOn) <= end);
            break;
        case "delay": // still open past the delayDays of their priority
            list = list.Where(i => i.TechnicianId?.ToString() == Q(r, "technician") && i.PriorityId.ToString() == Q(r, "priority") && Delayed(i));
            break;
    }
    return Results.Json(list.ToList());
}));
admin.MapGet("/interventions/{id:int}", (int id) => Read(() => store.Interventions.FirstOrDefault(x => x.Id == id) is Intervention i ? Results.Json(i) : Missing("Intervention")));
admin.MapPost("/interventions", (Intervention i) => Write(() =>
{
    i.Id = Next("Intervention");
    if (i.CreatedOn == default) i.CreatedOn = DateTime.Now;
    if (i.StatusId == 0) i.StatusId = store.Statuses.Min(s => s.Id);
    store.Interventions.Add(i);
    return Results.Json(i.Id);
}));
admin.MapPut("/interventions/{id:int}", (int id, Intervention i) => Write(() =>
{
    var at = store.Interventions.FindIndex(x => x.Id == id);
    if (at < 0) return Missing("Intervention");
    i.Id = id;
    if (i.CreatedOn == default) i.CreatedOn = store.Interventions[at].CreatedOn;
    store.Interventions[at] = i;
    return Done(id);
}));
admin.MapDelete("/interventions/{id:int}", (int id) => Write(() =>
{
    if (store.Interventions.RemoveAll(x => x.Id == id) == 0) return Missing("Intervention");
    foreach (var r in store.Reports.Where(x => x.InterventionId == id)) RemoveDocuments("InterventionReport", r.Report.Id.ToString());
    RemoveDocuments("Intervention", id.ToString());
    store.Reports.RemoveAll(x => x.InterventionId == id);
    store.Validations.RemoveAll(x => x.Id == id);
    store.ExternalReports.RemoveAll(x => x.InterventionId == id);
    return Done(id);
}));

List<InterventionReportEntityModel> ReportsOf(int id) => store.Reports.Where(x => x.InterventionId == id).Select(x =>
{
    var r = JsonSerializer.Deserialize<InterventionReportEntityModel>(JsonSerializer.Serialize(x.Report));
    string Files(string category) => DocumentsOf("InterventionReport", r.Id.ToString(), category) is var d && d.Count > 0 ? JsonSerializer.Serialize(d) : null;
    r.Documents = Files("Documents");
    r.Images = Files("Images");
    return r;
}).ToList();

admin.MapGet("/interventions/{id:int}/reports", (int id) => Read(() =>
    store.Interventions.Any(x => x.Id == id) ? Results.Json(ReportsOf(id)) : Missing("Intervention")));

admin.MapGet("/interventions/{id:int}/validate", (int id) => Read(() =>
{
    var i = store.Interventions.FirstOrDefault(x => x.Id == id);
    if (i == null) return Missing("Intervention");
    var v = store.Validations.FirstOrDefault(x => x.Id == id);
    return Results.Json(new InterventionValidationEntityModel
    {
        Id = id,
        InitialObservations = i.InitialObservations,
        PaymentObservations = v?.PaymentObservations,
        TechnicianRate = i.TechnicianRate,
        TimeAdjustment = v?.TimeAdjustment ?? 0,
        MaterialAdjustments = v?.MaterialAdjustments ?? new List<InterventionAdjustmentMaterialEntityModel>(),
        Reports = ReportsOf(id),
    });
}));
admin.MapPost("/interventions/{id:int}/validate", (int id, InterventionValidationEntityModel v) => Write(() =>
{
    var i = store.Interventions.FirstOrDefault(x => x.Id == id);
    if (i == null) return Missing("Intervention");
    foreach (var r in v.Reports ?? new List<InterventionReportEntityModel>())
    {
        r.Documents = r.Images = null; // read from the documents store
        var at = store.Reports.FindIndex(x => x.InterventionId == id && x.Report.Id == r.Id && r.Id > 0);
        if (at < 0) r.Id = Next("Report");
        if (at < 0) store.Reports.Add(new ReportRow { InterventionId = id, Report = r });
        else store.Reports[at].Report = r;
    }
    v.Id = id;
    v.Reports = null;
    store.Validations.RemoveAll(x => x.Id == id);
    store.Validations.Add(v);
    i.TechnicianRate = v.TechnicianRate ?? i.TechnicianRate;
    i.ValidatedOn = DateTime.Now;
    i.StatusId = Paid;
    return Done(id);
}));

admin.MapGet("/interventions/{id:int}/validate/external", (int id) => Read(() =>
{
    var i = store.Interventions.FirstOrDefault(x => x.Id == id);
    if (i == null) return Missing("Intervention");
    return Results.Json(store.ExternalReports.FirstOrDefault(x => x.InterventionId == id) ?? new InterventionExternalReportEntityModel
    {
        InterventionId = id, CommonholdId = i.CommonholdId, CreatedOn = i.CreatedOn, DateStart = i.CreatedOn, InitialObservations = i.InitialObservations,
        Services = new List<InterventionExternalReportItemEntityModel>(), Materials = new List<InterventionExternalReportItemEntityModel>(),
    });
}));
// the client posts to the report's own id (the body's Id); a new report (Id 0) names its intervention in the body
admin.MapPost("/interventions/{id:int}/validate/external", (int id, InterventionExternalReportEntityModel e) => Write(() =>
{
    var old = store.ExternalReports.FirstOrDefault(x => x.Id == id && id > 0);
    var i = store.Interventions.FirstOrDefault(x => x.Id == (old?.InterventionId ?? (e.InterventionId > 0 ? e.InterventionId : id)));
    if (i == null) return Missing("Intervention");
    old ??= store.ExternalReports.FirstOrDefault(x => x.InterventionId == i.Id);
    e.Id = old?.Id ?? Next("ExternalReport");
    e.InterventionId = i.Id;
    e.CommonholdId ??= i.CommonholdId;
    if (e.CreatedOn == default) e.CreatedOn = DateTime.Now;
    store.ExternalReports.Remove(old);
    store.ExternalReports.Add(e);
    i.ValidatedOn = DateTime.Now;
    i.StatusId = Paid;
    return Done(e.Id);
}));

// one external report of an intervention, by both ids (the maintenance documents' client, VELTADEX.Maintenance.Client.Documents)
api.MapGet("/interventions/{id:int}/external/{reportId:int}", (int id, int reportId) => Read(() =>
    store.ExternalReports.FirstOrDefault(x => x.InterventionId == id && x.Id == reportId) is InterventionExternalReportEntityModel e ? Results.Json(e) : Missing("ExternalReport")));

// invoice of a validated intervention (null before validation): reported and adjusted materials at their price, hours declared and adjusted
admin.MapGet("/interventions/{id:int}/invoice", (int id) => Read(() =>
{
    var i = store.Interventions.FirstOrDefault(x => x.Id == id);
    if (i == null) return Missing("Intervention");
    if (i.ValidatedOn == null) return Results.Json<InterventionInvoiceEntityModel>(null);
    var external = store.ExternalReports.FirstOrDefault(x => x.InterventionId == id);
    if (external != null)
        return Results.Json(new InterventionInvoiceEntityModel
        {
            InitialObservations = i.InitialObservations,
            TechnicianObservations = external.Observations,
            Materials = (external.Services ?? new()).Concat(external.Materials ?? new())
                .Select(x => new InterventionInvoiceMaterialEntityModel { Name = x.Description, Quantity = 1, UnitPrice = x.Value }).ToList(),
        });
    var reports = ReportsOf(id);
    var v = store.Validations.FirstOrDefault(x => x.Id == id);
    var listed = reports.SelectMany(r => r.Materials ?? new()).Select(m => (m.MaterialId, m.Quantity))
        .Concat((v?.MaterialAdjustments ?? new()).Select(m => (m.MaterialId, m.Quantity)))
        .GroupBy(m => m.MaterialId)
        .Select(g => (material: store.Materials.FirstOrDefault(x => x.Id == g.Key), quantity: g.Sum(x => x.Quantity), id: g.Key))
        .Select(m => new InterventionInvoiceMaterialEntityModel { Name = m.material?.Name ?? "#" + m.id, Quantity = m.quantity, UnitPrice = m.material?.DefaultPrice ?? 0 });
    var unlisted = reports.SelectMany(r => r.UnlistedMaterials ?? new())
        .Select(u => new InterventionInvoiceMaterialEntityModel { Name = u.Description, Quantity = u.Quantity, UnitPrice = u.Price });
    return Results.Json(new InterventionInvoiceEntityModel
    {
        InitialObservations = i.InitialObservations,
        TechnicianObservations = string.Join("\r\n", reports.Select(r => r.Observations).Where(s => !string.IsNullOrEmpty(s))),
        TimeDeclared = reports.Sum(r => r.Duration) / 60.0,
        TimeMargin = (v?.TimeAdjustment ?? 0) / 60.0,
        Materials = listed.Concat(unlisted).Where(m => m.Quantity != 0).ToList(),
    });
}));

// ---- documents: files per (context, context id, category), the file name is the document id ----
string Segment(string s) => Path.GetFileName(s ?? "") is var f && f != "" && f != "." && f != ".." ? f : "_";
string FilePath(string context, string contextId, string category, string id) =>
    Path.Combine(dataFolder, "documents", Segment(context), Segment(contextId), Segment(category), Segment(id));
Dictionary<string, DocumentRow> DocumentsOf(string context, string contextId, string category) => store.Documents
    .Where(d => d.Context == context && d.ContextId == contextId && (string.IsNullOrEmpty(category) || d.Category == category))
    .GroupBy(d => d.Id).ToDictionary(g => g.Key, g => g.Last());
void RemoveDocuments(string context, string contextId)
{
    foreach (var d in store.Documents.Where(d => d.Context == context && d.ContextId == contextId)) File.Delete(FilePath(d.Context, d.ContextId, d.Category, d.Id));
    store.Documents.RemoveAll(d => d.Context == context && d.ContextId == contextId);
}
DocumentRow Find(HttpRequest r, string id) =>
    store.Documents.FirstOrDefault(d => d.Id == id && d.Context == Q(r, "context") && d.ContextId == Q(r, "contextId") && d.Category == Q(r, "category"));

admin.MapGet("/documents", (HttpRequest r) => Read(() =>
{
    var index = JsonSerializer.Deserialize<DocumentIndex>(r.Query["documentIndex"].ToString() is var s && s != "" ? s : "{}");
    return Results.Json(DocumentsOf(index.Context, index.ContextId, Q(r, "category")));
}));
// the file name goes in Content-Disposition (non-ASCII letters as "_" in filename=, the client's ContentDisposition reads only that)
admin.MapGet("/documents/{id}", (string id, HttpRequest r) => Read(() =>
    Find(r, id) is DocumentRow d ? Results.File(File.ReadAllBytes(FilePath(d.Context, d.ContextId, d.Category, d.Id)), d.ContentType, d.Id) : Missing("Document")));
admin.MapDelete("/documents/{id}", (string id, HttpRequest r) => Write(() =>
{
    var d = Find(r, id);
    if (d != null) { File.Delete(FilePath(d.Context, d.ContextId, d.Category, d.Id)); store.Documents.Remove(d); }
    return Results.Json(new { success = d != null });
}));
admin.MapPost("/documents", async (HttpRequest r) =>
{
    // the report upload sends its multipart body as "application/json; boundary=...": read it as the form it is
    if (!r.HasFormContentType && MediaTypeHeaderValue.TryParse(r.ContentType, out var type) && type.Boundary.HasValue)
        r.ContentType = "multipart/form-data; boundary=" + type.Boundary;
    var form = await r.ReadFormAsync();
    var file = form.Files["file"];
    var index = JsonSerializer.Deserialize<DocumentIndex>(form["index"].ToString() is var s && s != "" ? s : "{}");
    if (file == null || string.IsNullOrEmpty(index.Context) || string.IsNullOrEmpty(index.ContextId))
        return Results.Json(new { Success = false, Message = "file e index são obrigatórios", RelatedData = (object)null }, statusCode: 400);
    var bytes = new MemoryStream();
    await file.CopyToAsync(bytes);
    var row = new DocumentRow
    {
        Id = Segment(file.FileName), Context = index.Context, ContextId = index.ContextId, Category = form["category"].ToString() is var c && c != "" ? c : "Documents",
        ContentType = new FileExtensionContentTypeProvider().TryGetContentType(file.FileName, out var mime) ? mime : "application/octet-stream",
        Size = bytes.Length, CreatedOn = DateTime.Now,
    };
    return Write(() =>
    {
        var path = FilePath(row.Context, row.ContextId, row.Category, row.Id);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, bytes.ToArray());
        store.Documents.RemoveAll(d => d.Id == row.Id && d.Context == row.Context && d.ContextId == row.ContextId && d.Category == row.Category);
        store.Documents.Add(row);
        return Results.Json(new Dictionary<string, DocumentRow> { [row.Id] = row });
    });
});

app.Run();

class Store
{
    public Dictionary<string, int> Keys { get; set; } = new();
    public Dictionary<string, DateTime> Tokens { get; set; } = new();
    public List<MaintenancePriority> Priorities { get; set; } = new();
    public List<MaintenanceStatus> Statuses { get; set; } = new();
    public List<Material> Materials { get; set; } = new();
    public List<Technician> Technicians { get; set; } = new();
    public List<ApplicationUserEntityModel> Users { get; set; } = new();
    public List<Intervention> Interventions { get; set; } = new();
    public List<ReportRow> Reports { get; set; } = new();
    public List<InterventionValidationEntityModel> Validations { get; set; } = new();
    public List<InterventionExternalReportEntityModel> ExternalReports { get; set; } = new();
    public List<DocumentRow> Documents { get; set; } = new();
}

class ReportRow
{
    public int InterventionId { get; set; }
    public InterventionReportEntityModel Report { get; set; }
}

class DocumentRow
{
    public string Id { get; set; }
    public string Context { get; set; }
    public string ContextId { get; set; }
    public string Category { get; set; }
    public string ContentType { get; set; }
    public long Size { get; set; }
    public DateTime CreatedOn { get; set; }
}

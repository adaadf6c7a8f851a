/*
 * Configures the web host's services and request pipeline. ConfigureServices registers MVC and
 * HSTS, forwarded-header handling, file-persisted data protection keys, and session over an
 * in-memory cache. It also registers two SQLite EF Core contexts, reflection-discovered scoped
 * services and repositories, IdentityServer with in-memory configuration, scope-based
 * authorization policies, a SameSite cookie rewrite, and Serilog plus OpenTelemetry telemetry.
 * Configure then assembles the middleware in an order that matters: static files, cookie policy,
 * forwarded headers, routing, IdentityServer, authorization, session and the default controller
 * route. The runtime calls ConfigureServices before Configure, so every options object the
 * pipeline reads must already be registered by then.
 */
using System.Reflection;

using Duende.IdentityServer.Configuration;

using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.Services;
using VELTADEX.PortalCondomino.Documents;
using VELTADEX.PortalCondomino.Helpers;
using VELTADEX.PortalCondomino.Infrastructure.Metrics;
using VELTADEX.PortalCondomino.Infrastructure.Models;
using VELTADEX.PortalCondomino.Infrastructure.Repositories;
using VELTADEX.PortalCondomino.Middlewares;
using VELTADEX.PortalCondomino.Services;

using IdentityServerHost.Quickstart.UI;

using Microsoft.AspNetCore.CookiePolicy;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.HttpOverrides;
using Microsoft.EntityFrameworkCore;

using OpenTelemetry.Exporter;
using OpenTelemetry.Logs;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;

using Serilog;
using Serilog.Events;

namespace VELTADEX.PortalCondomino;

// For more information on enabling MVC for empty projects, visit https://go.microsoft.com/fwlink/?LinkID=397860
public class Startup
{
    /// <summary>
    /// Stores the host environment and configuration; ConfigureServices reads both later for
    /// connection strings, the KnownProxies list and the development-only choices.
    /// </summary>
    public Startup(IWebHostEnvironment environment,
                   IConfiguration configuration)
    {
        Environment = environment;
        Configuration = configuration;
    }

    public IWebHostEnvironment Environment { get; }
    public IConfiguration Configuration { get; }

    // This method gets called by the runtime. Use this method to add services to the container.
    public void ConfigureServices(IServiceCollection services)
    {
        services.AddControllersWithViews();

        // These settings only reach clients through UseHsts in Configure; the header declares a
        // one-year policy that covers subdomains and is marked for preload lists.
        services.AddHsts(options =>
                         {
                             options.Preload = true;
                             options.IncludeSubDomains = true;
                             options.MaxAge = TimeSpan.FromDays(365);
                         });

        // Configuração suporte para proxy inverso
        services.Configure<ForwardedHeadersOptions>(options =>
                                                    {
                                                        // Clearing the built-in defaults means the trusted
                                                        // proxy set comes from the KnownProxies setting.
                                                        // IPAddress.Parse throws on a malformed entry when
                                                        // these options are first resolved.
                                                        options.KnownNetworks.Clear();
                                                        options.KnownProxies.Clear();
                                                        // Only the reverse proxies of the setting KnownProxies are trusted with these headers.
                                                        foreach (var proxy in Configuration.GetSection("KnownProxies").Get<string[]>() ?? Array.Empty<string>())
                                                            options.KnownProxies.Add(System.Net.IPAddress.Parse(proxy));
                                                        // Accepts every forwarded header the middleware
                                                        // supports, so client IP, scheme and host can all be
                                                        // taken from a trusted proxy.
                                                        options.ForwardedHeaders = ForwardedHeaders.All;
                                                    });
        // Persisting the key ring to a folder keeps protected payloads, such as session cookies,
        // readable across restarts that reuse the same folder.
        var dataProtectionFolder = GetDataProtectionFolder();
        services.AddDataProtection()
                .PersistKeysToFileSystem(new DirectoryInfo(dataProtectionFolder));


        // Session data lives in this process-local cache, so it is lost on restart and not shared
        // between instances.
        services.AddDistributedMemoryCache();

        services.AddSession(options =>
                            {
                                options.Cookie.HttpOnly   = true;
                                // Essential cookies are still written when the cookie policy would
                                // otherwise hold back non-essential ones.
                                options.Cookie.IsEssential = true;
                            });

        // AuthContext
        services.AddDbContext<IAuthContext, AuthContext>(options =>
                                                         {
                                                             // Migrations for the auth context are looked up in
                                                             // the named assembly rather than the one defining
                                                             // the context.
                                                             options.UseSqlite(Configuration.GetConnectionString("AuthContext"),
                                                                               x =>
                                                                               {
                                                                                   x.MigrationsAssembly("VELTADEX.PortalCondomino.DAL");
                                                                               });
                                                         }
                        );

        // VELTADEXContext
        services.AddDbContext<IGCIContext, VELTADEXContext>(options =>
                                                       {
                                                           // Same pattern for the main data context, with its
                                                           // migrations taken from the named assembly.
                                                           options.UseSqlite(Configuration.GetConnectionString("VELTADEXContext"),
                                                                             x =>
                                                                             {
                                                                                 x.MigrationsAssembly("VELTADEX.PortalCondomino.AdminClient");
                                                                             });
                                                       }
                       );

        // Each call scans the assembly that holds the given type. The types only pick the assembly
        // to scan and get no registration of their own here.
        RegisterRepositories(services, typeof(AdminDataRepository).Assembly);
        RegisterServices(services, typeof(BudgetRequestService).Assembly);
        RegisterServices(services, typeof(CommonholdService).Assembly);

        // ValidateOnStart makes the host fail at startup, not on first use, when the
        // "Data:Documents" section breaks the options' data annotations.
        services.AddOptionsWithValidateOnStart<DocumentSystemOptions>()
                .BindConfiguration("Data:Documents")
                .ValidateDataAnnotations();

        services.AddSingleton<DocumentProviderFactory>();
        // Scoped, so each request gets its own instance.
        services.AddScoped<NonceProvider>();

        var builder = services.AddAuthentication();
        // AddLocalApi adds the "IdentityServerAccessToken" scheme that the three policies below
        // name.
        builder.AddLocalApi();

        services.AddAuthorization(options =>
                                  {
                                      // The three policies differ only in the scope value
                                      // required. Each one authenticates with the local API token
                                      // scheme and needs a "scope" claim equal to that value.
                                      options.AddPolicy("admin",
                                                        policy =>
                                                        {
                                                            policy.AddAuthenticationSchemes("IdentityServerAccessToken");
                                                            policy.RequireAuthenticatedUser();
                                                            policy.RequireClaim("scope", "admin");
                                                        });
                                      options.AddPolicy("mobile",
                                                        policy =>
                                                        {
                                                            policy.AddAuthenticationSchemes("IdentityServerAccessToken");
                                                            policy.RequireAuthenticatedUser();
                                                            policy.RequireClaim("scope", "mobile");
                                                        });
                                      options.AddPolicy("spa",
                                                        policy =>
                                                        {
                                                            policy.AddAuthenticationSchemes("IdentityServerAccessToken");
                                                            policy.RequireAuthenticatedUser();
                                                            policy.RequireClaim("scope", "spa");
                                                        });
                                  }
                       );

        // configure identity server with in-memory stores, keys, clients and
        // scopes
        var identityServerBuilder = services.AddIdentityServer(options =>
                                                               {
                                                                   // Turning on all four event categories makes
                                                                   // IdentityServer raise error, information, failure
                                                                   // and success events.
                                                                   options.Events.RaiseErrorEvents = true;
                                                                   options.Events.RaiseInformationEvents = true;
                                                                   options.Events.RaiseFailureEvents = true;
                                                                   options.Events.RaiseSuccessEvents = true;
                                                                   // Adds a static audience claim to issued access
                                                                   // tokens, in addition to any audiences from API
                                                                   // resources.
                                                                   options.EmitStaticAudienceClaim = true;
                                                               })
                                            .AddInMemoryIdentityResources(Config.IdentityResources)
                                            .AddInMemoryApiScopes(Config.ApiScopes)
                                            .AddInMemoryClients(Config.Clients);

        // A developer signing credential is added only in Development; outside Development this
        // method adds no signing credential.
        if (Environment.IsDevelopment())
        {
            identityServerBuilder.AddDeveloperSigningCredential();
        }

        services.Configure<CookiePolicyOptions>(options =>
                                                {
                                                    // The minimum is left at Unspecified so
                                                    // CheckSameSite, not the policy floor, decides the
                                                    // final SameSite value for appended and deleted
                                                    // cookies.
                                                    options.MinimumSameSitePolicy = SameSiteMode.Unspecified;
                                                    // Handling SameSite cookie according to
                                                    // https://docs.microsoft.com/en-us/aspnet/core/security/samesite?view=aspnetcore-7.0
                                                    options.OnAppendCookie = cookieContext => CheckSameSite(cookieContext.Context,
                                                                                                            cookieContext.CookieOptions);
                                                    options.OnDeleteCookie = cookieContext => CheckSameSite(cookieContext.Context,
                                                                                                            cookieContext.CookieOptions);
                                                });

        services.AddHttpContextAccessor();
        // Lets EF Core database errors show the developer error page, which pairs with
        // UseMigrationsEndPoint in Configure.
        services.AddDatabaseDeveloperPageExceptionFilter();

        ConfigureTelemetry(services);

        services.AddHealthChecks();
    }

    /// <summary>
    /// Returns a relative ".dataprotection" path inside a container or on non-Windows hosts.
    /// DirectoryInfo resolves that path against the current working directory. On Windows outside a
    /// container it returns "&lt;user profile&gt;\.veltadex".
    /// </summary>
    private string GetDataProtectionFolder()
    {
        if (System.Environment.GetEnvironmentVariable("DOTNET_RUNNING_IN_CONTAINER") == "true" || !System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
        {
            return ".dataprotection";
        }
        else
        {
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".veltadex");
        }
    }

    private void ConfigureTelemetry(IServiceCollection services)
    {
        // Serilog settings set in code after ReadFrom.Configuration replace configured levels for
        // the same sources. The more specific "Microsoft.AspNetCore.Authentication" override wins
        // over the "Microsoft" one, so authentication logs stay at Information. The console sink
        // accepts Verbose, so the minimum levels alone do the filtering.
        services.AddSerilog((c, lc) => lc.ReadFrom.Configuration(Configuration)
                                         .ReadFrom.Services(c)
                                         .MinimumLevel.Information() // Global minimum level

                                         .MinimumLevel.Override("Microsoft", LogEventLevel.Warning)
                                         .MinimumLevel.Override("Microsoft.Hosting.Lifetime", LogEventLevel.Warning)
                                         .MinimumLevel.Override("System", LogEventLevel.Warning)

                                         // Example Microsoft.AspNetCore.Authentication set to Information; you can set it
                                         // to Warning to reduce verbosity more for some info logs where login is fine but
                                         // invalid login attempts are becoming verbose
                                         .MinimumLevel.Override("Microsoft.AspNetCore.Authentication", LogEventLevel.Information)

                                         .Enrich.FromLogContext()
                                         .WriteTo.Console(LogEventLevel.Verbose, "[{Timestamp:HH:mm:ss} {Level}] {SourceContext}{NewLine}{Message:lj}{NewLine}{Exception}{NewLine}", theme: Serilog.Sinks.SystemConsole.Themes.AnsiConsoleTheme.Code));

        // Singletons, so each metrics class is built once and its instruments live for the whole
        // process.
        services.AddSingleton<WebUseMetrics>();
        services.AddSingleton<ApiUseMetrics>();
        services.AddSingleton<MobileUseMetrics>();

        services.AddOpenTelemetry()
                .ConfigureResource(resource => resource.AddService("VELTADEX.PortalCondomino"))
                .WithTracing(builder => builder.AddSource("VELTADEX.PortalCondomino.*")
                                               .AddAspNetCoreInstrumentation()
                                               .AddHttpClientInstrumentation()
                                               .AddSqlClientInstrumentation()
                                               .AddOtlpExporter())
                .WithMetrics(builder => builder
                                       .AddMeter("VELTADEX.PortalCondomino.WebMeter")
                                       .AddMeter("VELTADEX.PortalCondomino.ApiMeter")
                                       .AddMeter("VELTADEX.PortalCondomino.MobileMeter")
                                       .AddAspNetCoreInstrumentation()
                                       .AddHttpClientInstrumentation()
                                       .AddProcessInstrumentation()
                                       .AddOtlpExporter());
    }

    // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
    public void Configure(IApplicationBuilder app)
    {
        // Development shows full exception details and offers to apply pending EF Core migrations
        // from the error page.
        if (Environment.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
            app.UseMigrationsEndPoint();
        }
        else
        {
            // Outside Development, error pages are re-executed only for non-API paths, so "/api"
            // and "/api/..." callers get bare status codes instead of the HTML error view.
            // StartsWithSegments does not match "/apix".
            app.UseWhen(context => !context.Request.Path.StartsWithSegments("/api"),
                        appBuilder =>
                        {
                            appBuilder.UseExceptionHandler("/Home/Error");
                            appBuilder.UseStatusCodePagesWithReExecute("/Home/Error", "?statusCode={0}");
                        });
        }

        // Registered before static files, so static file requests also pass through this
        // middleware.
        app.UseMiddleware<LogRequestMiddleware>();


        // Static files are served before routing and authorization, so the RequireAuthorization on
        // the controller route does not apply to them. Their cache lifetime is 31557600 seconds,
        // that is 365.25 days.
        app.UseStaticFiles(new StaticFileOptions
                           {
                               OnPrepareResponse = ctx =>
                                                   {
                                                       // cache static files for 1 year
                                                       ctx.Context.Response.Headers[Microsoft.Net.Http.Headers.HeaderNames.CacheControl] = "public, max-age=31557600";
                                                   },
                           });

        // Placed before IdentityServer and session so that cookies those components write pass
        // through CheckSameSite.
        app.UseCookiePolicy();
        app.UseForwardedHeaders();
        app.UseHsts();
        app.UseRouting();

        // UseIdentityServer also runs authentication, so it must sit after UseRouting and before
        // UseAuthorization for endpoint policies to see the user.
        app.UseIdentityServer();
        app.UseAuthorization();

        // Placed after authorization, so session is available to the controllers.
        app.UseSession();

        // Maps "{controller=Home}/{action=Index}/{id?}" and applies the default authorization
        // policy to every conventional route, unless an action or controller opts out.
        app.UseEndpoints(endpoints => { endpoints.MapDefaultControllerRoute().RequireAuthorization(); });
    }

    /// <summary>
    /// Rewrites a SameSite=None cookie to Unspecified, which omits the attribute from the cookie.
    /// Lax and Strict pass through unchanged.
    /// </summary>
    private void CheckSameSite(HttpContext httpContext, CookieOptions options)
    {
        if (options.SameSite == SameSiteMode.None)
        {
            options.SameSite = SameSiteMode.Unspecified;
        }
    }

    /// <summary>
    /// Registers public, concrete, non-interface types whose name ends in "Service", ignoring case.
    /// Each is paired with its first interface named exactly "I" plus the type name, compared by
    /// simple name and case-sensitive. For example, BudgetRequestService implementing
    /// IBudgetRequestService is registered under both types. A type with no matching interface is
    /// registered only as itself. Interface and concrete registrations are separate, so resolving
    /// both in one scope yields two instances.
    /// </summary>
    private void RegisterServices(IServiceCollection services, Assembly assembly)
    {
        IEnumerable<Type> types = assembly.GetExportedTypes().Where(x => !x.IsAbstract).Where(x => !x.IsInterface).Where(x => x.Name.EndsWith("Service", StringComparison.InvariantCultureIgnoreCase));
        Dictionary<Type, Type> serviceTypes = types.ToDictionary(type => type,type => type.GetInterfaces().FirstOrDefault(@interface => string.Equals("I" + type.Name, @interface.Name, StringComparison.Ordinal)));

        foreach (KeyValuePair<Type, Type> serviceType in serviceTypes)
        {
            if (serviceType.Value != null)
            {
                services.AddScoped(serviceType.Value, serviceType.Key);
            }

            services.AddScoped(serviceType.Key, serviceType.Key);
        }
    }

    /// <summary>
    /// Uses the same convention as RegisterServices, but selects types whose names end in
    /// "Repository". Each match gets scoped registrations for its "I"-prefixed interface, when one
    /// exists, and for itself.
    /// </summary>
    private void RegisterRepositories(IServiceCollection services, Assembly assembly)
    {
        IEnumerable<Type> types = assembly.GetExportedTypes().Where(x => !x.IsAbstract).Where(x => !x.IsInterface).Where(x => x.Name.EndsWith("Repository", StringComparison.InvariantCultureIgnoreCase));
        Dictionary<Type, Type> serviceTypes = types.ToDictionary(type => type,type => type.GetInterfaces().FirstOrDefault(@interface => string.Equals("I" + type.Name, @interface.Name, StringComparison.Ordinal)));

        foreach (KeyValuePair<Type, Type> serviceType in serviceTypes)
        {
            if (serviceType.Value != null)
            {
                services.AddScoped(serviceType.Value, serviceType.Key);
            }

            services.AddScoped(serviceType.Key, serviceType.Key);
        }
    }
}

using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.Infrastructure;
using VELTADEX.PortalCondomino.Infrastructure.Models;

namespace VELTADEX.PortalCondomino;

/// <summary>
/// dotnet run --project VELTADEX.PortalCondomino -- --urls http://127.0.0.1:5090
/// </summary>
public class Program
{
    public static void Main(string[] args) => BuildHost(args).Run();

    /// <summary>
    /// The host of Startup, with the portal's tables made on a first start (and the main database
    /// from its schema, when the desktop hasn't made it yet).
    /// </summary>
    public static IHost BuildHost(string[] args)
    {
        // |DataDirectory| of the connection strings is the program's folder.
        AppDomain.CurrentDomain.SetData("DataDirectory", AppContext.BaseDirectory);
        var host = Host.CreateDefaultBuilder(args).ConfigureWebHostDefaults(web => web.UseStartup<Startup>()).Build();
        using var scope = host.Services.CreateScope();
        DatabaseSetup.EnsureCreated((DbContext)scope.ServiceProvider.GetRequiredService<IAuthContext>());
        DatabaseSetup.EnsureCreated((DbContext)scope.ServiceProvider.GetRequiredService<IGCIContext>(), Path.Combine(AppContext.BaseDirectory, "Database", "VELTADEX.sql"));
        return host;
    }
}

using SimpleInjector;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// The maintenance server's clients (VELTADEX.Maintenance.Client.Admin), shared with the tasks.
    /// </summary>
    public static class ComposeMaintenanceApi
    {
        public static void Configure(Container container)
        {
            VELTADEX.Tasks.DependencyInjection.ConfigureMaintenanceAPI(container);
        }
    }
}

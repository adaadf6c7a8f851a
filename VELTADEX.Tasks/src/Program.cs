/*
 * Console entry point. It configures Serilog from app settings, then builds and verifies a
 * SimpleInjector container. It then runs the jobs chosen by command-line switches. Each switch
 * resolves one task type inside a single thread scope, and the selected tasks are loaded and run
 * concurrently while Main blocks until all of them finish. Exceptions from the tasks are logged as
 * errors and setup failures as fatal, and the log is flushed on exit in both cases.
 */
namespace VELTADEX.Tasks
{
    using VELTADEX.Contracts;
    using VELTADEX.UTL;
    using Serilog;
    using SimpleInjector;
    using SimpleInjector.Lifestyles;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Log.Logger = new LoggerConfiguration().ReadFrom.AppSettings().CreateLogger();
            var log = Log.Logger;

            log.Information("A iniciar VELTADEX.Tasker");

            try
            {
                // This is set before the container is built, so later settings lookups use the
                // database location.
                Settings.DataLocation = Settings.Location.Database;

                Container container = new Container();
                container.Options.DefaultScopedLifestyle = new ThreadScopedLifestyle();

                DependencyInjection.ConfigureUtils(container);
                DependencyInjection.ConfigureDataAccess(container);
                DependencyInjection.ConfigureRepositories(container);
                DependencyInjection.ConfigureServices(container);
                DependencyInjection.ConfigureDocuments(container);
                DependencyInjection.ConfigureMaintenanceAPI(container);
                DependencyInjection.ConfigureTasks(container);

                // Verify builds every registration once. A misconfiguration throws here and
                // reaches the fatal handler before any task runs.
                container.Verify();

                log.Information("Configuradas dependências");

                // All tasks resolved below share this one scope, which stays open until the wait
                // on them returns.
                using (ThreadScopedLifestyle.BeginScope(container))
                {
                    IServicesProvider provider = new ServicesProvider(container);
                    var tasks = new List<IGCITask>();

                    // Switches must match exactly, including case. Unknown arguments are ignored,
                    // and with no matching switch the list is empty and nothing runs.
                    if (args.Contains("-alertaEquipamentos")) tasks.Add(provider.Resolve<TaskAlertasEquipamentos>());

                    if (args.Contains("-alertaAcordos")) tasks.Add(provider.Resolve<TaskSettlementAlerts>());

                    if (args.Contains("-alertaCobrancas")) tasks.Add(provider.Resolve<TaskChargeFullfilmentAlerts>());

                    if (args.Contains("-asyncJobs")) tasks.Add(provider.Resolve<TaskAsyncJobsSendMail>());

                    if (args.Contains("-alertaDelays")) tasks.Add(provider.Resolve<TaskInterventionAlerts>());

                    if (args.Contains("-importGecond")) tasks.Add(provider.Resolve<TaskImportGecond>());

                    if (args.Contains("-cleanHistory")) tasks.Add(provider.Resolve<TaskCleanOldDbHistory>());

                    try
                    {
                        // Within each task, LoadAsync is awaited before RunAsync, but the tasks
                        // themselves run alongside each other. Wait blocks Main and rethrows any
                        // task exception wrapped in an AggregateException, which is logged below.
                        System.Threading.Tasks.Task.WhenAll(tasks.Select(async sel =>
                        {
                            log.Information("A executar task {Name}", sel.GetType().Name);
                            await sel.LoadAsync();
                            return await sel.RunAsync();
                        })).Wait();
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Fatal(ex, "Catastrophic failure!");
            }

            log.Information("A finalizar VELTADEX.Tasker");

            // Flushes buffered sinks before the process exits.
            Log.CloseAndFlush();
        }
    }
}

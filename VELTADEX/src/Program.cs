/*
 * Starts the WinForms application: configures Serilog loggers, builds and verifies the dependency
 * container, then runs the login form inside one async scope, logging any exception as fatal and
 * flushing the log on exit.
 */
using System;
using System.Windows.Forms;

using SimpleInjector;
using SimpleInjector.Lifestyles;

using Serilog;

using VELTADEX.Contracts;
using VELTADEX.Tasks;

namespace VELTADEX {
	static class Program {

		/// <summary>
		/// Ponto de entrada principal para a aplicação.
		/// </summary>
		[STAThread]
		static void Main() {

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Must be called before any window is created; with CatchException, exceptions on the
			// UI thread are routed to Application.ThreadException handling.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

			// Logger
			Log.Logger = new LoggerConfiguration().ReadFrom.AppSettings().CreateLogger();
			// A second, independent logger built from the settings under the alerts prefix; it
			// goes to ConfigureUtils rather than becoming the global Log.Logger.
			var alertsLogger = new LoggerConfiguration().ReadFrom.AppSettings("alerts").CreateLogger();

			try {
				// Container
				var container = new Container();
				// Must be set before any Lifestyle.Scoped registration, such as those in
				// ConfigurePortalCondomino, or that registration fails.
				container.Options.DefaultScopedLifestyle = new AsyncScopedLifestyle();
				// Global
				container.ConfigureUtils(alertsLogger);
				container.ConfigureDataAccess();
				container.ConfigureRepositories();
				container.ConfigureServices();
				// Modules
				container.ConfigureMaintenanceAPI();
				container.ConfigurePortalCondomino();
				container.ConfigureDocuments();
				container.ConfigureTasks();
				container.ConfigureForms();
				// The provider wraps the finished container and is registered before Verify,
				// because the container rejects new registrations once it has been verified or
				// used.
				var servicesProvider = new ServicesProvider(container);
				// Override Services Provider
				container.Register<IServicesProvider>(() => servicesProvider, Lifestyle.Singleton);
				// Container Verification.
				container.Verify();

				Log.Logger.Information("Starting session");
				// Scoped services resolved during the login and the rest of the UI session share
				// this one scope, which is disposed when Application.Run returns.
				using (AsyncScopedLifestyle.BeginScope(container)) {
					using (var loginForm = new Login(servicesProvider)) {
						Application.Run(loginForm);
					}
				}
				Log.Logger.Information("Ending session");
			}
			catch (Exception e) {
				Log.Logger.Fatal(e, "Catastrophic failure!");
			}
			// Runs after both the success and the failure path so buffered log events reach their
			// sinks.
			Log.CloseAndFlush();
		}
	}
}

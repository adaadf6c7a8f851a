/*
 * Extension methods on a SimpleInjector container that register each part of the application:
 * shared utilities, data access, repositories, services, module APIs, background tasks and
 * WinForms windows. Each method returns without doing anything when the container is null, and
 * several hand the container to a Compose class before adding forms of their own. Forms are
 * registered transient with the disposable-transient diagnostic suppressed, so each resolve gives
 * a new window. The methods must run before the container is verified or first used, as Program
 * does.
 */
using RestSharp;

using SimpleInjector;

using Serilog;

using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using VELTADEX.Helpers;
using VELTADEX.Infrastructure;
using VELTADEX.PortalCondomino.Client.Admin;
using VELTADEX.PortalCondomino.Client.Admin.Services;
using VELTADEX.Tasks;
using VELTADEX.Views;
using VELTADEX.Views.Maintenance;
using VELTADEX.Views.PortalCondomino;

namespace VELTADEX {
	public static class DependencyInjection {
		/// <summary>
		/// Hands the separate alerts logger to ComposeUtils.Configure together with the container.
		/// </summary>
		public static void ConfigureUtils(this Container container, ILogger alertsLogger) {
			if (container == null)
				return;
			ComposeUtils.Configure(container, alertsLogger);
		}

		/// <summary>
		/// Scans the public types of the assembly that declares IGCITask and registers every
		/// non-abstract class implementing it under its own concrete type, with the container's
		/// default lifestyle. Any IGCITaskAction&lt;T&gt; request is then closed over
		/// LogAction&lt;T&gt;, kept as one singleton per T.
		/// </summary>
		public static void ConfigureTasks(this Container container) {
			if (container == null)
				return;
			// Register tasks
			foreach (Type type in typeof(IGCITask).Assembly.ExportedTypes.Where(x => x.IsClass && x.IsAbstract == false && typeof(IGCITask).IsAssignableFrom(x)))
				container.Register(type);
			// Register task actions generics
			container.Register(typeof(Tasks.Actions.IGCITaskAction<>), typeof(Tasks.Actions.LogAction<>), Lifestyle.Singleton);
		}

		public static void ConfigureDataAccess(this Container container) {
			if (container == null)
				return;
			ComposeDataAccess.Configure(container);
		}

		public static void ConfigureForms(this Container container) {
			if (container == null)
				return;

			// The form opener is a singleton whose factory resolves a window by type from this
			// same container. A resolved object that is not a Form yields null through the as cast
			// rather than an exception.
			container.AddRegistration(
				typeof(IFormOpener),
				Lifestyle.Singleton.CreateRegistration(
					() => new FormOpener(type => container.GetInstance(type) as Form),
					container)
			);

			// Every public concrete class in this assembly that closes frmGenericEntityList<,>,
			// for example a subclass declared over frmGenericEntityList<X, Y>, is registered
			// without being listed by hand.
			foreach (Type type in Assembly.GetExecutingAssembly().ExportedTypes.Where(x => x.IsClass && x.IsAbstract == false && x.IsClosedTypeOf(typeof(VELTADEX.UIHelpers.Forms.frmGenericEntityList<,>)))) {
				var registration = Lifestyle.Transient.CreateRegistration(type, container);
				// Forms implement IDisposable and the container does not dispose transients, so
				// Verify would report them. The warning is suppressed, which leaves disposal to
				// the code that opens the form.
				registration.SuppressDiagnosticWarning(SimpleInjector.Diagnostics.DiagnosticType.DisposableTransientComponent, $"Winforms registration supression.");
				container.AddRegistration(type, registration);
			}

			// Forms that are not generic entity lists must be listed here to be resolvable through
			// GetInstance or the form opener. A type registered twice makes AddRegistration throw
			// unless overriding registrations is allowed.
			foreach (Type type in new Type[] {
				typeof(Views.frmCobrancaEstadosPagadores),
				typeof(Views.frmMinutaAta),
				typeof(Views.frmMinutaAtaPresencas),
				typeof(Views.frmMinutaJP),
				typeof(Views.Documentos.frmCircularesRemetentes),
				typeof(Views.Documentos.frmCircularesRegistosCarta),
				typeof(Views.Alertas.frmAlertaReport),
				typeof(Views.Settlements.frmSettlementTypes),
				typeof(Views.Charges.frmChargeStatuses),
				typeof(Views.Settlements.frmSettlements),
				typeof(Views.frmCobrancasConfig),
				typeof(Views.Documentos.frmCirculares),
				typeof(Views.Contencioso.frmProcessoContencioso),
				typeof(Views.Contencioso.frmProcessosContencioso),
				typeof(Views.Entidades.frmFornecedorEditar),
				typeof(Views.Equipamentos.frmEquipamentoEditar),
				typeof(Views.Alertas.frmAlertaEquipamentoEditar),
				typeof(Views.Units.frmUnitDetails),
				typeof(Views.Condomino.frmCondomino),
				typeof(Views.Zone.frmZone),
				typeof(Views.InsuranceCompany.frmInsuranceCompany),
				typeof(Views.Search.frmSearchGlobalWindow),
				typeof(Views.Bank.frmBank),
				typeof(Views.InsuranceTabDetails.frmInsuranceTabDetails),
				typeof(Views.FinancialMovements.frmCommonholdExpenses),
				typeof(Views.FinancialMovements.Expenses.frmExpenses),
				typeof(Views.FinancialMovements.Payments.frmPayment),
				typeof(Views.FinancialMovements.frmCommonholdRevenues),
				typeof(Views.FinancialMovements.Revenues.frmRevenue),
				typeof(Views.FinancialMovements.Expenses.frmPrintExpenses),
				typeof(Views.FinancialMovements.frmCheckfFinancialMovements),
				typeof(Views.FinancialMovements.Receipts.frmReceiptLines),
				typeof(Views.Litigations.frmLitigationStatusLetter)
			}) {
				var registration = Lifestyle.Transient.CreateRegistration(type, container);
				registration.SuppressDiagnosticWarning(SimpleInjector.Diagnostics.DiagnosticType.DisposableTransientComponent, $"Winforms registration supression.");
				container.AddRegistration(type, registration);
			}
		}

		public static void ConfigureDocuments(this Container container) {
			if (container == null)
				return;
			ComposeDocuments.Configure(container);
			// The documents module's own services come from ComposeDocuments; its
			// external-documents window then gets the same transient form registration.
			foreach (Type type in new Type[] {
				typeof(frmDocumentosExternos)
			}) {
				var registration = Lifestyle.Transient.CreateRegistration(type, container);
				registration.SuppressDiagnosticWarning(SimpleInjector.Diagnostics.DiagnosticType.DisposableTransientComponent, $"Winforms registration supression.");
				container.AddRegistration(type, registration);
			}
		}

		public static void ConfigureMaintenanceAPI(this Container container) {
			if (container == null)
				return;
			ComposeMaintenanceApi.Configure(container);
			// Windows registered after ComposeMaintenanceApi has added the maintenance API pieces,
			// using the same transient form pattern.
			foreach (Type type in new Type[] {
				typeof(frmIntervention),
				typeof(frmInterventionReport),
				typeof(frmInterventionPayment),
				typeof(frmInterventionExternalPayment),
				typeof(frmApplicationUser),
				typeof(frmApplicationUsers),
				typeof(Views.Maintenance.frmPromoteMaterials)
			}) {
				var registration = Lifestyle.Transient.CreateRegistration(type, container);
				registration.SuppressDiagnosticWarning(SimpleInjector.Diagnostics.DiagnosticType.DisposableTransientComponent, $"Winforms registration supression.");
				container.AddRegistration(type, registration);
			}
		}
		public static void ConfigurePortalCondomino(this Container container) {
			if (container == null)
				return;
			// One OidcRestClient instance serves every IRestClient request for the lifetime of the
			// container.
			container.Register<IRestClient, OidcRestClient>(Lifestyle.Singleton);
			// The portal services are scoped, so they resolve only inside an active scope and need
			// the container's DefaultScopedLifestyle set beforehand. Program sets it to
			// AsyncScopedLifestyle and opens a scope around the whole UI session.
			container.Register<PortalCondominioHealthCheckService>(Lifestyle.Scoped);
			container.Register<UserAccessRequestService>(Lifestyle.Scoped);

			foreach (Type type in new Type[] {
				typeof(frmRegistosListar),
				typeof(frmRegistosEditar)
			}) {
				var registration = Lifestyle.Transient.CreateRegistration(type, container);
				registration.SuppressDiagnosticWarning(SimpleInjector.Diagnostics.DiagnosticType.DisposableTransientComponent, $"Winforms registration supression.");
				container.AddRegistration(type, registration);
			}
		}
		public static void ConfigureServices(this Container container) {
			if (container == null)
				return;
			// Delegates all service registrations to ComposeServices.
			ComposeServices.Configure(container);
		}
		public static void ConfigureRepositories(this Container container) {
			if (container == null)
				return;
			// Delegates all repository registrations to ComposeRepositories.
			ComposeRepositories.Configure(container);
		}
	}
}

/*
 * Extension methods on a SimpleInjector container that register the task host's logger, mail
 * client, data contexts, repositories, services, controllers and task types, one group per call.
 * Most data and service types are scoped, so they must be resolved inside an active scope. The
 * logger, mail client, job dispatcher and maintenance API services are singletons. Each task class
 * is registered as its concrete type, and the IGCITaskAction it receives depends on which task
 * consumes it.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using VELTADEX.Contracts.Email;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Documentos;
using VELTADEX.Controllers.Entidades;
using VELTADEX.Controllers.Services;
using VELTADEX.DAL;
using VELTADEX.DAL.Repositories;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Settlements;
using VELTADEX.Interfaces;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Client.Admin.Services;
using VELTADEX.Services;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Contencioso;
using VELTADEX.Services.Equipamentos;
using VELTADEX.Services.Entities;
using VELTADEX.Services.Settlements;
using VELTADEX.Reports.Generators;
using VELTADEX.Tasks.Actions;
using VELTADEX.UTL;
using Serilog;
using SimpleInjector;

namespace VELTADEX.Tasks
{
    public static class DependencyInjection
    {
        public static void ConfigureUtils(this Container container)
        {
            // The delegate runs once, on first resolution, so every consumer gets the Log.Logger
            // value from that moment; a later reassignment of the static logger does not reach
            // injected consumers.
            container.AddRegistration(typeof(ILogger), Lifestyle.Singleton.CreateRegistration(() => Log.Logger, container));
            // The SMTP client comes from a static factory method, and one instance serves every
            // consumer for the container's lifetime.
            container.AddRegistration(typeof(ISmtpClient), Lifestyle.Singleton.CreateRegistration(MailClient.GetSollatiaEmailClient, container));
            container.Register<IPersistanceHandler, DocumentPersistance>(Lifestyle.Scoped);
            container.Register<VELTADEXJobDispatcher>(Lifestyle.Singleton);
            // A scoped factory: calling it with a cancellation source builds a new
            // ReportGenerator. It pulls the persistence handler, entities-context factory,
            // ICondominioService and AvisoController from the container at call time. Those are
            // all scoped, so the call must happen inside an active scope.
            container.Register<Func<CancellationTokenSource, ReportGenerator>>(() => tokenSource => new ReportGenerator(
                container.GetInstance<IPersistanceHandler>(), container.GetInstance<Func<IGCIEntitiesContext>>(),
                container.GetInstance<ICondominioService>(), container.GetInstance<AvisoController>(), tokenSource), Lifestyle.Scoped);
        }

        public static void ConfigureTasks(this Container container)
        {
            // Picks every concrete class exported from the assembly that defines IGCITask and
            // implementing it, so a new task class there is registered automatically with the
            // container's default lifestyle.
            foreach (Type type in typeof(IGCITask).Assembly.ExportedTypes.Where(x => x.IsClass && !x.IsAbstract && typeof(IGCITask).IsAssignableFrom(x)))
            {
                container.Register(type);
            }

            // Conditional registrations are matched per consumer: TaskAsyncJobsSendMail receives
            // MailScheduleSendAction and TaskImportGecond receives LogAction.
            container.RegisterConditional<IGCITaskAction, MailScheduleSendAction>(Lifestyle.Scoped, c => c.Consumer.ImplementationType == typeof(TaskAsyncJobsSendMail));
            container.RegisterConditional<IGCITaskAction, LogAction>(Lifestyle.Scoped, c => c.Consumer.ImplementationType == typeof(TaskImportGecond));
            // The !Handled predicate makes this the fallback for any consumer not matched above,
            // such as TaskChargeFullfilmentAlerts and TaskCleanOldDbHistory. A task that needs a
            // different action needs its own conditional registration placed before this one.
            container.RegisterConditional<IGCITaskAction, MailScheduleQueueAction>(Lifestyle.Scoped, c => !c.Handled);
            // The generic action interfaces are registered unconditionally, one implementation per
            // payload type.
            container.Register<IGCITaskAction<Models.MailMessage>, MailObjectScheduleQueueAction>(Lifestyle.Scoped);
            container.Register<IGCITaskAction<string>, MailSimpleScheduleQueueAction>(Lifestyle.Scoped);
        }

        public static void ConfigureDataAccess(this Container container)
        {
            // Each context is registered twice: this scoped registration shares one instance
            // within a scope, while the Func registration below creates a fresh, independent
            // context on every call, and the caller decides how long it lives.
            container.AddRegistration(typeof (IGCICoreContext), Lifestyle.Scoped.CreateRegistration(() => new VELTADEXCoreContext(), container));
            container.Register<Func<IGCICoreContext>>(() => () => new VELTADEXCoreContext(), Lifestyle.Scoped);

            container.AddRegistration(typeof(VELTADEX.UTL.Interfaces.IUTLDbContext), Lifestyle.Scoped.CreateRegistration(() => new VELTADEX.UTL.UTLDbContext(), container));
            container.Register<Func<VELTADEX.UTL.Interfaces.IUTLDbContext>>(() => () => new VELTADEX.UTL.UTLDbContext(), Lifestyle.Scoped);

            container.AddRegistration(typeof(IGCIEntitiesContext), Lifestyle.Scoped.CreateRegistration(() => new VELTADEXEntitiesContext(), container));
            container.Register<Func<IGCIEntitiesContext>>(() => () => new VELTADEXEntitiesContext(), Lifestyle.Scoped);

            container.Register<EquipamentoRepository>(Lifestyle.Scoped);
            container.Register<EquipamentoContratoTipoRepository>(Lifestyle.Scoped);
            container.Register<EquipamentoAlertaRepository>(Lifestyle.Scoped);
        }

        public static void ConfigureDocuments(this Container container)
        {
            container.Register<DocumentoController>(Lifestyle.Scoped);
        }

        public static void ConfigureMaintenanceAPI(this Container container)
        {
            // These maintenance API services are singletons. SimpleInjector's lifestyle checks
            // reject a singleton that depends on a scoped registration, so their dependencies must
            // not be scoped.
            container.Register<ITechnicianService, TechnicianService>(Lifestyle.Singleton);
            container.Register<IMaintenancePriorityService, MaintenancePriorityService>(Lifestyle.Singleton);
            container.Register<IMaintenanceStatusService, MaintenanceStatusService>(Lifestyle.Singleton);
            container.Register<IMaterialService, MaterialService>(Lifestyle.Singleton);
            container.Register<IInterventionService, InterventionService>(Lifestyle.Singleton);
            container.Register<IMaintenanceUserService, MaintenanceUserService>(Lifestyle.Singleton);
            container.Register<IDocumentService, DocumentService>(Lifestyle.Singleton);
            container.Register<IManagerService, ManagerService>(Lifestyle.Singleton);
        }

        public static void ConfigureServices(this Container container)
        {
            container.Register<IHolderService, HolderService>(Lifestyle.Scoped);
            container.Register<INotificationService, NotificationService>(Lifestyle.Scoped);
            container.Register<SettlementAlertService>(Lifestyle.Scoped);
            container.Register<SettlementAlertLogService>(Lifestyle.Scoped);
            container.Register<SettlementService>(Lifestyle.Scoped);
            container.Register<ChargeService>(Lifestyle.Scoped);
            container.Register<ICobrancaService, CobrancaService>(Lifestyle.Scoped);
            container.Register<IEquipamentoService, EquipamentoService>(Lifestyle.Scoped);
            container.Register<IEquipamentoAlertaService, EquipamentoAlertaService>(Lifestyle.Scoped);
            container.Register<IEquipamentoContratoTipoService, EquipamentoContratoTipoService>(Lifestyle.Scoped);

            container.Register<CondominioController>(Lifestyle.Scoped);
            container.Register<ICondominioService, CondominioService>(Lifestyle.Scoped);
            container.Register<FornecedorController>(Lifestyle.Scoped);

            container.Register<ReceitaService>(Lifestyle.Scoped);
            container.Register<AvisoController>(Lifestyle.Scoped);
            container.Register<Controllers.Insurance.IndividualInsuranceService>(Lifestyle.Scoped);
            container.Register<Controllers.Litigations.LitigationService>(Lifestyle.Scoped);
            container.Register<IUsersService, VELTADEXUserService>(Lifestyle.Scoped);
        }

        public static void ConfigureRepositories(this Container container)
        {
            container.Register<FornecedorRepository>(Lifestyle.Scoped);
            container.Register<PagadorRepository>(Lifestyle.Scoped);
            // Repositories are exposed through IRepository keyed by the entity and filter pair, so
            // consumers request that pair rather than the concrete repository class.
            container.Register<IRepository<Holder, FilterHolder>, HolderRepository>(Lifestyle.Scoped);
            container.Register<IRepository<LegalRepresentative, FilterLegalRepresentative>, LegalRepresentativeRepository>(Lifestyle.Scoped);
            container.Register<IRepository<Charge, FilterCharge>, ChargeRepository>(Lifestyle.Scoped);
            container.Register<IRepository<Settlement, FilterSettlement>, SettlementRepository>(Lifestyle.Scoped);
            container.Register<IObservableRepository<ChargeStatus>, ObservableRepository<ChargeStatus>>(Lifestyle.Scoped);
            container.Register<Entities.Litigations.ILitigationRepository, DAL.Litigations.LitigationRepository>(Lifestyle.Scoped);
        }
    }
}

/*
 * Registers the business services in the container after the tasks' shared ones. Each call is
 * TryRegister, so a service the tasks already registered keeps that registration, and the line
 * here is ignored. Every service here is scoped: within one scope all consumers get the same
 * instance, and a new scope gives new ones.
 */
using SimpleInjector;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Contencioso;
using VELTADEX.Controllers.ExtraordinaryBudgets;
using VELTADEX.Controllers.Insurance;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.Controllers.Interfaces.FinancialMovements;
using VELTADEX.Controllers.Litigations;
using VELTADEX.Controllers.Services;
using VELTADEX.Controllers.Services.FinancialMovements;
using VELTADEX.Interfaces;
using VELTADEX.Services;
using VELTADEX.Services.Contencioso;
using VELTADEX.Services.Entidades;
using VELTADEX.Services.Entities;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// The business services (VELTADEX.Controllers): the tasks' ones and those only the screens use.
    /// </summary>
    public static class ComposeServices
    {
        public static void Configure(Container container)
        {
            VELTADEX.Tasks.DependencyInjection.ConfigureServices(container);

            // These lines map an interface to its class. Consumers ask for the interface, and the
            // container builds the named class behind it.
            container.TryRegister<IUnitService, UnitService>(Lifestyle.Scoped);
            container.TryRegister<IZoneService, ZoneService>(Lifestyle.Scoped);
            container.TryRegister<IInsuranceCompanyService, InsuranceCompanyService>(Lifestyle.Scoped);
            container.TryRegister<ICommonholdInsuranceService, CommonholdInsuranceService>(Lifestyle.Scoped);
            container.TryRegister<IndividualInsuranceService>(Lifestyle.Scoped);
            container.TryRegister<IBankAccountService, BankAccountService>(Lifestyle.Scoped);
            container.TryRegister<IPersonGlobalSearchService, PersonGlobalSearchService>(Lifestyle.Scoped);
            // ILegacyPagadorService resolves to PagadorService. AvisosRecepcaoReportGenerator and
            // CircularGenerator in ComposeDocuments receive it through this mapping.
            container.TryRegister<ILegacyPagadorService, PagadorService>(Lifestyle.Scoped);

            container.TryRegister<IExpenseService, ExpenseService>(Lifestyle.Scoped);
            container.TryRegister<IPaymentService, PaymentService>(Lifestyle.Scoped);
            container.TryRegister<IRubricService, RubricService>(Lifestyle.Scoped);
            container.TryRegister<ISupplierService, SupplierService>(Lifestyle.Scoped);
            container.TryRegister<IRevenueService, RevenueService>(Lifestyle.Scoped);
            container.TryRegister<IReceiptService, ReceiptService>(Lifestyle.Scoped);
            container.TryRegister<IFinancialMovementsCentralizedService, FinancialMovementsCentralizedService>(Lifestyle.Scoped);

            // Registered by class alone: consumers must ask for the class itself, because these
            // lines map no interface to it.
            container.TryRegister<CondominioService>(Lifestyle.Scoped);
            container.TryRegister<ExtraordinaryBudgetService>(Lifestyle.Scoped);
            container.TryRegister<LitigationService>(Lifestyle.Scoped);
            container.TryRegister<VELTADEXUserService>(Lifestyle.Scoped);
            container.TryRegister<CobrancaController>(Lifestyle.Scoped);
            container.TryRegister<FracaoController>(Lifestyle.Scoped);
            container.TryRegister<ZonaController>(Lifestyle.Scoped);
            // Scoped, so the transient CircularGenerator built in ComposeDocuments gets the
            // scope's single AvisoController.
            container.TryRegister<AvisoController>(Lifestyle.Scoped);
            container.TryRegister<AusenciaController>(Lifestyle.Scoped);
            container.TryRegister<AssembleiaController>(Lifestyle.Scoped);
            container.TryRegister<ContenciosoProcessoController>(Lifestyle.Scoped);
        }
    }
}

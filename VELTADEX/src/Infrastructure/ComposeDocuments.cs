/*
 * Registers the document layer in the SimpleInjector container, mostly by type with a lifestyle,
 * and the letter generators through delegates. Each delegate resolves every constructor argument
 * from the container when the generator is made. Managers, solvers and builders are scoped. Path
 * builders and the individual document builders are transient. The path builder factory is a
 * singleton.
 */
using System;
using SimpleInjector;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Documentos;
using VELTADEX.DAL;
using VELTADEX.Documents;
using VELTADEX.Documents.Solvers;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.Documents.TemplateBuilders.TableBuilders;
using VELTADEX.Interfaces;
using VELTADEX.Reports.Generators;
using VELTADEX.Services.Entidades;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// The Word documents (VELTADEX.Documents) with their templates, solvers and table builders, and the letters
    /// (VELTADEX.Reports) the screens make.
    /// </summary>
    public static class ComposeDocuments
    {
        public static void Configure(Container container)
        {
            // Runs first because every later call is TryRegister, which leaves an already
            // registered service untouched. On any overlap the tasks' registration wins, and the
            // line here has no effect.
            VELTADEX.Tasks.DependencyInjection.ConfigureDocuments(container);

            // Scoped: everything resolved within one scope shares a single instance of each
            // document manager.
            container.TryRegister<DocumentManager>(Lifestyle.Scoped);
            container.TryRegister<DocumentManagerAssembleia>(Lifestyle.Scoped);
            container.TryRegister<DocumentManagerProcesso>(Lifestyle.Scoped);
            container.TryRegister<PathBuilder>(Lifestyle.Transient);
            container.TryRegister<PathBuilderFactory>(Lifestyle.Singleton);

            // Scoped, so every solver and builder resolved in one scope works with the same
            // SolverFactory instance.
            container.TryRegister<SolverFactory>(Lifestyle.Scoped);
            container.TryRegister<VariableSolver>(Lifestyle.Scoped);
            container.TryRegister<AlienacaoSolver>(Lifestyle.Scoped);
            container.TryRegister<AtaSolver>(Lifestyle.Scoped);
            container.TryRegister<ListSolver>(Lifestyle.Scoped);
            container.TryRegister<MinutaJPSolver>(Lifestyle.Scoped);
            container.TryRegister<StyleSolver>(Lifestyle.Scoped);
            container.TryRegister<TableBuilderDividas>(Lifestyle.Scoped);
            container.TryRegister<TableBuilderVerbas>(Lifestyle.Scoped);
            container.TryRegister<TableBuilderProcessamentos>(Lifestyle.Scoped);
            container.TryRegister<TableBuilder>(Lifestyle.Scoped);
            container.TryRegister<TemplateBuilder>(Lifestyle.Scoped);
            container.TryRegister<SimpleTemplateBuilder>(Lifestyle.Scoped);

            // Transient, so each resolve gets a new instance, and two documents built in the same
            // scope never share one builder.
            container.TryRegister<MinutaAta>(Lifestyle.Transient);
            container.TryRegister<MinutaJP>(Lifestyle.Transient);
            container.TryRegister<DeclaracaoIRS>(Lifestyle.Transient);
            container.TryRegister<DeclaracaoNaoDivida>(Lifestyle.Transient);
            container.TryRegister<DeclaracaoAlienacao>(Lifestyle.Transient);
            container.TryRegister<ExpenseOrRevenueReportBuilder>(Lifestyle.Transient);
            container.TryRegister<ExpensesDocBuilderTemplate>(Lifestyle.Transient);

            // The letter generators are made without a cancellation token (their optional last parameter).
            container.TryRegister(() => new RegistoColetivoGenerator(container.GetInstance<IPersistanceHandler>(),
                container.GetInstance<Func<IGCIEntitiesContext>>(), container.GetInstance<ICondominioService>(),
                container.GetInstance<DocumentoController>()), Lifestyle.Scoped);
            // Scoped like RegistoColetivoGenerator above. The transient CircularGenerator below
            // therefore receives the scope's single instance of both generators, and resolving any
            // of them with no active scope fails.
            container.TryRegister(() => new AvisosRecepcaoReportGenerator(container.GetInstance<IPersistanceHandler>(),
                container.GetInstance<Func<IGCIEntitiesContext>>(), container.GetInstance<ICondominioService>(),
                container.GetInstance<ILegacyPagadorService>()), Lifestyle.Scoped);
            // Each circulars screen gets a circular generator of its own, so it sees only its own sends.
            container.TryRegister(() => new CircularGenerator(container.GetInstance<IPersistanceHandler>(),
                container.GetInstance<Func<IGCIEntitiesContext>>(), container.GetInstance<ICondominioService>(),
                container.GetInstance<IBankAccountService>(), container.GetInstance<ILegacyPagadorService>(),
                container.GetInstance<DocumentoController>(), container.GetInstance<AvisoController>(),
                container.GetInstance<AvisosRecepcaoReportGenerator>(), container.GetInstance<RegistoColetivoGenerator>()), Lifestyle.Transient);
        }
    }
}

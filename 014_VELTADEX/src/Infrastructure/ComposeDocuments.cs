using SimpleInjector;
using VELTADEX.Documents;
using VELTADEX.Documents.Solvers;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.Documents.TemplateBuilders.TableBuilders;
using VELTADEX.Reports.Generators;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// The Word documents (002) with their templates, solvers and table builders, and the letters
    /// (012) the screens make.
    /// </summary>
    public static class ComposeDocuments
    {
        public static void Configure(Container container)
        {
            VELTADEX.Tasks.DependencyInjection.ConfigureDocuments(container);

            container.TryRegister<DocumentManager>(Lifestyle.Scoped);
            container.TryRegister<DocumentManagerAssembleia>(Lifestyle.Scoped);
            container.TryRegister<DocumentManagerProcesso>(Lifestyle.Scoped);
            container.TryRegister<PathBuilder>(Lifestyle.Transient);
            container.TryRegister<PathBuilderFactory>(Lifestyle.Singleton);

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

            container.TryRegister<MinutaAta>(Lifestyle.Transient);
            container.TryRegister<MinutaJP>(Lifestyle.Transient);
            container.TryRegister<DeclaracaoIRS>(Lifestyle.Transient);
            container.TryRegister<DeclaracaoNaoDivida>(Lifestyle.Transient);
            container.TryRegister<DeclaracaoAlienacao>(Lifestyle.Transient);
            container.TryRegister<ExpenseOrRevenueReportBuilder>(Lifestyle.Transient);
            container.TryRegister<ExpensesDocBuilderTemplate>(Lifestyle.Transient);

            container.TryRegister<RegistoColetivoGenerator>(Lifestyle.Scoped);
            container.TryRegister<CircularGenerator>(Lifestyle.Scoped);
        }
    }
}

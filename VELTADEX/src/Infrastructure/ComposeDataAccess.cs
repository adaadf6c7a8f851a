using System;
using SimpleInjector;
using VELTADEX.Documents;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// The database contexts, one per scope, and their factories: the tasks' ones and the documents
    /// database.
    /// </summary>
    public static class ComposeDataAccess
    {
        public static void Configure(Container container)
        {
            VELTADEX.Tasks.DependencyInjection.ConfigureDataAccess(container);

            container.TryRegister<IDocumentDbContext>(() => new DocumentDbContext(), Lifestyle.Scoped);
            container.TryRegister<Func<IDocumentDbContext>>(() => () => new DocumentDbContext(), Lifestyle.Singleton);
        }
    }
}

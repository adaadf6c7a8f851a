/*
 * Creates solvers by resolving the requested ISolver type from the injected services provider,
 * which supplies their dependencies.
 */
using VELTADEX.Contracts;

namespace VELTADEX.Documents.Solvers
{
    public class SolverFactory
    {
        public SolverFactory(IServicesProvider services) => _services = services;

        public T Create<T>() where T : class, ISolver
        {
            return _services.Resolve<T>();
        }

        private readonly IServicesProvider _services;
    }
}

/*
 * Resolves any requested class from the SimpleInjector container it was given, so scoped types
 * need an active scope.
 */
using VELTADEX.Contracts;
using SimpleInjector;

namespace VELTADEX.Tasks
{
    public class ServicesProvider : IServicesProvider
    {
        private readonly Container container;

        public ServicesProvider(Container container)
        {
            this.container = container;
        }

        public T Resolve<T>() where T: class
        {
            return container.GetInstance<T>();
        }

    }
}

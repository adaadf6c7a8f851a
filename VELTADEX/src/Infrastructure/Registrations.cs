/*
 * Each TryRegister overload registers a type only when the container has no registration for that
 * service type yet, so the first registration of a type wins and later ones are skipped without
 * error. All three overloads rely on IsRegistered to decide.
 */
using System;
using System.Linq;
using SimpleInjector;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// The desktop's registrations come on top of the tasks' (VELTADEX.Tasks DependencyInjection); what the
    /// tasks already register is left as they register it.
    /// </summary>
    internal static class Registrations
    {
        /// <summary>
        /// Matches the exact service type among the container's current registrations, so a
        /// registration under a related base or interface type does not count.
        /// </summary>
        private static bool IsRegistered<TService>(Container container) =>
            container.GetCurrentRegistrations().Any(r => r.ServiceType == typeof(TService));

        internal static void TryRegister<TService, TImplementation>(this Container container, Lifestyle lifestyle)
            where TService : class where TImplementation : class, TService
        {
            // For example, if IGCITaskAction is already registered, ComposeUtils' call with
            // LogAction leaves that registration as it is.
            if (!IsRegistered<TService>(container)) container.Register<TService, TImplementation>(lifestyle);
        }

        internal static void TryRegister<TConcrete>(this Container container, Lifestyle lifestyle) where TConcrete : class
        {
            if (!IsRegistered<TConcrete>(container)) container.Register<TConcrete>(lifestyle);
        }

        internal static void TryRegister<TService>(this Container container, Func<TService> factory, Lifestyle lifestyle) where TService : class
        {
            if (!IsRegistered<TService>(container)) container.Register(factory, lifestyle);
        }
    }
}

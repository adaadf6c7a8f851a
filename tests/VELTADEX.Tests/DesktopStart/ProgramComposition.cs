using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using Serilog;
using SimpleInjector;
using SimpleInjector.Lifestyles;
using VELTADEX.Contracts;
using VELTADEX.Tasks;
using VELTADEX.Tests.Desktop;

namespace VELTADEX.Tests.DesktopStart
{
    /// <summary>
    /// The desktop program's container, made by the calls Program.Main makes to DependencyInjection;
    /// its scoped services live in a scope of the tests' UI thread (the program's is its session's).
    /// </summary>
    public sealed class ProgramComposition : IDisposable
    {
        private DesktopFixture _ui;
        private Scope _scope;

        public Container Container { get; } = new Container();
        public IServicesProvider Provider { get; }

        public ProgramComposition()
        {
            ReadAppConfig();
            Container.Options.DefaultScopedLifestyle = new ThreadScopedLifestyle();
            Container.ConfigureUtils(Log.Logger);
            Container.ConfigureDataAccess();
            Container.ConfigureRepositories();
            Container.ConfigureServices();
            Container.ConfigureMaintenanceAPI();
            Container.ConfigurePortalCondomino();
            Container.ConfigureDocuments();
            Container.ConfigureTasks();
            Container.ConfigureForms();
            var provider = new ServicesProvider(Container);
            Container.Register<IServicesProvider>(() => provider, Lifestyle.Singleton);
            Provider = provider;
        }

        /// <summary>
        /// On Mono, System.Web (RestSharp encodes queries with it) puts in a configuration system that
        /// does not read the App.config of a test's application domain: start it now, put the plain one back.
        /// </summary>
        internal static void ReadAppConfig()
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            RuntimeHelpers.RunClassConstructor(Type.GetType("System.Web.HttpRuntime, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").TypeHandle);
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        public ProgramComposition On(DesktopFixture ui)
        {
            if (_ui == null)
            {
                _ui = ui;
                _scope = ui.Ui(() => ThreadScopedLifestyle.BeginScope(Container));
            }
            return this;
        }

        public T Resolve<T>() where T : class => _ui.Ui(() => Provider.Resolve<T>());

        public void Dispose() => _ui?.Ui(() => _scope.Dispose());
    }
}

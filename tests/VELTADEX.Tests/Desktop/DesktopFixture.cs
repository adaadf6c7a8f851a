using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SimpleInjector;
using SimpleInjector.Lifestyles;
using VELTADEX.Contracts;
using VELTADEX.Helpers;
using VELTADEX.Infrastructure;
using VELTADEX.Tasks;
using Xunit;

namespace VELTADEX.Tests.Desktop
{
    [CollectionDefinition("Desktop", DisableParallelization = true)]
    public class DesktopCollection : ICollectionFixture<DesktopFixture>
    {
    }

    /// <summary>
    /// The desktop's services from its composition classes, and one UI thread with a message loop
    /// (under Xvfb) where every screen of the tests is built, shown and read. The scope of the scoped
    /// services is that thread's, as the program's is its session's.
    /// </summary>
    public sealed class DesktopFixture : IDisposable
    {
        private Control invoker;
        private Scope scope;

        public Container Container { get; } = new Container();
        public IServicesProvider Provider { get; }

        public DesktopFixture()
        {
            Container.Options.DefaultScopedLifestyle = new ThreadScopedLifestyle();
            // Only what a test opens is built (the maintenance clients need their server's settings).
            Container.Options.EnableAutoVerification = false;
            ComposeUtils.Configure(Container, Serilog.Log.Logger);
            ComposeDataAccess.Configure(Container);
            ComposeRepositories.Configure(Container);
            ComposeServices.Configure(Container);
            ComposeMaintenanceApi.Configure(Container);
            ComposeDocuments.Configure(Container);
            Container.Register<IFormOpener>(() => new FormOpener(type => Container.GetInstance(type) as Form), Lifestyle.Singleton);
            // The screens, as the program registers them (transient, owned by whoever shows them).
            foreach (var type in typeof(FormOpener).Assembly.GetExportedTypes().Where(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructors().Length == 1))
            {
                var registration = Lifestyle.Transient.CreateRegistration(type, Container);
                registration.SuppressDiagnosticWarning(SimpleInjector.Diagnostics.DiagnosticType.DisposableTransientComponent, "Winforms registration supression.");
                Container.AddRegistration(type, registration);
            }
            Provider = new ServicesProvider(Container);
            Container.Register(() => Provider, Lifestyle.Singleton);

            var ready = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                scope = ThreadScopedLifestyle.BeginScope(Container);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.Wait();
        }

        public T Ui<T>(Func<T> func) => (T)invoker.Invoke(func);

        public void Ui(Action action) => invoker.Invoke(action);

        /// <summary>
        /// Waits (the UI thread running meanwhile) until the condition, read on the UI thread, holds.
        /// </summary>
        public void WaitFor(Func<bool> condition, int seconds = 30)
        {
            for (var until = DateTime.Now.AddSeconds(seconds); !Ui(condition); Thread.Sleep(100))
                if (DateTime.Now > until)
                    throw new TimeoutException("The screen did not get there in time.");
        }

        public void Dispose()
        {
            Ui(() =>
            {
                scope.Dispose();
                Application.ExitThread();
            });
        }
    }
}

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Serilog;
using SimpleInjector;
using VELTADEX.Tasks.Actions;

namespace VELTADEX.Infrastructure
{
    /// <summary>
    /// Logging, mail and the other utilities: the tasks' registrations, the "alerts" logger and the
    /// cancellation token factory of the report screens.
    /// </summary>
    public static class ComposeUtils
    {
        public static void Configure(Container container, ILogger alertsLogger)
        {
            VELTADEX.Tasks.DependencyInjection.ConfigureUtils(container);

            // Constructor parameters named alertLogger get the logger of the "alerts" keys; every
            // other ILogger gets the main one.
            container.ExpressionBuilding += (sender, e) =>
            {
                if (!(e.Expression is NewExpression created)) return;
                var parameters = created.Constructor.GetParameters();
                if (parameters.Any(p => p.Name == "alertLogger" && p.ParameterType == typeof(ILogger)))
                    e.Expression = created.Update(created.Arguments.Select((argument, i) =>
                        parameters[i].Name == "alertLogger" ? Expression.Constant(alertsLogger, typeof(ILogger)) : argument));
            };

            container.TryRegister<Func<CancellationTokenSource>>(() => () => new CancellationTokenSource(), Lifestyle.Singleton);
            // Tasks run from a screen report there (their callbacks), so their action only logs.
            container.TryRegister<IGCITaskAction, LogAction>(Lifestyle.Singleton);
        }
    }
}

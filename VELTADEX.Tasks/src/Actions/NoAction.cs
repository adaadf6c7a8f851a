/*
 * Placeholder action: Run ignores its arguments, has no side effects and always returns true.
 */
namespace VELTADEX.Tasks.Actions
{
    using Serilog;
    using System;

    public class NoAction : IGCITaskAction
    {
        private static readonly ILogger log = Log.ForContext<NoAction>();

        public Action<string> ExternalAction { get; set; }

        public bool Run(string context, string reportee, string data)
        {
            return true;
        }
    }
}

/*
 * Action that writes the context, recipient and data as one message to both the Serilog log and
 * the console, then always reports success.
 */
namespace VELTADEX.Tasks.Actions
{
    using Serilog;
    using System;

    public class LogAction : IGCITaskAction
    {
        private static readonly ILogger log = Log.ForContext<LogAction>();

        public Action<string> ExternalAction { get; set; }

        public bool Run(string context, string reportee, string data)
        {
            var str = $"Despoletada tarefa {context} para {reportee} com os dados {data}";

            log.Information(str);
            Console.WriteLine(str);
            return true;
        }
    }
}

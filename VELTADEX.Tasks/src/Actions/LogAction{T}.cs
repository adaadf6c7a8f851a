/*
 * Writes one line naming the context, reportee and data to Serilog and to the console, and always
 * reports success.
 */
using Serilog;
using System;

namespace VELTADEX.Tasks.Actions
{
    public class LogAction<T> : IGCITaskAction<T>
    {
        private static readonly ILogger log = Serilog.Log.ForContext<LogAction<T>>();

        public Action<string> ExternalAction { get; set; }

        public bool Run(string context, string reportee, T data)
        {
            // A null data value is printed as <null> instead of throwing.
            var msg = $"Despoletada tarefa {context} para {reportee} com os dados {data?.ToString() ?? "<null>"}";
            log.Information(msg);

            Console.WriteLine(msg);
            return true;
        }
    }
}

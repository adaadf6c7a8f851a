/*
 * Builds an HTML report with one row per DividaView returned by DividaController.GetReportDividas
 * and passes it to the injected action with a fixed subject and recipient. LoadAsync fetches the
 * list and must run before RunAsync. No conditional registration names this task, so the container
 * supplies the fallback MailScheduleQueueAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using VELTADEX.Controllers;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.Tasks.Actions;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Tasks
{
    public class TaskChargeFullfilmentAlerts : IGCITask
    {
        private readonly IGCITaskAction action;
        private List<DividaView> alertas;

        public TaskChargeFullfilmentAlerts(IGCITaskAction action)
        {
            this.action = action;
            
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading TaskChargeFullfilmentAlerts");

            try
            {
                // The list comes synchronously from a static controller method; any exception it
                // throws is logged, and LoadAsync returns false.
                alertas = DividaController.GetReportDividas();

                log.Debug("Loaded TaskChargeFullfilmentAlerts");

                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running TaskChargeFullfilmentAlerts");
            try
            {
                string tableStart =
@"
<table style='width: 100%; table-layout: fixed;'>
    <thead style='font-size: 80%;'>
        <tr style='background-color: lightgray;'>
            <th>Condomínio</th>
            <th>Pagador</th>
        <tr>
    </thead>
    <tbody style='font-size: 60%;'>";

                StringBuilder sb = new StringBuilder();
                sb.Append(tableStart);

                string style = string.Empty;

                // Rows are sorted by the string form of Condominio, then by the payer's Nome. Each
                // alert needs a non-null Pagador, or the catch block makes RunAsync return false.
                foreach (var alerta in alertas.OrderBy(sel => sel.Condominio.ToString()).ThenBy(sel => sel.Pagador.Nome).ToList())
                {
                    // Every row gets the same white background.
                    style = @" style='background-color: white;'";

                    sb.AppendLine(
$@"<tr{style}>
    <td style='border: solid 1px #000000;'>{alerta.Condominio}</td>
    <td style='border: solid 1px #000000;'>{alerta.Pagador.Nome}</td>
</tr>");

                    log.Debug("Appending alert for TaskChargeFullfilmentAlerts");
                }

                sb.Append("</tbody></table>");

                // The table is wrapped in a full HTML document with a centered heading. This body
                // is both sent and passed to the success callback.
                string messageBody = $"<!DOCTYPE html><html><head><meta http-equiv='X-UA-Compatible' content='IE=edge,chrome=1'></head><body style='line-height: 1.4em;'><h3 style='text-align: center'>Relatório de Cobranças resolvidas</h3>{sb.ToString()}</body></html>";

                // An empty list or a missing action only logs; nothing is sent, yet RunAsync still
                // returns true.
                if (alertas.Count == 0 || action == null)
                {
                    log.Information("Sem alertas a tratar");
                }
                else
                {
                    // The action receives the subject, the recipient and the HTML body. Its
                    // boolean result decides which callback runs, and in both cases the count is
                    // logged and true is returned.
                    if (action.Run("Alertas pendentes", "geral@condominios.example", messageBody))
                    {
                        successCallback?.Invoke(messageBody);

                        log.Debug("Action completed for TaskChargeFullfilmentAlerts");
                    }
                    else
                    {
                        errorCallback?.Invoke("Alerta despoletado sem sucesso");
                        log.Debug("No action ran for TaskChargeFullfilmentAlerts");
                    }

                    log.Information($"Tratados {alertas.Count} alertas");
                }
                
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public IGCITaskReporter Report
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        private static readonly ILogger log = Log.ForContext(typeof(TaskChargeFullfilmentAlerts));
    }
}

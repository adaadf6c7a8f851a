/*
 * Builds one HTML report per technician listing that technician's delayed maintenance
 * interventions, and hands each report to the injected action. LoadAsync must run first. It
 * fetches technicians, active commonholds, priorities and statuses once, then collects each
 * technician's delayed interventions into alertas, keeping only technicians that have at least
 * one. RunAsync reads that list, renders a table per technician and passes it to action.Run with
 * the address from GetEmailAsync. Both methods log any exception caught in their try block and
 * return false.
 */
using VELTADEX.DTO;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Tasks.Actions;
using VELTADEX.Tasks.Models;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using VELTADEX.Interfaces;

namespace VELTADEX.Tasks
{
    public class TaskInterventionAlerts : IGCITask
    {
        static readonly ILogger log = Serilog.Log.ForContext(typeof(TaskInterventionAlerts));

        private readonly IInterventionService interventionService;
        private readonly ITechnicianService technicianService;
        private readonly IMaintenancePriorityService maintenancePriorityService;
        private readonly IMaintenanceStatusService maintenanceStatusService;
        private readonly ICondominioService serviceCondominio;
        private readonly IGCITaskAction action;
        /// <summary>
        /// Filled by LoadAsync and read by RunAsync. It stays null until LoadAsync has run, so a
        /// RunAsync call made first fails inside its try and returns false.
        /// </summary>
        private List<InterventionReport> alertas;

        public TaskInterventionAlerts(
            IInterventionService interventionService,
            ITechnicianService technicianService,
            IMaintenancePriorityService priorityService,
            IMaintenanceStatusService statusService,
            ICondominioService condominioService,
            IGCITaskAction action)
        {
            this.interventionService = interventionService;
            this.technicianService = technicianService;
            this.serviceCondominio = condominioService;
            this.maintenancePriorityService = priorityService;
            this.maintenanceStatusService = statusService;
            this.action = action;
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading TaskInterventionAlerts");

            try
            {
                // Recreated on each load, so a second LoadAsync replaces the previous results
                // instead of appending to them.
                alertas = new List<InterventionReport>();

                // Lookup lists are fetched once up front and then matched in memory for every
                // intervention, instead of being queried per row.
                var technicians = await technicianService.ListAsync();
                var commonholds = await serviceCondominio.GetCondominios(CondominioKey.EstadoCondominio.Ativo);
                var priorities = await maintenancePriorityService.ListAsync();
                var statuses = await maintenanceStatusService.ListAsync();

                foreach (var technician in technicians)
                {
                    var email = await technicianService.GetEmailAsync(technician.Id);

                    // AgeInDays counts whole elapsed days: an intervention created 3 days and 20
                    // hours ago gives 3. A missing commonhold, priority or status match leaves
                    // that text null through ?. instead of throwing. Because commonholds holds
                    // only active ones, an intervention on an inactive commonhold gets a null
                    // Commonhold.
                    var interventions = (await interventionService.FindDelaysAsync(technician.Id))
                        .Select(sel => new InterventionListViewModel()
                        {
                            Id = sel.Id,
                            AgeInDays = (DateTime.Now - sel.CreatedOn).Days,
                            Commonhold = commonholds.FirstOrDefault(x => x.ID == sel.CommonholdId)?.ToString(),
                            PriorityId = sel.PriorityId,
                            Priority = priorities.FirstOrDefault(x => x.Id == sel.PriorityId)?.Name,
                            Status = statuses.FirstOrDefault(x => x.Id == sel.StatusId)?.Name,
                            Observations = sel.InitialObservations,
                        })
                        .ToList();


                    //create an object with technicians and alerts
                    if (interventions.Count > 0)
                    {
                        // Tag holds the address from GetEmailAsync, which RunAsync passes as the
                        // recipient argument of action.Run.
                        alertas.Add(new InterventionReport()
                        {
                            Technician = new VELTADEXKey<int>() { ID = technician.Id, Nome = technician.Name, Tag = email },
                            Interventions = interventions
                        });
                    }
                }
                log.Debug("Loaded TaskInterventionAlerts");

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running TaskInterventionAlerts");

            try
            {
                // Header markup shared by every technician's table; each technician gets a fresh
                // builder that starts from it.
                string tableStart = @"
<table style='width: 100%; table-layout: fixed;'>
    <thead style='font-size: 80%;'>
        <tr style='background-color: lightgray;'>
            <th style='width: 30%'>Condomínio</th>
            <th style='width: 10%'>Prioridade</th>
            <th style='width: 10%'>Estado</th>
            <th style='width: 10%'>Atraso</th>
            <th style='width: 40%'>Observações</th>
        <tr>
    </thead>
    <tbody style='font-size: 60%;'>";

                foreach (InterventionReport item in alertas)
                {
                    StringBuilder rowsBuilder = new StringBuilder();
                    rowsBuilder.Append(tableStart);

                    // Sort order is commonhold name ascending, then highest PriorityId first, then
                    // oldest first. For example, two rows with the same commonhold and priority
                    // and ages 12 and 5 appear as 12, then 5.
                    foreach (var intervention in item.Interventions
                        .OrderBy(sel => sel.Commonhold)
                        .ThenByDescending(sel => sel.PriorityId)
                        .ThenByDescending(sel => sel.AgeInDays)
                        .ToList())
                    {
                        var rowTypeString = $" style='background-color: white;'";
                        // Free text goes through WebUtility.HtmlEncode so characters such as < or
                        // & in observations cannot break the markup. AgeInDays is an int and is
                        // written as is.
                        rowsBuilder.AppendLine(
                        $@"
        <tr{rowTypeString}>
            <td style='border: solid 1px #000000;'>{WebUtility.HtmlEncode(intervention.Commonhold)}</td>
            <td style='border: solid 1px #000000;'>{WebUtility.HtmlEncode(intervention.Priority)}</td>
            <td style='border: solid 1px #000000;'>{WebUtility.HtmlEncode(intervention.Status)}</td>
            <td style='text-align: right; border: solid 1px #000000;'>{intervention.AgeInDays}</td>
            <td style='border: solid 1px #000000;'>{WebUtility.HtmlEncode(intervention.Observations)}</td>
        </tr>");
                        log.Debug("Appending alert for TaskInterventionAlerts");
                    }

                    rowsBuilder.Append(
                    @"
    </tbody>
</table>"
                    );

                    string content = $"<!DOCTYPE html><html><head><meta http-equiv='X-UA-Compatible' content='IE=edge,chrome=1'></head>" +
                    $"<body style='line-height: 1.4em;'>" +
                        $"<h3 style='text-align: center'>Alerta de Atrasos de Serviço</h3>" +
                        $"<h4>{WebUtility.HtmlEncode(item.Technician.Nome)},</h4><br/>" +
                        $"Foram detectados os seguintes atrasos nos serviços a si atríbuidos:<br/>" +
                        $"{rowsBuilder.ToString()}" +
                    $"</body></html>";

                    // With no action, the whole run ends with true at the first technician, before
                    // any report is handed off.
                    if (action == null)
                    {
                        log.Information($"Sem alertas a tratar");
                        return true;
                    }

                    // A failed hand-off stops the loop and returns false, so technicians later in
                    // the list get no report this run; reports already sent stay sent.
                    if (action.Run("Atrasos de Serviço", item.Technician.Tag, content))
                    {
                        successCallback?.Invoke(content);
                        log.Debug("Action completed for TaskInterventionAlerts");
                    }
                    else
                    {
                        errorCallback?.Invoke("Alerta despoletado sem sucesso");
                        log.Debug("No action ran for TaskInterventionAlerts");
                        return false;
                    }
                }

                log.Debug("Ran TaskInterventionAlerts");

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public IGCITaskReporter Report { get; set; }

        /// <summary>
        /// Pairs a technician key with that technician's delayed interventions, as built by
        /// LoadAsync.
        /// </summary>
        class InterventionReport
        {
            public VELTADEXKey<int> Technician { get; set; }
            public List<InterventionListViewModel> Interventions { get; set; }
        }
    }
}

/*
 * Mails HTML reports of active litigations every six months, on the day that matches their start
 * date. LoadAsync fetches active litigations and keeps those whose start day and month match
 * today, or fall six months later. It resolves each commonhold's key through a per-load cache and
 * groups the rows by commonhold id into _alertas. RunAsync then builds one HTML table per
 * commonhold, sorted by start date, passes it to the injected string action, and reports each
 * outcome to the callbacks. With a null action, RunAsync returns true without sending anything.
 */
using VELTADEX.UTL;
using VELTADEX.Entities.Search;
using System;
using Serilog;
using VELTADEX.Tasks.Actions;
using VELTADEX.Interfaces;
using VELTADEX.Controllers.Litigations;
using System.Collections.Generic;
using VELTADEX.Entities.Litigations;
using VELTADEX.DTO;
using System.Threading.Tasks;
using System.Linq;
using System.Text;

namespace VELTADEX.Tasks
{
    public class TaskLitigationAlerts : IGCITask
    {
        private readonly ILogger log;
        private readonly ILogger alertLog;
        private readonly LitigationService serviceLitigations;
        private readonly ICondominioService serviceCondominio;
        private readonly IGCITaskAction<string> action;
        /// <summary>
        /// Built in LoadAsync; RunAsync sends one mail per group. RunAsync reads it before its try
        /// block, so a successful LoadAsync has to come first.
        /// </summary>
        private ILookup<string, LitigationReport> _alertas;

        public TaskLitigationAlerts(ILogger logger, ILogger alertLogger, LitigationService litigationService, ICondominioService condominioService, IGCITaskAction<string> action)
        {
            serviceLitigations = litigationService;
            serviceCondominio = condominioService;
            this.action = action;
            log = logger;
            alertLog = alertLogger;
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading {ClassName}", nameof(TaskLitigationAlerts));

            try
            {
                // carregar alertas - todos os dossiers com processos abertos
                var filter = new SearchFilter() { CommonholdId = null };
                // Restricts the search to litigations whose Active value is true.
                filter.AddOrUpdate(nameof(Litigation.Active), true);

                // Taken once, so every litigation is compared against the same moment.
                var now = DateTime.Now;
                var alertas = await serviceLitigations.GetLitigationsAsync(filter).ConfigureAwait(false);

                // This filter is lazy; it runs when ToLookup enumerates below.
                alertas = alertas.Where(x => IsHalfYearAnniversary(x, now));

                // The cache lives only for this load, so commonhold keys are fetched afresh on
                // each LoadAsync.
                var commonholdCache = new Dictionary<string, CondominioKey>();

                // ToLookup enumerates at once, so the commonhold service calls happen here, inside
                // the try block.
                _alertas = alertas.ToLookup(sel => sel.CommonholdId,
                           x => new LitigationReport()
                           {
                               Commonhold = GetCommonhold(commonholdCache, x.CommonholdId),
                               Description = x.Description,
                               Litigator = x.Litigator.Name,
                               StartDate = x.StartDate,
                               Value = x.Value
                           });

                log.Debug("Loaded {ClassName}", nameof(TaskLitigationAlerts));
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Matches the start day in the start month and in the month six months later, in any year.
        /// A start on day 15 of month 3 matches on day 15 of months 3 and 9. For a start on day 31,
        /// a paired month that has no day 31 is never matched.
        /// </summary>
        private static bool IsHalfYearAnniversary(Litigation x, DateTime now)
        {
            if (now.Day == x.StartDate.Day &&
                (now.Month == x.StartDate.Month ||
                 now.Month == x.StartDate.AddMonths(6).Month))
                return true;

            return false;
        }

        /// <summary>
        /// Blocks on the async service call because it runs inside the synchronous ToLookup
        /// projection. The result is stored under the returned key's ID, so later requests for that
        /// ID are served from the dictionary without a service call.
        /// </summary>
        private CondominioKey GetCommonhold(Dictionary<string, CondominioKey> cache, string commonholdId)
        {
            if (cache.ContainsKey(commonholdId))
            {
                return cache[commonholdId];
            }

            var item = serviceCondominio.GetCondominioKey(commonholdId).GetAwaiter().GetResult();
            cache.Add(item.ID, item);
            return item;
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running {ClassName}", nameof(TaskLitigationAlerts));
            if (action == null)
            {
                log.Debug("No action for {ClassName}", nameof(TaskLitigationAlerts));
                return true;
            }

            // Ends early with success when the load selected nothing, writing to both loggers.
            if (!_alertas.Any())
            {
                log.Information("No alerts to process for {ClassName}", nameof(TaskLitigationAlerts));
                alertLog.Information("Sem alertas de contenciosos activos contra condomínio a processar");
                return true;
            }

            try
            {
                // The shared opening of the table. Each commonhold's body starts with its own
                // copy, then its rows and the closing tags.
                const string tableHeader = "\r\n<table style='width: 100%; table-layout: fixed;'>\r\n    " +
                                           "<thead style='font-size: 80%;'>\r\n        <tr style='background-color: lightgray;'>\r\n            " +
                                           "<th>Condomínio</th>\r\n            " +
                                           "<th>Descrição</th>\r\n            " +
                                           "<th>Litigante</th>\r\n            " +
                                           "<th>Data Início</th>\r\n            " +
                                           "<th>Valor</th>\r\n        <tr>\r\n    </thead>\r\n    " +
                                           "<tbody style='font-size: 60%;'>";
                foreach (var alertasCommonhold in _alertas)
                {
                    if (!alertasCommonhold.Any())
                    {
                        log.Information("No alerts to process for {ClassName} on commonhold '{commonhold}'", nameof(TaskLitigationAlerts), alertasCommonhold.Key);
                        alertLog.Information($"Sem alertas de contenciosos activos contra condomínio '{alertasCommonhold.Key}' a processar");
                        continue;
                    }


                    var body = new StringBuilder();
                    body.Append(tableHeader);
                    // Rows are ordered by start date, with ties broken by litigator name. This
                    // query is enumerated again for the count logged after sending.
                    var all = alertasCommonhold.OrderBy(sel => sel.StartDate).ThenBy(sel => sel.Litigator);
                    foreach (var alerta in all)
                    {
                        var style = " style='background-color: white;'";
                        // Values go into the HTML as they are. StartDate is written as yyyy-MM-dd,
                        // and Value in the current culture's currency format with two decimals.
                        body.AppendLine($"<tr{style}>\r\n" +
                                        $"<td style='border: solid 1px #000000;'>{alerta.Commonhold.Nome}</td>\r\n" +
                                        $"<td style='border: solid 1px #000000;'>{alerta.Description}</td>\r\n" +
                                        $"<td style='border: solid 1px #000000;'>{alerta.Litigator}</td>\r\n" +
                                        $"<td style='border: solid 1px #000000;'>{alerta.StartDate.ToString("yyyy-MM-dd")}</td>\r\n" +
                                        $"<td style='text-align: right; width: 10%; border: solid 1px #000000;'>{alerta.Value:C2}</td>\r\n" +
                                        $"</tr>");
                    }
                    log.Debug("Appending alert for {ClassName}", nameof(TaskLitigationAlerts));

                    body.Append("</tbody></table>");

                    // Wraps the table in a complete HTML document under a centred title.
                    string mailBody = $"\r\n<!DOCTYPE html>\r\n<html>\r\n<head><meta http-equiv='X-UA-Compatible' content='IE=edge,chrome=1'></head>\r\n" +
                                      $"<body style='line-height: 1.4em;'><h3 style='text-align: center'>Relatório de Contenciosos activos contra condomínio</h3>{body}</body>\r\n</html>";

                    // Every commonhold's report uses the context "Alertas pendentes" and the same
                    // fixed general mailbox as the reportee.
                    if (action.Run("Alertas pendentes", "geral@condominio.example", mailBody))
                    {
                        log.Debug("Action completed for {ClassName}", nameof(TaskLitigationAlerts));
                        // On success the callback receives the whole HTML body; the error path
                        // gets a fixed message.
                        successCallback?.Invoke(mailBody);
                    }
                    else
                    {
                        log.Debug("No action ran for {ClassName}", nameof(TaskLitigationAlerts));
                        errorCallback?.Invoke("Alerta despoletado sem sucesso");
                    }

                    log.Information("{Count} alerts processed for {ClassName} on commonhold '{Commonhold}'", all.Count(), nameof(TaskLitigationAlerts), alertasCommonhold.Key);
                    alertLog.Information($"Contenciosos processados com sucesso para condominio '{alertasCommonhold.Key}'");
                }

                return true;
            }
            catch (Exception ex)
            {
                // An exception stops the remaining commonholds; reports already handed to the
                // action stay sent.
                log.Error(ex);
                alertLog.Warning("Contenciosos processados com erro");
                return false;
            }
        }

        public IGCITaskReporter Report { get; set; }

        /// <summary>
        /// One litigation row with its resolved commonhold key, built in LoadAsync and read when
        /// the HTML table is written.
        /// </summary>
        private class LitigationReport
        {
            public CondominioKey Commonhold { get; set; }

            public string Litigator { get; set; }

            public string Description { get; set; }

            public decimal Value { get; set; }

            public DateTime StartDate { get; set; }
        }
    }
}

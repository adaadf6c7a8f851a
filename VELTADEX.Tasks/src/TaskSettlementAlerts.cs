/*
 * Finds, for the previous calendar month, each commonhold holder whose payments fall short of what
 * is owed, and sends one HTML summary of all of them through the injected action. LoadAsync must
 * run first. It groups last month's settlements by commonhold and holder, compares receipts plus
 * credits with settled amounts plus the monthly value, and stores each shortfall in _alertas.
 * RunAsync renders those entries as a single table and calls action.Run once when there is at
 * least one. It then adds one SettlementAlertLog entry describing the outcome to the list returned
 * by GetAll.
 */
using VELTADEX.Controllers;
using VELTADEX.Controllers.Settlements;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.Entities.Settlements;
using VELTADEX.Interfaces;
using VELTADEX.Services;
using VELTADEX.Services.Charges;
using VELTADEX.Services.Settlements;
using VELTADEX.Tasks.Actions;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace VELTADEX.Tasks
{
    public class TaskSettlementAlerts : IGCITask
    {
        static readonly ILogger log = Serilog.Log.ForContext(typeof(TaskSettlementAlerts));

        private readonly SettlementAlertLogService serviceAlertLogs;
        private readonly SettlementService serviceSettlements;
        private readonly ICondominioService serviceCondominio;
        private readonly IGCITaskAction action;
        private List<SettlementReport> _alertas;
        
        public TaskSettlementAlerts(
            SettlementAlertLogService settlementAlertLogService, 
            SettlementService settlementService,
            ICondominioService condominioService,
            IGCITaskAction action)
        {
            this.serviceAlertLogs = settlementAlertLogService;
            this.serviceSettlements = settlementService;
            this.serviceCondominio = condominioService;
            this.action = action;
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading TaskSettlementAlerts");
            try
            {
                var now = DateTime.Now;
                // Previous-month bounds: a run on any day of March covers the first through the
                // last day of February, extended by ToDayEnd. A January run rolls back to December
                // of the previous year through AddMonths(-1).
                DateTime lastMonthStart = new DateTime(now.Year, now.Month, 1).AddMonths(-1).Date;
                DateTime lastMonthEnd = lastMonthStart.AddDays(DateTime.DaysInMonth(lastMonthStart.Year, lastMonthStart.Month) - 1).ToDayEnd();

                // Settlements are fetched once for the month; the loop below queries receipts,
                // credits and the monthly value separately for each holder.
                var settlements = serviceSettlements.GetSettlementsSummary(null, lastMonthStart, lastMonthEnd);

                _alertas = new List<SettlementReport>();

                // The anonymous key compares both ids by value, so each commonhold/holder pair is
                // checked once even when it has several settlements.
                foreach (var holderSettlements in settlements.ToLookup(sel => new { sel.CommonholdId, sel.HolderId }))
                {

                    var receiptList = ReciboController.GetTotalHolderReceipts(new SearchFilter()
                    {
                        MinDate = lastMonthStart,
                        MaxDate = lastMonthEnd,
                        CommonholdId = holderSettlements.Key.CommonholdId,
                        HolderId = holderSettlements.Key.HolderId
                    });

                    var creditos = CreditoService.GetCreditos(new SearchFilter()
                    {
                        MinDate = lastMonthStart,
                        MaxDate = lastMonthEnd,
                        CommonholdId = holderSettlements.Key.CommonholdId,
                        HolderId = holderSettlements.Key.HolderId
                    });

                    var mensalidade = MensalidadeController.GetMensalidadePagador(holderSettlements.Key.CommonholdId, holderSettlements.Key.HolderId);

                    var totalRecibos = receiptList.Sum(sel => sel.Valor);
                    var totalCreditos = creditos.Sum(sel => sel.Valor);
                    var devido = holderSettlements.Sum(sel => sel.Ammount);

                    // Alert condition: paid (receipts + credits) is below owed (settled sum +
                    // ValorMensal, which is 0 when no record is found). For example, receipts 100
                    // and credits 20 against settled 80 and monthly 50 gives 120 < 130, so the
                    // pair is reported.
                    if (totalRecibos + totalCreditos < devido + (mensalidade?.ValorMensal ?? 0))
                    {
                        // Display keys are looked up only for holders that will actually be
                        // reported.
                        var condominioKey = await serviceCondominio.GetCondominioKey(holderSettlements.Key.CommonholdId);
                        var pagadorKey = PagadorController.GetPagadorView(holderSettlements.Key.HolderId).GetKey();
                        _alertas.Add(new SettlementReport()
                        {
                            Condominio = condominioKey,
                            Pagador = pagadorKey,
                            Receipts = totalRecibos,
                            Credits = totalCreditos,
                            MonthlyAvg = mensalidade?.ValorMensal ?? 0,
                            Settled = devido,
                        });
                    }
                }

                log.Debug("Loaded TaskSettlementAlerts");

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
            log.Debug("Running TaskSettlementAlerts");

            try
            {
                // Each row fills the Pago column with Receipts + Credits and the Devido column
                // with MonthlyAvg + Settled, each followed by its total.
                string tableStart = 
@"
<table style='width: 100%; table-layout: fixed;'>
    <thead style='font-size: 80%;'>
        <tr style='background-color: lightgray;'>
            <th>Condomínio</th>
            <th>Pagador</th>
            <th>Pago (R + C = TT)</th>
            <th>Devido (M + A = TT)</th>
            <th style='width: 10%'>Diferença</th>
        <tr>
    </thead>
    <tbody style='font-size: 60%;'>";
                StringBuilder rowsBuilder = new StringBuilder();
                rowsBuilder.Append(tableStart);

                // Grouping by commonhold ID keeps all holders of one commonhold together, with
                // rows sorted by holder name inside a group. The groups themselves keep the order
                // in which their first entry appears in _alertas.
                foreach (var group in _alertas.GroupBy(sel => sel.Condominio.ID))
                {
                    var items = group
                        .OrderBy(sel => sel.Condominio.ToString())
                        .ThenBy(sel => sel.Pagador.Nome)
                        .ToList();

                    foreach (var item in items)
                    {
                        var rowTypeString = $" style='background-color: white;'";
                        // The difference is owed minus paid, so it is positive for every listed
                        // entry; with the numbers above it prints 10.00. Amounts use the 0.00
                        // format with the current culture's decimal separator.
                        rowsBuilder.AppendLine(
$@"<tr{rowTypeString}>
<td style='border: solid 1px #000000;'>{WebUtility.HtmlEncode(item.Condominio.ToString())}</td>
<td style='border: solid 1px #000000;'>{WebUtility.HtmlEncode(item.Pagador.Nome)}</td>
<td style='text-align: right; border: solid 1px #000000;'>{item.Receipts:0.00} + {item.Credits:0.00} = {(item.Receipts + item.Credits):0.00}</td>
<td style='text-align: right; border: solid 1px #000000;'>{item.MonthlyAvg:0.00} + {item.Settled:0.00} = {(item.MonthlyAvg + item.Settled):0.00}</td>
<td style='text-align: right; width: 10%; border: solid 1px #000000;'>{(item.MonthlyAvg + item.Settled - (item.Receipts + item.Credits)):0.00}</td>
</tr>");
                    }
                    log.Debug("Appending alert for TaskSettlementAlerts");
                }
                rowsBuilder.Append("</tbody></table>");

                // The report is built even when _alertas is empty, but it is passed on only when
                // there is at least one entry.
                string content = $"<!DOCTYPE html><html><head><meta http-equiv='X-UA-Compatible' content='IE=edge,chrome=1'></head>" +
                    $"<body style='line-height: 1.4em;'><h3 style='text-align: center'>Relatório de Acordos - Mês passado</h3>" +
                    $"{rowsBuilder.ToString()}" +
                    $"</body></html>";

                // Each branch below adds exactly one SettlementAlertLog entry, so every run that
                // reaches this point records its outcome.
                var logs = await serviceAlertLogs.GetAll();

                if (_alertas.Count == 0)
                {
                    log.Information($"Sem alertas a tratar");
                    logs.Add(new SettlementAlertLog() { Date = DateTime.Now, Success = true, Message = "Sem alertas a tratar" });
                }
                else
                {
                    // A missing action still counts as success and is recorded as an alert with no
                    // recipient.
                    if (action == null)
                    {
                        logs.Add(new SettlementAlertLog() { Date = DateTime.Now, Success = true, Message = "Alerta sem destinatário" });
                        log.Debug("No action for TaskSettlementAlerts");
                    }
                    else if (action.Run("Alertas pendentes", "geral@empresa.example", content))
                    {
                        logs.Add(new SettlementAlertLog() { Date = DateTime.Now, Success = true, Message = "Alerta despoletado com sucesso" });
                        log.Debug("Action completed for TaskSettlementAlerts");
                        successCallback?.Invoke(content);
                    }
                    else
                    {
                        logs.Add(new SettlementAlertLog() { Date = DateTime.Now, Success = false, Message = "Alerta despoletado sem sucesso" });
                        log.Debug("No action ran for TaskSettlementAlerts");
                        errorCallback?.Invoke("Alerta despoletado sem sucesso");
                    }

                    log.Information($"Tratados {_alertas.Count} alertas");
                }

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
        /// One reported commonhold/holder pair, holding the amounts paid (Receipts, Credits)
        /// against the amounts owed (Settled, MonthlyAvg).
        /// </summary>
        class SettlementReport
        {
            public PagadorKey Pagador { get; set; }

            public CondominioKey Condominio { get; set; }

            public decimal Receipts { get; set; }

            public decimal Credits { get; set; }

            public decimal Settled { get; set; }

            public decimal MonthlyAvg { get; set; }
        }
    }
}

/*
 * Builds an email digest of equipment contracts nearing expiry. LoadAsync joins the configured
 * alerts to equipment by condominium and contract type. It keeps the pairs whose expiry date,
 * moved back by the alert's lead time in days, falls on or before DateTime.Now.ToDayEnd().
 * RunAsync reads that list, so LoadAsync must have filled it first. RunAsync renders one HTML
 * table per contract type and passes the page to the injected action. Each run records one
 * activation entry with the alert service, whether there was nothing to send, the action succeeded
 * or it failed.
 */
namespace VELTADEX.Tasks
{
    using VELTADEX.Contracts;
    using VELTADEX.DTO.Alertas;
    using VELTADEX.Services.Equipamentos;
    using VELTADEX.Tasks.Actions;
    using VELTADEX.UTL;
    using Serilog;
    using System;
    using System.Linq;
    using System.Text;

    public class TaskAlertasEquipamentos : IGCITask
    {
        /// <summary>
        /// Pairs a matched alert's id with the equipment it fires for.
        /// </summary>
        private class AlertaEquip
        {
            public int AlertaId { get; set; }

            public VELTADEX.DTO.Equipamentos.Equipamento Equipamento { get; set; }
        }

        private static readonly ILogger log = Log.ForContext<TaskAlertasEquipamentos>();
        private readonly IEquipamentoAlertaService serviceAlertas;
        private readonly IEquipamentoService serviceEquipamentos;
        private readonly IGCITaskAction action;

        /// <summary>
        /// Written by LoadAsync and read by RunAsync; it stays null until a load succeeds.
        /// </summary>
        private System.Collections.Generic.List<AlertaEquip> alertas;

        public TaskAlertasEquipamentos(IEquipamentoAlertaService equipamentoAlertaService, IEquipamentoService equipamentoService, IGCITaskAction action)
        {
            this.serviceAlertas = equipamentoAlertaService;
            this.serviceEquipamentos = equipamentoService;
            this.action = action;
        }

        public async System.Threading.Tasks.Task<bool> LoadAsync()
        {
            try
            {
                log.Debug("Loading TaskAlertasEquipamentos");
                var alertas = this.serviceAlertas.GetAlertas();
                var equipamentos = this.serviceEquipamentos.GetEquipamentos();

                // Example: for a contract expiring on the 20th with a lead time of 10 days, the
                // 10th is compared with today's ToDayEnd value, so the row appears from the 10th
                // onward. An alert with no matching equipment drops out. An alert matching several
                // equipment items gives one entry per item.
                this.alertas = alertas
                    .Join(equipamentos, a => new { condo = a.Condominio.ID, tipo = a.TipoContratoEquipamento.ID }, e => new { condo = e.Condominio.ID, tipo = e.TipoContrato.ID }, (a, e) => new { a, e })
                    .Where(a => a.e.DataVencimentoContrato.AddDays(-1 * a.a.Antecedencia) <= DateTime.Now.ToDayEnd())
                    .Select(a => new AlertaEquip() { AlertaId = a.a.Id, Equipamento = a.e })
                    .ToList();

                log.Debug("Loaded TaskAlertasEquipamentos");

                return true;
            }
            catch (Exception ex)
            {
                // A failure in either service is logged and reported as false, and the list keeps
                // its earlier value.
                log.Error(ex);
                return false;
            }
        }

        public async System.Threading.Tasks.Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            try
            {
                log.Debug("Running TaskAlertasEquipamentos");
                // This header starts every table and leaves tbody open for the rows appended
                // below.
                var headerString = @"
<table style='width: 100%'>
    <thead style='font-size: 120%;'>
        <tr style='background-color: yellowgreen;'>
            <th style='width: 20%'>Condomínio</th>
            <th style='width: 20%'>Equipamento</th>
            <th style='width: 20%'>Tipo Equipamento</th>
            <th style='width: 20%'>Data Vencimento</th>
            <th style='width: 20%'>Fornecedor</th>
        <tr>
    </thead>
    <tbody>";
                var sb = new StringBuilder();

                // Produces one table per contract type id. Within a table, rows are sorted by
                // condominium id and then by equipment name.
                foreach (var group in this.alertas.GroupBy(sel => sel.Equipamento.TipoContrato.ID))
                {
                    log.Debug("Appending alert for TaskAlertasEquipamentos");
                    sb.Append(headerString);

                    var ordered = group.OrderBy(sel => sel.Equipamento.Condominio.ID).ThenBy(sel => sel.Equipamento.Nome).ToList();

                    for (var i = 0; i < ordered.Count; i++)
                    {
                        var alert = ordered[i];
                        // Row colours alternate by index within each table: 0 white, 1 skyblue, 2
                        // white.
                        var className = $" style='background-color: {(i % 2 == 0 ? "white" : "skyblue")};'";

                        // ToShortDateString formats the expiry date in the current culture.
                        sb.AppendLine($"<tr{className}><td style='width: 20%'>{alert.Equipamento.Condominio.Nome}</td><td style='width: 20%'>{alert.Equipamento.Descricao}</td><td style='width: 20%'>{alert.Equipamento.TipoContrato.Nome}</td><td style='width: 20%'>{alert.Equipamento.DataVencimentoContrato.ToShortDateString()}</td><td style='width: 20%'>{alert.Equipamento.Fornecedor.Nome}</td></tr>");
                    }

                    sb.Append("</tbody></table>");
                }

                // The page is built even with no alerts, but it is only sent when at least one
                // alert exists and an action is present.
                var html = $"<!DOCTYPE html><html><head><meta http-equiv='X-UA-Compatible' content='IE=edge,chrome=1'></head><body>{sb.ToString()}</body></html>";

                // With no alerts or no injected action, nothing is sent, yet a successful
                // activation is still recorded.
                if (!this.alertas.Any() || this.action == null)
                {
                    log.Information("Sem alertas a tratar");
                    this.serviceAlertas.RegistaActivacaoAlerta(null, true, "Sem alertas a tratar");
                }
                else
                {
                    // The subject and recipient are fixed here. The action decides how they are
                    // used; MailAction, for example, swaps the recipient for the test address in
                    // debug mode.
                    if (this.action.Run("Alertas pendentes", "geral@condominios.example", html))
                    {
                        this.serviceAlertas.RegistaActivacaoAlerta(null, true, "Alerta despoletado com sucesso");
                        successCallback?.Invoke(html);
                        log.Debug("Action completed for TaskChargeFullfilmentAlerts");
                    }
                    else
                    {
                        this.serviceAlertas.RegistaActivacaoAlerta(null, false, "Alerta despoletado sem sucesso");
                        errorCallback?.Invoke("Alerta despoletado sem sucesso");
                        log.Debug("No action ran for TaskAlertasEquipamentos");
                    }

                    // Logged in both branches, so the count includes runs where the action failed.
                    log.Information($"Tratados {this.alertas.Count} alertas");
                }

                log.Debug("Ran TaskAlertasEquipamentos");
                // Returns true even when the action failed. That outcome is reported only through
                // errorCallback and the activation record, and false comes only from an exception.
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public IGCITaskReporter Report { get; set; }
    }
}

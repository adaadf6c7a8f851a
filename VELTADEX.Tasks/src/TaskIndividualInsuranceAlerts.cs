/*
 * Reminds unit holders about missing or lapsed individual insurance. LoadAsync keeps the policies
 * from GetExpired whose month bucket matches the current month. RunAsync groups those policies by
 * holder and, for each holder, generates a PDF from the policies and fixed explanatory text,
 * attaches it to a MailMessage and hands it to the injected mail action. LoadAsync must run first
 * because it fills the _alertas list that RunAsync reads. Each holder's outcome goes to the
 * optional callbacks, and one summary line goes to the separate alert logger.
 */
using VELTADEX.Controllers.Insurance;
using VELTADEX.Controllers.Services;
using VELTADEX.Entities.Insurance;
using VELTADEX.Entities.Search;
using VELTADEX.Tasks.Actions;
using VELTADEX.Tasks.Models;
using VELTADEX.Reports.DTO;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VELTADEX.Reports.Generators;
using VELTADEX.UTL;

namespace VELTADEX.Tasks
{
    public class TaskIndividualInsuranceAlerts : IGCITask
    {
        private readonly ILogger log;
        private readonly ILogger alertLog;
        private readonly IndividualInsuranceService serviceIndividualInsurance;
        private readonly Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory;
        private readonly IGCITaskAction<MailMessage> action;
        /// <summary>
        /// Set by LoadAsync and read by RunAsync. Without a prior successful load it is null, the
        /// GroupBy in RunAsync throws, and the run returns false.
        /// </summary>
        private List<IndividualInsurancePolicy> _alertas;

        public TaskIndividualInsuranceAlerts(ILogger logger,
            ILogger alertLogger,
            IndividualInsuranceService individualInsuranceService,
            Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory,
            IGCITaskAction<MailMessage> action)
        {
            serviceIndividualInsurance = individualInsuranceService;
            this.reportGeneratorFactory = reportGeneratorFactory;
            this.action = action;
            log = logger;
            alertLog = alertLogger;
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading {ClassName}", nameof(TaskIndividualInsuranceAlerts));

            try
            {
                // Without an expiration date the holder id is used as the bucket value instead, so
                // such a holder with a non-negative id comes up in two fixed months of every year.
                _alertas = serviceIndividualInsurance.GetExpired()
                    .Where(x => IsItTimeToUse(x.PolicyExpirationDate?.Month ?? x.HolderId)).ToList();

                log.Debug("Loaded {ClassName}", nameof(TaskIndividualInsuranceAlerts));
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Buckets months by their remainder modulo 6, so each value matches in two months six
        /// apart. In month 8, 8 % 6 = 2, so expiration months 2 and 8 match, and so does holder id
        /// 14.
        /// </summary>
        private static bool IsItTimeToUse(int value)
        {
            int hValue = DateTime.Now.Month % 6;
            return value % 6 == hValue;
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running {ClassName}", nameof(TaskIndividualInsuranceAlerts));
            if (action == null)
            {
                log.Debug("No action for {ClassName}", nameof(TaskIndividualInsuranceAlerts));
                return true;
            }

            try
            {
                // The factory receives null as its cancellation source, and one generator serves
                // every holder in this run.
                var reportGenerator = reportGeneratorFactory(null);

                // One mail per holder: all of a holder's selected policies go into a single report
                // and a single message.
                foreach (var consolidatedAlerta in _alertas.GroupBy(sel => sel.HolderId))
                {
                    log.Debug("Appending alert for {ClassName}", nameof(TaskIndividualInsuranceAlerts));

                    if (!consolidatedAlerta.Any())
                    {
                        log.Information("No alerts to process for holder {HolderId} in {ClassName}", consolidatedAlerta.Key, nameof(TaskIndividualInsuranceAlerts));
                        continue;
                    }


                    // The recipients and addressee name come only from the group's first policy.
                    // The attorney is used when AttourneyId is set, and the holder otherwise; the
                    // other policies in the group do not change them.
                    var alerta = consolidatedAlerta.First();
                    var contacts = alerta.AttourneyId != null
                        ? alerta.AttourneyContacts
                        : alerta.HolderContacts;
                    var name = alerta.AttourneyId != null
                        ? alerta.AttourneyName
                        : alerta.HolderName;

                    // This fixed text goes into the generated PDF; the mail body below is
                    // separate.
                    var reportBody = "Exmo. Sr.\r\n\r\n" +
                                     "As frações registadas em seu nome à presente data não possuem comprovativos de seguro individual, pelo que deve proceder ao envio do comprovativo à administração do condomínio através de email para geral@condominio.example ou depósito na caixa de correio do condomínio caso exista.\r\n" +
                                     "Recorda-se que é considerado comprovativo de seguro válido o documento que possua o nome da companhia de seguros, nº apólice, local seguro, tomador do seguro, valor do capital, valor do prémio, data do pagamento e validade do seguro.\r\n" +
                                     "Caso não efetue o comprovativo de seguro, a Administração poderá proceder à realização do seguro da fração, de acordo com as condições financeiras do condomínio, ficando com o direito de reaver o respetivo prémio, de acordo com o já referido artigo 1429º do Código Civil.";

                    // When any recipient equals the general mailbox address, ignoring case, a
                    // short anomaly notice replaces the request for payment proof.
                    var mailBody = contacts.Any(x => string.Equals(x, "geral@condominio.example", StringComparison.InvariantCultureIgnoreCase))
                        ? "Exmo. Sr.\r\n\r\nVerifica-se que existe alguma anomalia no comprovativo de seguro por favor verifique a situação."
                        : $"Junto segue relação de seguros caducados ou sem registo para {alerta.HolderName} à data de {DateTime.Now:dd/MM/yyyy}.\n" +
                          "\n" +
                          "Pede-se que envie comprovativos de pagamento destes para a Administração em resposta a este email.";

                    // This lazy projection is enumerated by the report generator. HolderName on
                    // every row is the chosen addressee name, so it shows the attorney when there
                    // is one.
                    var reportRows = consolidatedAlerta.Select(x => new SegurosExpiradosReport()
                    {
                        CommonholdName = x.CommonholdName,
                        CommonholdAddress = x.CommonholdAddress,
                        CommonholdVATNumber = x.CommonholdVATNumber,
                        HolderName = name,
                        HolderAddress = x.HolderAddress,
                        SpouseName = x.SpouseName,
                        AttourneyName = x.AttourneyName,
                        AttourneyAddress = x.AttourneyAddress,
                        PolicyExpirationDate = x.PolicyExpirationDate,
                        PolicyNumber = x.PolicyNumber,
                        PolicyInsurer = x.PolicyInsurer,
                        UnitName = $"{x.UnitId} - {x.UnitName}"
                    });

                    // The PDF bytes are wrapped in a MemoryStream that travels in the attachment
                    // to the mail action.
                    var data = await reportGenerator.GeraSegurosExpiradosAsync(reportRows, reportBody, false).ConfigureAwait(false);
                    var attachment = new MailAttachment()
                    {
                        Name = "SegurosExpirados.pdf",
                        Data = new System.IO.MemoryStream(data)
                    };

                    // The reportee is the recipients joined with "; ". The subject names the
                    // holder even when the mail goes to the attorney.
                    if (action.Run("Seguros expirados", string.Join("; ", contacts),
                            new MailMessage()
                            {
                                To = contacts,
                                IsBodyHtml = false,
                                Body = mailBody,
                                Subject = $"Seguros multirriscos a cargo de '{alerta.HolderName}' caducados",
                                Attachments = new List<MailAttachment>{ attachment}
                            }))
                    {
                        log.Debug("Action completed for {ClassName}", nameof(TaskIndividualInsuranceAlerts));
                        // A failed action only reaches errorCallback, and the loop goes on to the
                        // remaining holders.
                        successCallback?.Invoke(string.Empty);
                    }
                    else
                    {
                        log.Debug("No action ran for {ClassName}", nameof(TaskIndividualInsuranceAlerts));
                        errorCallback?.Invoke("Alerta despoletado sem sucesso");
                    }
                }

                // The count is the number of policies loaded, not the number of holders mailed.
                log.Information("{Count} alerts processed for {ClassName}", _alertas.Count, nameof(TaskIndividualInsuranceAlerts));
                alertLog.Information("Seguros expirados processados com sucesso");

                return true;
            }
            catch (Exception ex)
            {
                // An exception for any holder stops the loop, so later holders get no mail in this
                // run; mails already handed over stay sent.
                log.Error(ex);
                alertLog.Warning("Seguros expirados processados com erro");
                return false;
            }
        }

        /// <summary>
        /// Reporter slot required by IGCITask; it is not read inside this class.
        /// </summary>
        public IGCITaskReporter Report { get; set; }
    }
}

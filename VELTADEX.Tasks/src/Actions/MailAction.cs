/*
 * Emails the task data to the reportee, with the context as subject and a fixed sender. When debug
 * mode is on, the recipient is replaced by a configured test address. Any failure is logged and
 * reported as false.
 */
namespace VELTADEX.Tasks.Actions
{
    using VELTADEX.Contracts.Email;
    using VELTADEX.Entities;
    using VELTADEX.UTL;
    using Serilog;
    using System;
    using System.Collections.Generic;

    public class MailAction : IGCITaskAction
    {
        private static readonly ILogger log = Log.ForContext<MailAction>();
        private readonly ISmtpClient _smtpClient;

        public MailAction(ISmtpClient smtpClient)
        {
            this._smtpClient = smtpClient;
        }

        public bool Run(string context, string reportee, string data)
        {
            try
            {
                var debugMode = Settings.GetAppSettingDB<bool>("DebugMode");

                // The name comparison ignores case (third argument true) and forces debug mode on
                // whatever the database setting says.
                if (String.Compare(Environment.MachineName, "DESENVOLVIMENTO", true) == 0)
                {
                    debugMode = true;
                }

                // In debug mode with no test address configured, nothing is sent and the action
                // reports failure rather than mailing the real recipient.
                if (debugMode && String.IsNullOrWhiteSpace(Settings.GetAppSettingDB<string>("EmailTestes")))
                {
                    return false;
                }

                if (debugMode)
                {
                    // The test address then fills both parts of the recipient tuple below.
                    reportee = Settings.GetAppSettingDB<string>("EmailTestes");
                }

                this._smtpClient.Send(
                    ("geral@condominios.example", "Condomínios Exemplo - Administração de Condomínios"),
                    new List<(string, string)> { (reportee, reportee) },
                    null, 
                    context, 
                    data, 
                    true);

                log.Information($"Enviado email {context} para {reportee}");
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the settings lookups and from sending both end here, so callers
                // only see false.
                log.Error(ex);
                return false;
            }
        }
    }
}

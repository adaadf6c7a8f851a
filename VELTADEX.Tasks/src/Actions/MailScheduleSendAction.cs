/*
 * Sends a fully described message. The data argument is JSON for a ScheduledMessage, and its
 * sender, recipients, BCC, subject, body, HTML flag and attachments go straight to the SMTP
 * client. The reportee argument is not used, because the recipients come from the message itself.
 */
namespace VELTADEX.Tasks.Actions
{
    using VELTADEX.Contracts.Email;
    using VELTADEX.DTO;
    using VELTADEX.Entities;
    using Newtonsoft.Json;
    using Serilog;
    using System;

    public class MailScheduleSendAction : IGCITaskAction, IDisposable
    {
        private static readonly ILogger log = Log.ForContext<MailScheduleSendAction>();
        private readonly ISmtpClient _smtpClient;
        private bool disposedValue;

        public MailScheduleSendAction(ISmtpClient smtpClient)
        {
            this._smtpClient = smtpClient;
        }

        public bool Run(string context, string reportee, string data)
        {
            try
            {
                // Malformed JSON throws here and falls into the catch. A JSON null gives a null
                // message, which fails on the first member call below and is also caught.
                ScheduledMessage message = JsonConvert.DeserializeObject<ScheduledMessage>(data);

                this._smtpClient.Send(
                    message.GetSender(), 
                    message.GetReceipients(), 
                    message.GetBcc(), 
                    message.Subject, 
                    message.Body,
                    message.IsBodyHtml, 
                    message.GetAttachments());

                log.Information($"Enviado email {message.Subject} para {message.To}");
                return true;
            }
            catch (Exception ex)
            {
                // The context, not the subject, identifies the failed message in the log.
                log.Error($"Error sending mail {context}: {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Only sets the disposed flag; the SMTP client is not disposed by this class.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
    }
}

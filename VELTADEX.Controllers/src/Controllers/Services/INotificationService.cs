using System;
using System.Collections.Generic;
using System.IO;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.UTL.Helper;

namespace VELTADEX.Controllers.Services
{
    /// <summary>
    /// Disposable, so callers should dispose the service when done.
    /// </summary>
    public interface INotificationService : IDisposable
    {
        /// <summary>
        /// Priority defaults to 50; attachments here are keyed strings, not streams.
        /// </summary>
        Result SendMessage(string to, string subject, string body, bool isHtml = false,
            int priority = 50, IDictionary<string, string> attachments = null, DateTime? scheduledDate = null);

        /// <summary>
        /// Multi-recipient overload takes in-memory streams as attachments.
        /// </summary>
        Result SendMessage(IEnumerable<string> to, string subject, string body, bool isHtml = false,
            int priority = 50, IDictionary<string, MemoryStream> attachments = null, DateTime? scheduledDate = null);

        /// <summary>
        /// Envia um email para uma lista de destinatarios pre-definida
        /// </summary>
        Result SendMessageToGeral(string subject, string body, bool isHtml = false);

        /// <summary>
        /// Envia um email para uma lista de destinatarios pre-definida
        /// </summary>
        Result SendMessageToServico(string subject, string body, bool isHtml = false);

        /// <summary>
        /// Progress of queued e-mails.
        /// </summary>
        NotificationProgressView GetProgressEmails();
    }
}

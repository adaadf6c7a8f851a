/*
 * Does not send mail itself: it passes the context and data to the notification service's
 * SendMessageToGeral and returns that result's Success flag. The reportee argument is ignored.
 * Exceptions are logged with the context and turned into false. Disposal holds nothing to release.
 */
namespace VELTADEX.Tasks.Actions
{
    using VELTADEX.Controllers.Services;
    using Serilog;
    using System;

    public class MailScheduleQueueAction : IGCITaskAction, IDisposable
    {
        private static readonly ILogger log = Log.ForContext<MailScheduleQueueAction>();
        private readonly INotificationService serviceNotification;
        private bool disposedValue;

        public MailScheduleQueueAction(INotificationService notificationService)
        {
            this.serviceNotification = notificationService;
        }

        public bool Run(string context, string reportee, string data)
        {
            try
            {
                var msgResult = this.serviceNotification.SendMessageToGeral(context, data, true);
                return msgResult.Success;
            }
            catch (Exception ex)
            {
                log.Error($"Error queueing mail {context}: {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Only marks the instance as disposed; no resources are freed, and repeated calls do
        /// nothing more.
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

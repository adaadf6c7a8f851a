/*
 * Hands the context and the data string to the notification service's SendMessageToGeral call and
 * returns the result's Success flag; the reportee argument is not used. An exception is logged
 * with the context and turned into false. Disposal only sets a flag; no resources are held in the
 * shown code.
 */
using VELTADEX.Contracts;
using VELTADEX.Controllers.Services;
using VELTADEX.Tasks.Actions;
using Serilog;
using System;

namespace VELTADEX.Tasks.Actions
{
    public class MailSimpleScheduleQueueAction : IGCITaskAction<string>, IDisposable
    {
        private static readonly ILogger log = Serilog.Log.ForContext<MailSimpleScheduleQueueAction>();
        private readonly VELTADEX.Controllers.Services.INotificationService serviceNotification;
        private bool disposedValue;

        public MailSimpleScheduleQueueAction(INotificationService notificationService)
        {
            serviceNotification = notificationService;
        }

        public bool Run(string context, string reportee, string data)
        {
            try
            {
                return serviceNotification.SendMessageToGeral(context, data, true).Success;
            }
            catch (Exception e)
            {
                log.Error(e, "Error queueing mail {Context}: {Message}", context, e.Message);
                return false;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}

/*
 * Queues a structured mail message through the notification service. The attachments become a
 * name-to-stream dictionary, and the result's Success flag is returned. Null data and any thrown
 * exception both give false, so the calling task sees failure as a bool and not as an exception.
 */
using VELTADEX.Contracts;
using VELTADEX.Controllers.Services;
using VELTADEX.Tasks.Actions;
using VELTADEX.Tasks.Models;
using Serilog;
using System;
using System.Linq;

namespace VELTADEX.Tasks.Actions
{
    public class MailObjectScheduleQueueAction : IGCITaskAction<MailMessage>
    {
        private static readonly ILogger log = Serilog.Log.ForContext<MailObjectScheduleQueueAction>();
        private readonly VELTADEX.Controllers.Services.INotificationService serviceNotification;

        public MailObjectScheduleQueueAction(INotificationService notificationService)
        {
            serviceNotification = notificationService;
        }

        public bool Run(string context, string reportee, MailMessage data)
        {
            if (data == null)
                return false;

            try
            {
                // Duplicate attachment names, or null Attachments, make ToDictionary throw, and
                // the catch turns that into false.
                return serviceNotification.SendMessage(data.To, data.Subject, data.Body, data.IsBodyHtml, 50, data.Attachments.ToDictionary(x => x.Name, y => y.Data), null).Success;
            }
            catch (Exception e)
            {
                log.Error(e, "Error queueing mail {Context}: {Message}", context, e.Message);
                return false;
            }
        }
    }
}

/*
 * Queues outgoing email instead of delivering it. Each public send method builds a
 * ScheduledMessage through CreateMessage, fills in subject, body, the HTML flag and any
 * attachments, and hands it to SendMail. SendMail serializes the message to JSON and stores it as
 * an Email JobSchedule row with its priority and optional scheduled time. GetProgressEmails reads
 * the same table back and counts those rows by state. Every database call takes a fresh context
 * from the injected factory and disposes it within that call. Errors inside SendMail and
 * CreateMessage are logged and returned as a failed Result rather than thrown.
 */
using VELTADEX.Entities;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using VELTADEX.UTL.Interfaces;
using VELTADEX.UTL.Models;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VELTADEX.Controllers.Services
{
    public class NotificationService : VELTADEX.Services.BaseService, INotificationService, IDisposable
    {
        /// <summary>
        /// The factory is invoked once per database operation, and each context it returns is
        /// disposed within that operation.
        /// </summary>
        private readonly Func<IUTLDbContext> _dbContextFactory;

        public NotificationService(Func<IUTLDbContext> dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        private static readonly ILogger log =
            Serilog.Log.ForContext<NotificationService>();

        public Result SendMessageToGeral(string subject, string body, bool isHtml = false)
        {
            // This method uses a fixed recipient, priority 50, no attachments and no scheduled
            // time. The message fields are set only when CreateMessage succeeded, because
            // otherwise message is null.
            Result createResult = CreateMessage("geral@company.example", out ScheduledMessage message);

            if (createResult.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                return SendMail(message, 50);
            }

            return createResult;
        }

        public Result SendMessageToServico(string subject, string body, bool isHtml = false)
        {
            Result createResult = CreateMessage("servico@company.example", out ScheduledMessage message);

            if (createResult.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                return SendMail(message, 50);
            }

            return createResult;
        }

        public Result SendMessage(string to, string subject, string body, bool isHtml = false, int priority = 50, IDictionary<string, string> attachments = null, DateTime? scheduledDate = null)
        {
            Result createResult = CreateMessage(to, out ScheduledMessage message);

            if (createResult.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                if (attachments != null)
                {
                    // ReadAllBytes sits inside a lazy Select. Each file, named by the dictionary
                    // value and attached under its key, is read when the sequence is enumerated,
                    // for example during serialization in SendMail, and not necessarily on this
                    // line.
                    message.Attachments = attachments.Select(x => new ScheduledMessageAttachment { Name = x.Key, Data = File.ReadAllBytes(x.Value) });
                }

                return SendMail(message, priority, scheduledDate);
            }

            return createResult;
        }

        public Result SendMessage(IEnumerable<string> to, string subject, string body, bool isHtml = false, int priority = 50, IDictionary<string, MemoryStream> attachments = null, DateTime? scheduledDate = null)
        {
            // The recipients are joined into one string, so {"x", "y"} becomes "x; y". An empty
            // sequence gives an empty recipient, and a null one throws before any Result is built.
            Result createResult = CreateMessage(string.Join("; ", to), out ScheduledMessage message);

            if (createResult.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                if (attachments != null)
                {
                    // MemoryStream.ToArray copies the whole buffer regardless of the stream's
                    // current position.
                    message.Attachments = attachments.Select(x => new ScheduledMessageAttachment { Name = x.Key, Data = x.Value.ToArray() });
                }

                return SendMail(message, priority, scheduledDate);
            }

            return createResult;
        }

        /// <summary>
        /// Success here means only that the job row was saved, not that the mail went out.
        /// </summary>
        private Result SendMail(ScheduledMessage message, int priority, DateTime? scheduledDate = null)
        {
            Result retorno = new Result(true);
            try
            {
                string serializedObject = JsonConvert.SerializeObject(message);

                using (var dbContext = _dbContextFactory.Invoke())
                {
                    // Type stores the enum name, which is the "Email" string that
                    // GetProgressEmails filters on. Retries start at 0 with a cap of 5, and once
                    // Retries equals MaxRetries the job is counted under Error instead of Pending.
                    dbContext.JobSchedules.Add(new JobSchedule()
                    {
                        Type = ScheduledMessage.Types.Email.ToString(),
                        Description = message.Subject,
                        MaxRetries = 5,
                        Retries = 0,
                        SerializedObject = serializedObject,
                        CreatedOn = System.DateTime.Now,
                        ScheduledTo = scheduledDate,
                        CreatedBy = "admin",
                        Priority = priority,
                    });
                    // Nothing is written until SaveChanges runs; if it throws, the catch below
                    // returns the exception message in a failed Result.
                    dbContext.SaveChanges();
                }
                log.Information("Notificação enviada com sucesso.");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
            return retorno;
        }

        public ViewModels.NotificationProgressView GetProgressEmails()
        {
            var notificationProgressView = new ViewModels.NotificationProgressView();

            using (var dbContext = _dbContextFactory.Invoke())
            {
                // Pending counts email jobs that are not completed, still have retries left, and
                // are either unscheduled or scheduled at or before now.
                notificationProgressView.Pending =
                    dbContext.JobSchedules
                        // Where we mark the com emails.
                        .Count(x => x.Type == "Email"
                                    // Make sure we have more max retries.
                                    && x.Retries != x.MaxRetries
                                    // Make sure we didn't complete the job.
                                    && !x.Completed
                                    // Filter by scheduled time and current time.
                                    && (x.ScheduledTo == null || x.ScheduledTo <= System.DateTime.Now));

                // These are the same conditions as Pending plus priority 10, so this count is a
                // subset of Pending. Jobs queued with the default priority 50 never appear here.
                notificationProgressView.PriorityPending =
                    dbContext.JobSchedules
                        // Where we mark the com emails.
                        .Count(x => x.Type == "Email"
                                    // Make sure we have more max retries.
                                    && x.Retries != x.MaxRetries
                                    // Make sure we didn't complete the job.
                                    && !x.Completed
                                    // Filter by scheduled time and current time.
                                    && (x.ScheduledTo == null || x.ScheduledTo <= System.DateTime.Now)
                                    // Filter by priority.
                                    && x.Priority == 10);


                // A job with no ScheduledTo fails this comparison and is not counted here; only
                // jobs dated at or after now are counted.
                notificationProgressView.Scheduled =
                    dbContext.JobSchedules
                        // Where we mark the com emails.
                        .Count(x => x.Type == "Email"
                                    // Make sure we have more max retries.
                                    && x.Retries != x.MaxRetries
                                    // Make sure we didn't complete the job.
                                    && !x.Completed
                                    // Filter by scheduled time.
                                    && x.ScheduledTo >= System.DateTime.Now);

                // This counts exhausted email jobs whatever their Completed flag or schedule.
                notificationProgressView.Error =
                    dbContext.JobSchedules
                        // Where we mark the com emails.
                        .Count(x => x.Type == "Email"
                                    // Make sure we have more max retries.
                                    && x.Retries == x.MaxRetries);
            }

            return notificationProgressView;
        }

        private Result CreateMessage(string to, out ScheduledMessage message)
        {
            try
            {
                // The sender comes from a fixed default, and subject, body and attachments are
                // left for the caller to fill in.
                message = new ScheduledMessage()
                {
                    From = Contracts.Email.MailSenders.Default,
                    To = to,
                };

                return new Result(true);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The out parameter must be assigned on every path, so it is set to null here, and
                // callers check Success before touching it.
                message = null;
                return new Result(false, ex.Message);
            }
        }

        /// <summary>
        /// This is empty because contexts are created and disposed per call and no other resource
        /// is held.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

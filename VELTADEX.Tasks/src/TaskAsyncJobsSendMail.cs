/*
 * Sends due email jobs from the JobSchedules table in batches of ten. LoadAsync must run first,
 * because it selects the pending jobs and keeps them in serializedMails. RunAsync then hands each
 * job's serialized payload to the injected action, which the container sets to
 * MailScheduleSendAction. It records the outcome on the job and saves after each job.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using VELTADEX.Tasks.Actions;
using VELTADEX.UTL;
using Newtonsoft.Json;
using Serilog;
using VELTADEX.UTL.Interfaces;
using VELTADEX.UTL.Models;
using VELTADEX.Entities;

namespace VELTADEX.Tasks
{
    public class TaskAsyncJobsSendMail : IGCITask
    {
        private const int BATCH_SIZE = 10;
        private readonly IUTLDbContext context;
        private readonly IGCITaskAction action;
        private IEnumerable<JobSchedule> serializedMails;
        public TaskAsyncJobsSendMail(IUTLDbContext context, IGCITaskAction action)
        {
            this.context = context;
            this.action = action;
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading TaskAsyncJobsSendMail");

            try
            {
                // A job is eligible when it is not completed, is below its retry limit, has type
                // Email and is due now. A null ScheduledTo counts as 1900-01-01, so unscheduled
                // jobs are always due. Lower Priority values go first, then earlier schedules, and
                // at most ten jobs are taken.
                serializedMails = await context.JobSchedules.Where(sel => !sel.Completed && sel.Retries < sel.MaxRetries && sel.Type == "Email" && (sel.ScheduledTo ?? new DateTime(1900, 1, 1)) <= DateTime.Now).OrderBy(x => x.Priority).ThenBy(x => x.ScheduledTo).Take(BATCH_SIZE).ToListAsync();
                log.Debug("Loaded TaskAsyncJobsSendMail");

                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running TaskAsyncJobsSendMail");
            try
            {
               foreach(var mail in serializedMails)
               {
                    // Success marks the job completed; a failure counts one retry, so the job
                    // stops being loaded once Retries reaches MaxRetries.
                    if(action.Run(mail.Id.ToString(), null, mail.SerializedObject))
                    {
                        mail.Completed = true;
                    }
                    else
                    {
                        mail.Retries += 1;
                    }

                    // FirstSentOn is set while Retries is at most 1: a first-attempt success (0)
                    // or a first failure (1) sets it, while a second failure (2) leaves it
                    // unchanged.
                    if(mail.Retries <= 1)
                    {
                        mail.FirstSentOn = DateTime.Now;
                    }

                    mail.LastSentOn = DateTime.Now;

                    // Saving after each job keeps earlier outcomes if a later job throws; that
                    // exception ends the batch, and RunAsync returns false.
                    await context.SaveChangesAsync();
                    successCallback?.Invoke($"Mail {mail.Id} enviado com sucesso");

                    log.Debug("Appending alert for TaskAsyncJobsSendMail");
                }

                log.Information($"Tratados {serializedMails.Count()} alertas");

                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                errorCallback?.Invoke(e.Message);
                return false;
            }
        }
        public IGCITaskReporter Report
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        private static readonly ILogger log = Log.ForContext(typeof(TaskAsyncJobsSendMail));
    }
}

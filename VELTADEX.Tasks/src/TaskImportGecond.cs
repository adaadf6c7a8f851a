/*
 * Runs a database import as a scheduled task under a fixed admin user name, forwarding each
 * message the import reports to the injected action under the key "db_update_periodic". LoadAsync
 * does no work and always returns true; RunAsync returns false only when something in its try
 * block throws.
 */
using VELTADEX.DAL;
using VELTADEX.Tasks.Actions;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Threading.Tasks;

namespace VELTADEX.Tasks
{
    public class TaskImportGecond : IGCITask
    {
        static readonly ILogger log = Serilog.Log.ForContext(typeof(TaskImportGecond));
        private readonly IGCITaskAction action;

        public TaskImportGecond(IGCITaskAction action)
        {
            this.action = action;
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading TaskImportGecond");
            return true;
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running TaskImportGecond");

            try
            {
                // Set before the import starts, because the callback below reads this same shared
                // user name for every message it forwards.
                Authority.User.UserName = "ADMIN";
                DBCommand.cmdImportarDB(

                    new Action<String>(message =>
                    {
                        action.Run("db_update_periodic", Authority.User.UserName, message);
                    })

                );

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

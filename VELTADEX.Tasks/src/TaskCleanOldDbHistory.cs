/*
 * Clears job history by calling DBCommand.cmdCleanJobHistory with the fixed argument 60, after
 * setting the user name to ADMIN through Authority's User. Loading does no work, and any exception
 * from the command is logged and makes RunAsync return false.
 */
using System;
using System.Threading.Tasks;
using VELTADEX.DAL;
using static VELTADEX.DAL.Authority;
using VELTADEX.Tasks.Actions;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Tasks
{
    public class TaskCleanOldDbHistory : IGCITask
    {
        public TaskCleanOldDbHistory(IGCITaskAction action)
        {
        }

        public async Task<bool> LoadAsync()
        {
            log.Debug("Loading TaskCleanOldDbHistory");
            return true;
        }

        public async Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null)
        {
            log.Debug("Running TaskCleanOldDbHistory");

            try
            {
                // The user name is assigned before the command so it is already set when the
                // command runs.
                User.UserName = "ADMIN";
                DBCommand.cmdCleanJobHistory(60);

                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public IGCITaskReporter Report
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        private static readonly ILogger log = Log.ForContext(typeof(TaskCleanOldDbHistory));
    }
}

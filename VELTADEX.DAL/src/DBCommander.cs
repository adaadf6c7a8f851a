using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using VELTADEX.Contracts.Messaging;
using VELTADEX.UTL.Interfaces;

namespace VELTADEX.DAL
{
    /// <summary>
    /// Runs database upkeep commands through a fresh context per call, tagging import runs with the
    /// current user name and machine name.
    /// </summary>
    public class DBCommander
    {
        private readonly Authority _authority;
        private readonly Func<IUTLDbContext> _utlDbContextFactory;
        private readonly IMessageProducer _messageProducer;

        public DBCommander(Authority authority, Func<IUTLDbContext> utlDbContextFactory, IMessageProducer messageProducer)
        {
            _authority = authority;
            _utlDbContextFactory = utlDbContextFactory;
            _messageProducer = messageProducer;
        }

        /// <summary>
        /// Method that executes database command
        /// to import values.
        /// </summary>
        public void cmdImportarDB(Action<string> callback = null)
        {
            using (var dbContext = _utlDbContextFactory())
            {
                var connection = dbContext.Connection;
                // With this flag the procedure's messages reach the InfoMessage handler as they
                // come, and so do its user errors: the first of those fails the import below.
                connection.FireInfoMessageEventOnUserErrors = true;
                SqlError error = null;
                connection.InfoMessage += (sender, e) =>
                {
                    if (callback != null)
                        callback(e.Message);
                    error = error ?? e.Errors.Cast<SqlError>().FirstOrDefault(x => x.Class > 10);
                };
                // The same 120 seconds is passed to the procedure as its third argument, so the
                // database sees the client's timeout.
                dbContext.CommandTimeout = 120;
                dbContext.ExecuteSqlCommand("EXEC dbo.db_update_periodic @p0, @p1, @p2", Authority.User.UserName, Environment.MachineName, dbContext.CommandTimeout);
                if (error != null)
                    throw new InvalidOperationException(error.Message);
            }
            // Published only after the context is disposed and only if the procedure neither
            // threw nor raised a user error, so listeners are told of completed imports only.
            _messageProducer.Publish(new Tuple<string, DateTime>("Import", DateTime.UtcNow));
        }

        /// <summary>
        /// Method that inserts a log in the database with timeout exception.
        /// </summary>

        public void cmdAuditTimeoutImportarDB(string exception, DateTime startDate)
        {
            using (var dbContext = _utlDbContextFactory())
            {
                // Local time is used here, so startDate must also be local time or the elapsed
                // seconds will be off by the UTC offset.
                var elapsedSeconds = (DateTime.Now - startDate).TotalSeconds;
                // TimeoutSeconds records the context's current timeout, not the 120 seconds set by
                // the import, because this is a new context.
                dbContext.ExecuteSqlCommand(@"
INSERT INTO [audit].[imports]([Result], [UserId], [MachineName], [StartDate], [ElapsedSeconds], [TimeoutSeconds])
VALUES(@p0, @p1, @p2, @p3, @p4, @p5)", exception, Authority.User.UserName, Environment.MachineName, startDate, elapsedSeconds, dbContext.CommandTimeout);
            }
        }

        /// <summary>
        /// Method that executes database command
        /// to clean the job history.
        /// </summary>
        public void cmdCleanJobHistory(int days)
        {
            using (var dbContext = _utlDbContextFactory())
            {
                // Only completed jobs are removed; with days set to 30, a job last sent 31 days
                // ago goes and one sent 30 days ago stays.
                dbContext.ExecuteSqlCommand(@"
DELETE FROM jobs.schedule
WHERE Completed = 1
AND DATEDIFF(dd, LastSentOn, GETDATE()) > @p0", days);
            }
        }

        /// <summary>
        /// Method that shrinks the current database.
        /// </summary>
        public void cmdShrinkDatabase()
        {
            using (var dbContext = _utlDbContextFactory())
            {
                dbContext.CommandTimeout = 120;
                // SHRINKDATABASE cannot run inside a user transaction, so Entity Framework must
                // not wrap this command in one.
                dbContext.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, "DBCC SHRINKDATABASE(@name)", new SqlParameter("@name", dbContext.Connection.Database));
            }
        }
    }
}

using VELTADEX.UTL;
using VELTADEX.UTL.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Transactions;
using Serilog;
using System.Linq;
using Newtonsoft.Json;

namespace VELTADEX.DAL
{
    /// <summary>
    /// Define uma classe estática responsável por executar os comandos relacionados
    /// com a execução do update periódico da base de dados principal
    /// </summary>
    public static class DBCommand
    {
        /// <summary>
        /// Lança um DBUpdate periodico
        /// </summary>
        public static void cmdImportarDB(Action<string> callback = null)
        {
            using (var dbContext = new UTLDbContext())
            {
                // Assumes the provider is SQL Server; with any other connection type the cast
                // gives null and the next line throws.
                var conn = dbContext.Database.Connection as SqlConnection;
                // With this set, errors raised by the procedure arrive as InfoMessage events sent
                // to the callback as they come; the first of them fails the import below.
                conn.FireInfoMessageEventOnUserErrors = true;
                SqlError error = null;
                conn.InfoMessage += delegate (object x, SqlInfoMessageEventArgs e)
                {
                    callback?.Invoke(e.Message);
                    error = error ?? e.Errors.Cast<SqlError>().FirstOrDefault(y => y.Class > 10);
                };
                // Allows up to ten minutes, because the periodic update runs much longer than the
                // default timeout.
                dbContext.Database.CommandTimeout = 600; // segundos
                dbContext.Database.ExecuteSqlCommand("EXEC dbo.db_update_periodic @p0", Authority.User.UserName);
                if (error != null)
                    throw new InvalidOperationException(error.Message);
            }
        }
        /// <summary>
        /// Limpa jobs.schedule dependendo da quantidade de dias
        /// </summary>
        public static void cmdCleanJobHistory(int days)
        {
            using (var db = new UTLDbContext())
            {
                // Removes only completed jobs whose description matches one of these patterns. The
                // versions with a leading quote catch descriptions stored with a quote in front.
                // Rows must be more than @p0 days past LastSentOn; for example, days = 30 keeps a
                // job sent 30 days ago and deletes one sent 31 days ago.
                db.Database.ExecuteSqlCommand(
                    "\r\nDELETE FROM jobs.schedule\r\nWHERE Completed = 1\r\nAND (\r\n" +
                    "    Description LIKE 'Aviso de Cobrança%' OR\r\n" +
                    "    Description LIKE '''Aviso de Cobrança%' OR\r\n" +
                    "    Description LIKE '''Relembramos%' OR\r\n" +
                    "    Description LIKE 'Aviso de Assembleia%' OR\r\n" +
                    "    Description LIKE '''Aviso de Assembleia%' OR\r\n" +
                    "    Description LIKE 'Alertas pendentes' OR\r\n" +
                    "    Description LIKE 'Restauro de credenciais%' OR\r\n" +
                    "    Description LIKE 'Envio de credenciais%' OR\r\n" +
                    "    Description LIKE 'Atualizar dados GeCond' OR\r\n" +
                    "    Description LIKE '%Pedido de alteração de dados pessoais' OR\r\n" +
                    "    Description LIKE 'Alerta de tentativa de login por utilizador inactivo'\r\n" +
                    "    )\r\nAND DATEDIFF(dd, LastSentOn, GETDATE()) > @p0",
                    days);
            }
        }
        /// <summary>
        /// Move jobs.schedule passado alguns dias de um core para outro
        /// </summary>
        /// <param name="days"></param>
        public static void cmdArchiveJobHistory(int days)
        {
            // Copying into cold storage and deleting from the main database either both commit or
            // neither does, because the scope is left without Complete.
            using (var t = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
            {
                // source
                using (var coreDB = new UTLDbContext())
                {
                    // target (cold storage)
                    using (var arquivoDB = new ColdStorageDbContext())
                    {
                        // Works in whole days, like the cleanup: days = 30 moves jobs last sent 31
                        // or more days ago.
                        IQueryable<JobSchedule> queryable = coreDB.JobSchedules.Where(x =>
                            x.Completed && DbFunctions.DiffDays(x.LastSentOn, DateTime.Now) > days);
                        // caso existam dados passíveis de serem movidos
                        if (queryable.Any())
                        {
                            // The JSON round trip creates detached copies, so the archive context
                            // inserts new entities instead of tracking objects that belong to
                            // coreDB.
                            var result =
                                JsonConvert.DeserializeObject<IEnumerable<JobSchedule>>(JsonConvert.SerializeObject(queryable));
                            // The copies keep their original keys.
                            arquivoDB.JobSchedules.AddRange(result);
                            // caso o número de linhas adicionadas esteja incorreto cancele ação
                            if (arquivoDB.SaveChanges() != queryable.Count())
                                return;
                            // Runs the query once more and loads the rows before they are deleted.
                            coreDB.JobSchedules.RemoveRange(queryable);
                            coreDB.SaveChanges();
                        }
                        t.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Shrinks the current database, whose name is read from the open connection.
        /// </summary>
        public static void cmdShrinkDatabase()
        {
            using (var coreDB = new UTLDbContext())
            {
                coreDB.Database.CommandTimeout = 120; // segundos
                // DBCC SHRINKDATABASE cannot run inside a user transaction, so EF must not wrap it
                // in one.
                coreDB.Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.DoNotEnsureTransaction,"DBCC SHRINKDATABASE(@name)",
                    new SqlParameter("@name", coreDB.Database.Connection.Database));

            }
        }
    }
}

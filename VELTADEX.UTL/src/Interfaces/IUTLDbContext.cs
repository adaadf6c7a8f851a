using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;
using VELTADEX.UTL.Models;

namespace VELTADEX.UTL.Interfaces
{
    /// <summary>
    /// O contexto da base de dados de utilitários: fila de trabalhos e definições.
    /// </summary>
    public interface IUTLDbContext : IDisposable
    {
        DbSet<JobSchedule> JobSchedules { get; set; }

        SqlConnection Connection { get; }

        int? CommandTimeout { get; set; }

        int ExecuteSqlCommand(string sql, params object[] parameters);

        int ExecuteSqlCommand(TransactionalBehavior transactionalBehavior, string sql, params object[] parameters);

        int SaveChanges();

        Task<int> SaveChangesAsync();
    }
}

using System.Data.Entity;
using System.Data.SqlClient;
using VELTADEX.UTL.Interfaces;
using VELTADEX.UTL.Models;

namespace VELTADEX.UTL
{
    /// <summary>
    /// Contexto da base de dados de utilitários (fila de trabalhos e definições), na mesma
    /// origem de dados que a base principal.
    /// </summary>
    public class UTLDbContext : DbContext, IUTLDbContext
    {
        public UTLDbContext() : base("name=UTLDbContext")
        {
            ConnectionTools.ChangeDatabase(this, "", Settings.DataSource, "", "", "");
        }

        public DbSet<JobSchedule> JobSchedules { get; set; }

        public DbSet<AppSetting> AppSettings { get; set; }

        public SqlConnection Connection => Database.Connection as SqlConnection;

        public int? CommandTimeout
        {
            get => Database.CommandTimeout;
            set => Database.CommandTimeout = value;
        }

        public int ExecuteSqlCommand(string sql, params object[] parameters) =>
            Database.ExecuteSqlCommand(sql, parameters);

        public int ExecuteSqlCommand(TransactionalBehavior transactionalBehavior, string sql, params object[] parameters) =>
            Database.ExecuteSqlCommand(transactionalBehavior, sql, parameters);
    }

    /// <summary>
    /// Contexto do arquivo (cold storage), para onde passam os trabalhos antigos da fila.
    /// </summary>
    public class ColdStorageDbContext : DbContext
    {
        public ColdStorageDbContext() : base("name=ColdStorageDbContext")
        {
        }

        public DbSet<JobSchedule> JobSchedules { get; set; }
    }
}

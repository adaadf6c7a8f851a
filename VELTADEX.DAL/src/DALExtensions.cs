using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace VELTADEX.DAL
{
    /// <summary>
    /// Helpers that read table names from the EF model and remove records in bulk through a DbSet.
    /// </summary>
    internal static class DALExtensions
    {
        private static string GetName<T>(ObjectContext context) where T : class
        {
            // Takes the table name from the SQL that EF would generate, not from mapping metadata,
            // so it depends on that SQL having the form "FROM <table> AS".
            string sql = context.CreateObjectSet<T>().ToTraceString();
            Regex regex = new Regex("FROM\\s+(?<table>.+)\\s+AS");
            // When the pattern is not found, Value is an empty string rather than null.
            return regex.Match(sql).Groups["table"].Value;
        }

        /// <summary>
        /// Obtenção da tabela para uma classe
        /// </summary>
        /// <typeparam name="T">Classe da tabela</typeparam>
        /// <param name="context">Conexão ao SQL</param>
        /// <returns></returns>
        public static string GetTableName<T>(this DbContext context) where T : class
        {
            return GetName<T>(((IObjectContextAdapter)context).ObjectContext);
        }

        /// <summary>
        /// Remove os registos que satisfazem o predicado
        /// se o predicado for nulo, remove todos os registos
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="dbSet"></param>
        /// <param name="predicate"></param>
        public static void DeleteWhere<TEntity>(this DbSet<TEntity> dbSet, Expression<System.Func<TEntity, bool>> predicate = null) where TEntity : class
        {
            // Records are only marked for removal; nothing reaches the database until SaveChanges,
            // and every matching row is loaded first.
            if (predicate != null)
                dbSet.RemoveRange(dbSet.Where(predicate));
            else
                dbSet.RemoveRange(dbSet);
        }
    }
}

/*
 * An Entity Framework 6 context opened from the "AuthContext" named connection, which the
 * constructor then passes with Settings.DataSource to ConnectionTools.ChangeDatabase before any
 * query can run. It exposes sets for users, access and password-reset requests, claims, budget
 * requests and admin data, and implements IAuthContext with helpers that copy values or set an
 * entity's tracked state. None of these helpers saves; changes reach the database only on a later
 * SaveChanges.
 */
namespace VELTADEX.PortalCondomino.DAL
{
    using VELTADEX.PortalCondomino;
    using VELTADEX.UTL;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.SqlClient;

    public class AuthContext : System.Data.Entity.DbContext, IAuthContext
    {
        public AuthContext()
            : base("name=AuthContext")
        {
            ConnectionTools.ChangeDatabase(this,
                initialCatalog: "",
                dataSource: Settings.DataSource,
                userId: "",
                password: "",
                integratedSecurity: ""
            );

        }

        public System.Data.Entity.DbSet<PortalCondomino.Entities.Users.UserAccessRequest> UserAccessRequests { get; set; }
        public System.Data.Entity.DbSet<PortalCondomino.Entities.Users.UserResetPasswordRequest> UserResetPasswordRequests { get; set; }
        public System.Data.Entity.DbSet<PortalCondomino.Entities.Users.User> Users { get; set; }
        public System.Data.Entity.DbSet<PortalCondomino.Entities.Users.UserClaims> UserClaims { get; set; }
        public System.Data.Entity.DbSet<PortalCondomino.Entities.Budgets.BudgetRequest> BudgetRequests { get; set; }
        public System.Data.Entity.DbSet<PortalCondomino.Entities.AdminData> AdminData { get; set; }
        
        /// <summary>
        /// Copies newValues' properties onto entity by property name, and EF flags only the
        /// properties whose values differ as modified; entity should already be tracked by this
        /// context.
        /// </summary>
        public void UpdateProperties<T>(T entity, T newValues) where T : class
        {
            this.Entry(entity).CurrentValues.SetValues(newValues);
        }

        /// <summary>
        /// Setting Added attaches a detached entity and makes the next SaveChanges insert it.
        /// </summary>
        public void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = System.Data.Entity.EntityState.Added;
        }

        public void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = System.Data.Entity.EntityState.Deleted;
        }

        /// <summary>
        /// Modified flags every property, so the next SaveChanges updates all mapped columns, not
        /// only the changed ones.
        /// </summary>
        public void MarkAsModified<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Forwards to DbContext.Entry, so callers using the interface get this context's tracking
        /// entry.
        /// </summary>
        System.Data.Entity.Infrastructure.DbEntityEntry<TEntity> VELTADEX.UTL.Interfaces.IDbContext.Entry<TEntity>(TEntity entity)
        {
            return this.Entry<TEntity>(entity);
        }
    }
}

/*
 * Declares the common data-context contract: typed sets, entry access, change tracking,
 * synchronous and asynchronous saves, and three Mark methods, with disposal through IDisposable.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading.Tasks;

namespace VELTADEX.UTL.Interfaces
{
    /// <summary>
    /// O contrato comum dos contextos de dados.
    /// </summary>
    public interface IDbContext : IDisposable
    {
        /// <summary>
        /// Entity types must be classes, the same constraint DbContext puts on its own Entry and
        /// Set.
        /// </summary>
        DbEntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class;

        DbSet<TEntity> Set<TEntity>() where TEntity : class;

        DbChangeTracker ChangeTracker { get; }

        int SaveChanges();

        Task<int> SaveChangesAsync();

        void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class;

        void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class;

        void MarkAsModified<TEntity>(TEntity entity) where TEntity : class;
    }
}

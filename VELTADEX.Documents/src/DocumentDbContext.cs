/*
 * An Entity Framework context that exposes the imported-document tables next to commonhold,
 * holder, unit, meeting and minute tables, and offers helpers that set an entity's tracked state
 * so the next SaveChanges inserts, deletes or updates it. It also runs the pr_GetSolverVariables
 * stored procedure and maps its first row.
 */
using System.Data.Entity;
using System.Linq;
using VELTADEX.Documents.Models;
using VELTADEX.UTL.Interfaces;

using VELTADEX.Entities.Meetings;

using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.People;
using System.Data.Entity.Infrastructure;
using System.Data.Common;

namespace VELTADEX.Documents
{
    public class DocumentDbContext : DbContext, IDocumentDbContext
    {
        /// <summary>
        /// Starts from the DocumentDbContext connection string, then passes this context and
        /// UTL.Settings.DataSource to UTL.ConnectionTools.ChangeDatabase.
        /// </summary>
        public DocumentDbContext() : base("name=DocumentDbContext")
        {
            // Muda o DataBase
            UTL.ConnectionTools.ChangeDatabase(this, "", UTL.Settings.DataSource, "", "", "");
        }

        /// <summary>
        /// Passing false for contextOwnsConnection leaves the connection open after disposal; the
        /// caller must close and dispose it.
        /// </summary>
        public DocumentDbContext(DbConnection existingConnection)
            : base(existingConnection, false)
        {

        }


        public DbSet<ImportedDocument> ImportedDocuments { get; set; }
        public DbSet<ImportedDocumentBusinessArea> ImportedDocumentBusinessAreas { get; set; }
        public DbSet<ImportedDocumentPropertyType> ImportedDocumentPropertyTypes { get; set; }
        public DbSet<ImportedDocumentType> ImportedDocumentTypes { get; set; }

        public DbSet<Commonhold> Commonholds { get; set;}
        public DbSet<Holder> Holders { get; set;}
        public DbSet<Unit> Units { get; set;}
        public DbSet<UnitHolderHistory> UnitHoldersHistory { get; set;}

        public DbSet<Meeting> Meetings { get; set; }

        public DbSet<SpecialMinute> SpecialMinutes { get; set; }


        public void Initialize()
        {
            // With force false, the database initializer runs only if it has not already run for
            // this context type in the app domain.
            this.Database.Initialize(false);
        }

        /// <summary>
        /// Entry attaches an untracked entity, so this works on objects never loaded by this
        /// context.
        /// </summary>
        public void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class => Entry(entity).State = EntityState.Added;

        public void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class => Entry(entity).State = EntityState.Deleted;

        public void MarkAsModified<TEntity>(TEntity entity) where TEntity : class => Entry(entity).State = EntityState.Modified;

        /// <summary>
        /// Explicit IDbContext implementation, so calls made through the interface get the same
        /// tracked entry as DbContext.Entry.
        /// </summary>
        DbEntityEntry<TEntity> IDbContext.Entry<TEntity>(TEntity entity)
        {
            return base.Entry(entity);
        }

        public SolverVariablesResponse GetVariablesValues(string codCondominio, int? codPagador, int? codAssembleia)
        {
            // The {0}, {1} and {2} placeholders become DbParameters rather than text. Columns map
            // to SolverVariablesResponse properties by name, and FirstOrDefault returns null when
            // the procedure yields no rows.
            return Database.SqlQuery<SolverVariablesResponse>(
                "pr_GetSolverVariables @p_CodCondominio = {0}, @p_CodPagador = {1}, @p_CodAssembleia = {2}"
                , codCondominio, codPagador, codAssembleia)
                .FirstOrDefault();
        }

    }
}

/*
 * Entity Framework 6 context that exposes the entity sets below and lets callers set an entity's
 * tracking state to added, deleted or modified. It is built either from the named connection
 * string, passed on to ConnectionTools, or over a DbConnection that the caller supplies. The Mark
 * methods only change tracking state, and nothing reaches the database until SaveChanges runs.
 */
using VELTADEX.Entities;
using VELTADEX.Entities.Budgets;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Suppliers;
using VELTADEX.UTL;
using VELTADEX.UTL.Interfaces;
using Serilog;
using System.Data.Common;
using System.Data.Entity;

namespace VELTADEX.DAL
{
    public class VELTADEXCoreContext : DbContext, IGCICoreContext
    {
        /// <summary>
        /// Uses the VELTADEXCoreContext named connection string, then redirects the connection to
        /// Settings.DataSource.
        /// </summary>
        public VELTADEXCoreContext()
            : base("name=VELTADEXCoreContext")
        {
            // The body runs after the base constructor, and EF opens the connection only when it
            // is first used, so the change applies before any query.
            ConnectionTools.ChangeDatabase(this, "", Settings.DataSource, "", "", "");
        }

        /// <summary>
        /// Because contextOwnsConnection is false, disposing the context does not dispose this
        /// connection, and the caller stays responsible for it; this path also skips
        /// ChangeDatabase.
        /// </summary>
        public VELTADEXCoreContext(DbConnection existingConnection)
            : base(existingConnection, false)
        {
        }

        /// <summary>
        /// Each DbSet adds its entity type to the model; a type outside the model makes Entry, and
        /// so every Mark method, throw.
        /// </summary>
        public DbSet<ChargeStatus> ChargeTypes { get; set; }
        public DbSet<Charge> Charges { get; set; }
        public DbSet<Entities.Settlements.Settlement> Settlements { get; set; }
        public DbSet<Entities.Settlements.SettlementDetail> SettlementDetails { get; set; }
        public DbSet<Entities.Settlements.SettlementType> SettlementTypes { get; set; }
        public DbSet<Entities.Settlements.SettlementAlert> SettlementAlerts { get; set; }
        public DbSet<Entities.Settlements.SettlementAlertLog> SettlementAlertLogs { get; set; }
        public DbSet<Holder> Holders { get; set; }
        public DbSet<LegalRepresentative> LegalRepresentatives { get; set; }
        public DbSet<VELTADEXUser> Users { get; set; }
        public DbSet<Commonhold> Commonholds { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<UnitCRUD> UnitsCRUD { get; set; }
        public DbSet<UnitHolderHistory> UnitHoldersHistory { get; set; }
        public DbSet<RubricEntity> Rubric { get; set; }
        public DbSet<PaymentEntity> Payment { get; set; }
        public DbSet<PaymentMethodEntity> PaymentMethod { get; set; }
        public DbSet<ExpenseEntity> Expense { get; set; }
        public DbSet<SupplierEntity> Supplier { get; set; }
        public DbSet<RevenueEntity> Revenue { get; set; }
        public DbSet<ExtraordinaryBudget> ExtraordinaryBudgets { get; set; }
        public DbSet<ExtraordinaryBudgetDistribution> ExtraordinaryBudgetDistributions { get; set; }
        public DbSet<Litigations.Models.LitigationDAO> Litigations { get; set; }
        public DbSet<Litigations.Models.LitigatorDAO> Litigators { get; set; }
        public DbSet<Litigations.Models.LitigationAuditLogDAO> LitigationAuditLog { get; set; }

        /// <summary>
        /// Attaches a detached entity as new, so SaveChanges inserts it; an entity already stored
        /// would cause a duplicate insert attempt.
        /// </summary>
        public void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class
        {
            Entry(entity).State = EntityState.Added;
        }

        /// <summary>
        /// SaveChanges deletes by the entity's key values, so the key must be set.
        /// </summary>
        public void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class
        {
            Entry(entity).State = EntityState.Deleted;
        }

        /// <summary>
        /// Flags every mapped property as changed, so SaveChanges writes all columns, including
        /// ones left at defaults.
        /// </summary>
        public void MarkAsModified<TEntity>(TEntity entity) where TEntity : class
        {
            Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// Explicit implementation for callers holding the context as IDbContext; it forwards to
        /// DbContext.Entry.
        /// </summary>
        System.Data.Entity.Infrastructure.DbEntityEntry<TEntity> IDbContext.Entry<TEntity>(TEntity entity)
        {
           return Entry(entity);
        }
    }
}

/*
 * Declares the entity sets that a core data context must expose on top of IDbContext. They are
 * grouped by area: generic charges and users, settlements, litigation, condominiums with their
 * holders and units, financial movements, and budgets. Consumers query and add through these DbSet
 * properties against the interface instead of a concrete context.
 */
using System.Data.Entity;
using VELTADEX.Entities.Budgets;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.FinancialMovements;
using VELTADEX.Entities.FinancialMovements.Expenses;
using VELTADEX.Entities.FinancialMovements.Revenues;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Settlements;
using VELTADEX.Entities.Suppliers;
using VELTADEX.UTL.Interfaces;

namespace VELTADEX.DAL
{
    public interface IGCICoreContext : IDbContext
    {
        #region Générico

        DbSet<Charge> Charges { get; set; }
        /// <summary>
        /// ChargeTypes is typed over ChargeStatus, so queries through it return ChargeStatus
        /// entities.
        /// </summary>
        DbSet<ChargeStatus> ChargeTypes { get; set; }
        DbSet<VELTADEXUser> Users { get; set; }

        #endregion

        #region Prestação de Contas

        DbSet<SettlementAlert> SettlementAlerts { get; set; }
        DbSet<SettlementDetail> SettlementDetails { get; set; }
        DbSet<Settlement> Settlements { get; set; }
        DbSet<SettlementType> SettlementTypes { get; set; }

        #endregion

        #region Contencioso

        /// <summary>
        /// The litigation sets use DAO model types from the Litigations.Models namespace rather
        /// than the imported Entities namespaces.
        /// </summary>
        DbSet<Litigations.Models.LitigationDAO> Litigations { get; set; }
        DbSet<Litigations.Models.LitigatorDAO> Litigators { get; set; }
        DbSet<Litigations.Models.LitigationAuditLogDAO> LitigationAuditLog { get; set; }

        #endregion

        #region Condomínio

        DbSet<Commonhold> Commonholds { get; set; }
        DbSet<Holder> Holders { get; set; }
        DbSet<LegalRepresentative> LegalRepresentatives { get; set; }
        DbSet<Unit> Units { get; set; }
        DbSet<UnitCRUD> UnitsCRUD { get; set; }
        DbSet<UnitHolderHistory> UnitHoldersHistory { get; set; }

        #endregion

        #region Movimentos Financeiros

        DbSet<RubricEntity> Rubric { get; set; }
        DbSet<PaymentEntity> Payment { get; set; }
        DbSet<PaymentMethodEntity> PaymentMethod { get; set; }
        DbSet<ExpenseEntity> Expense { get; set; }
        DbSet<SupplierEntity> Supplier { get; set; }
        DbSet<RevenueEntity> Revenue { get; set; }

        #endregion

        #region Orçamentos

        DbSet<ExtraordinaryBudget> ExtraordinaryBudgets { get; set; }
        DbSet<ExtraordinaryBudgetDistribution> ExtraordinaryBudgetDistributions { get; set; }

        #endregion
    }



    
}

/*
 * Exposes six entity sets and a generic method that applies one instance's values to another of
 * the same class, on a disposable context, so data-access code can depend on this contract rather
 * than a concrete context.
 */
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.Budgets;
using VELTADEX.PortalCondomino.Entities.Users;
using VELTADEX.UTL.Interfaces;
using System;
using System.Data.Entity;

namespace VELTADEX.PortalCondomino.DAL
{
    public interface IAuthContext : IDbContext, IDisposable
    {
        DbSet<AdminData> AdminData { get; set; }
        DbSet<BudgetRequest> BudgetRequests { get; set; }
        DbSet<UserAccessRequest> UserAccessRequests { get; set; }
        DbSet<UserClaims> UserClaims { get; set; }
        DbSet<UserResetPasswordRequest> UserResetPasswordRequests { get; set; }
        DbSet<User> Users { get; set; }

        void UpdateProperties<T>(T entity, T newValues) where T : class;
    }
}

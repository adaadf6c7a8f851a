using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.Budgets;
using VELTADEX.PortalCondomino.Entities.Users;

namespace VELTADEX.PortalCondomino.Infrastructure.Models;

/// <summary>
/// The portal's own data: accounts, their claims and password resets, access and budget requests,
/// and the management company's contacts.
/// </summary>
public interface IAuthContext
{
    DbSet<AdminData> AdminData { get; set; }
    DbSet<BudgetRequest> BudgetRequests { get; set; }
    DbSet<UserAccessRequest> UserAccessRequests { get; set; }
    DbSet<UserClaims> UserClaims { get; set; }
    DbSet<UserResetPasswordRequest> UserResetPasswordRequests { get; set; }
    DbSet<User> Users { get; set; }

    int SaveChanges();

    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Copies the values of newValues onto the tracked entity.
    /// </summary>
    void UpdateProperties<T>(T entity, T newValues) where T : class;
}

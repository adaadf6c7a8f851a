/*
 * EF Core context for the portal's own database, behind IAuthContext. The model makes the VAT
 * number unique among users and links claims, access requests and reset requests to users by
 * UserId. It also seeds one AdminData row.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Entities.Budgets;
using VELTADEX.PortalCondomino.Entities.Users;

namespace VELTADEX.PortalCondomino.Infrastructure.Models;

public class AuthContext : DbContext, IAuthContext
{
    public AuthContext(DbContextOptions<AuthContext> options) : base(options)
    {
    }

    public DbSet<AdminData> AdminData { get; set; }
    public DbSet<BudgetRequest> BudgetRequests { get; set; }
    public DbSet<UserAccessRequest> UserAccessRequests { get; set; }
    public DbSet<UserClaims> UserClaims { get; set; }
    public DbSet<UserResetPasswordRequest> UserResetPasswordRequests { get; set; }
    public DbSet<User> Users { get; set; }

    /// <summary>
    /// SetValues copies the matching property values of newValues onto the entry for entity;
    /// nothing is stored until a later SaveChanges.
    /// </summary>
    public void UpdateProperties<T>(T entity, T newValues) where T : class
    {
        Entry(entity).CurrentValues.SetValues(newValues);
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<User>().HasIndex(x => x.VATNumber).IsUnique().HasDatabaseName("UK_User_VatNumber");
        // Deleting a user also deletes its claims. The access and reset request links below keep
        // EF's default delete behaviour.
        modelBuilder.Entity<UserClaims>().HasOne<User>().WithMany().HasForeignKey(x => x.UserId).OnDelete(DeleteBehavior.Cascade);
        // UserId on an access request is nullable, so a request can exist before it has an
        // account.
        modelBuilder.Entity<UserAccessRequest>().HasOne<User>().WithMany().HasForeignKey(x => x.UserId);
        modelBuilder.Entity<UserResetPasswordRequest>().HasOne<User>().WithMany().HasForeignKey(x => x.UserId);

        // The contacts the owners see; edit the row in the database for the real company.
        modelBuilder.Entity<AdminData>().HasData(new AdminData
        {
            VAT = "500000000",
            Name = "Gestora Exemplo",
            Company = "Gestora Exemplo Lda",
            Email = "geral@company.example",
            Address = "Rua Exemplo, 1, 1000-001 Lisboa"
        });
    }
}

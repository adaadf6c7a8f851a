/*
 * Sets up code-first migrations for AuthContext so that schema changes run only from explicit
 * migration classes under Migrations\Auth, and seeding adds no data.
 */
namespace VELTADEX.PortalCondomino.DAL.Migrations.Auth
{
    using System.Data.Entity.Migrations;

    internal sealed class AuthConfiguration : DbMigrationsConfiguration<AuthContext>
    {
        public AuthConfiguration()
        {
            AutomaticMigrationsEnabled = false;
            MigrationsDirectory = @"Migrations\Auth";
        }

        protected override void Seed(AuthContext context)
        {
        }
    }
}

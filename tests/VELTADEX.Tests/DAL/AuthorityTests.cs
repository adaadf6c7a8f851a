/*
 * Checks that a permission that was not granted fails for a non-administrator and passes once the
 * static current user is flagged administrator. That flag is state shared across tests.
 */
using VELTADEX.DAL;
using Xunit;

namespace VELTADEX.Tests.DAL
{
    public class AuthorityTests
    {
        [Fact]
        public void OnlyAnAdministratorPassesAPermissionThatWasNotGranted()
        {
            var authority = new Authority("utilizador", "segredo");

            Authority.User.IsAdmin = false;
            Assert.False(authority.AutorithyCheck(EnumAuthority.ImportarSepa, "qualquer"));

            Authority.User.IsAdmin = true;
            Assert.True(authority.AutorithyCheck(EnumAuthority.ImportarSepa, "qualquer"));
        }
    }
}

/*
 * Exposes the current user, permission checks with an optional string parameter, and an async
 * username lookup by int id.
 */
using System.Threading.Tasks;

namespace VELTADEX.Entities.People
{
    public interface IUsersService
    {
        VELTADEXUser User { get; }
        bool AutorithyCheck(Permission auth);
        bool AutorithyCheck(Permission auth, string parameter);
        Task<string> GetUsernameByIdAsync(int id);
    }

    public enum Permission
    {
        UPD_DB_SYNC = 1
    }
}

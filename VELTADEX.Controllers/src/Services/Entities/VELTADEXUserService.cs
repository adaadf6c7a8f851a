/*
 * Reads application users from the injected context and checks the logged-in user's permissions.
 * The listing methods return untracked queryables: callers can add filters, the query runs when
 * enumerated, and the results cannot be saved back through this context. Permission checks take
 * the current user from Authority, and a non-admin check opens its own UTLDbContext for that call.
 */
using VELTADEX.DAL;
using VELTADEX.Entities;
using VELTADEX.Entities.People;
using VELTADEX.UTL.Helper;
using VELTADEX.UTL;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Services.Entities
{
    public class VELTADEXUserService : BaseService, IUsersService
    {
        private readonly IGCICoreContext _context;

        private static readonly Serilog.ILogger log = Serilog.Log.ForContext<VELTADEXUserService>();

        public VELTADEXUserService(IGCICoreContext dbContext)
        {
            _context = dbContext;
        }

        #region VELTADEXUser
        public IQueryable<VELTADEXUser> List()
        {
            return _context.Users.AsNoTracking();
        }

        public IQueryable<VELTADEXUserKey> ListKeys()
        {
            // The projection keeps only the id and the user name, so only those columns are
            // fetched when the query runs.
            return _context.Users.AsNoTracking().Select(sel => new VELTADEXUserKey()
            {
                ID = sel.Id,
                Nome = sel.UserName
            });
        }
        #endregion

        /// <summary>
        /// The user who logged in.
        /// </summary>
        public VELTADEXUser User => Authority.User;

        public bool AutorithyCheck(Permission auth) => AutorithyCheck(auth, string.Empty);

        /// <summary>
        /// Administrators hold every permission; another user holds the ones AUTHORIZATION_LIST
        /// gives them (by name), whatever the parameter.
        /// </summary>
        public bool AutorithyCheck(Permission auth, string parameter)
        {
            if (User.IsAdmin)
                return true;
            // Each non-admin check is a database round trip. The permission's enum name is
            // compared with List.Contains, which is exact and case-sensitive, so a member named X
            // matches only the string "X".
            using (var dbContext = new UTLDbContext())
                return dbContext.Database.SqlQuery<string>("select * from dbo.AUTHORIZATION_LIST(@p0)", User.UserName).ToList().Contains(auth.ToString());
        }

        public async Task<string> GetUsernameByIdAsync(int id)
        {
            // Returns null when no user has that id; ConfigureAwait(false) resumes without the
            // captured context.
            return await _context.Users.Where(u => u.Id == id).Select(u => u.UserName).FirstOrDefaultAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Nothing is released; the injected context is left to its owner.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

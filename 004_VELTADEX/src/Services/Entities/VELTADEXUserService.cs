using VELTADEX.DAL;
using VELTADEX.Entities;
using VELTADEX.Entities.People;
using VELTADEX.UTL.Helper;
using System.Data.Entity;
using System.Linq;

namespace VELTADEX.Services.Entities
{
    /// <summary>
    /// Queries are returned unexecuted, so they run when the caller enumerates them, and the
    /// context must still be alive then.
    /// </summary>
    public class VELTADEXUserService : BaseService
    {
        private readonly IGCICoreContext _context;

        private static readonly Serilog.ILogger log = Serilog.Log.ForContext<VELTADEXUserService>();

        public VELTADEXUserService(IGCICoreContext dbContext)
        {
            _context = dbContext;
        }

        #region VELTADEXUser
        /// <summary>
        /// No tracking, so changes to the returned users are never saved through this context.
        /// </summary>
        public IQueryable<VELTADEXUser> List()
        {
            return _context.Users.AsNoTracking();
        }

        public IQueryable<VELTADEXUserKey> ListKeys()
        {
            return _context.Users.AsNoTracking().Select(sel => new VELTADEXUserKey()
            {
                ID = sel.Id,
                Nome = sel.UserName
            });
        }
        #endregion

        /// <summary>
        /// Empty on purpose: the context comes from outside and is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

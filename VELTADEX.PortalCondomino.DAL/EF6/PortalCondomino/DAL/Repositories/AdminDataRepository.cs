/*
 * Reads the admin data record through a fresh context from the factory on each call, disposing it
 * before returning.
 */
namespace VELTADEX.PortalCondomino.DAL.Repositories
{
    using VELTADEX.PortalCondomino;
    using VELTADEX.PortalCondomino.Entities;
    using Entities.Users;
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Data.SqlClient;

    public class AdminDataRepository
    {
        private readonly Func<IAuthContext> _dbContextFactory;

        public AdminDataRepository(Func<IAuthContext> dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        public PortalCondomino.Entities.AdminData Get()
        {
            using (var DB = _dbContextFactory.Invoke())
            {
                // Returns the first row the query yields, or null when the table is empty.
                return DB.AdminData.FirstOrDefault();
            }
        }
    }
}

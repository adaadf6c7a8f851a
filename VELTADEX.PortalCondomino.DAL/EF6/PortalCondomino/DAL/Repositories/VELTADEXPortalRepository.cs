/*
 * Declares a generic repository typed by an Entity Framework DbContext and an entity class; it
 * holds no state and has only an empty constructor.
 */
using System.Data.SqlClient;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.UTL;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using System.Data.Entity.Core.Metadata.Edm;
using Serilog;

namespace VELTADEX.PortalCondomino.DAL.Repositories
{
    /// <summary>
    /// TContext must derive from DbContext, and TEntity must be a reference type.
    /// </summary>
    public class VELTADEXPortalRepository<TContext, TEntity> where TContext : DbContext where TEntity : class
    {
        public VELTADEXPortalRepository()
        {

        }
    }
}

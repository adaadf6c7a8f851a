using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Entities.Interfaces
{
    /// <summary>
    /// Offers the same operations as IRepository, but each one takes the DbContext to use. List
    /// returns an unexecuted IQueryable that callers can compose further before it runs.
    /// </summary>
    public interface IRepository2<T1, in T2> where T2 : DbContext
    {
        Task<bool> Create(T2 ctx, T1 request);

        Task<T1> Get(T2 ctx, int id);

        IQueryable<T1> List(T2 ctx);

        Task<bool> Update(T2 ctx, T1 request);
    }
}

/*
 * Generic async repository contract: create, filtered list, key lookup, and an update that reports
 * success as a bool. The filter must implement IFilter for the entity.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Entities.Interfaces
{
    public interface IRepository<TEntity, TFilter, TKey> where TFilter : IFilter<TEntity>
    {
        Task<TEntity> CreateAsync(TEntity request);
        Task<IEnumerable<TEntity>> ListAsync(TFilter filter);
        Task<bool> UpdateAsync(TEntity request);
        Task<TEntity> GetAsync(TKey id);
    }
}

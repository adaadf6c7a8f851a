/*
 * Extends the generic repository with a synchronous Delete that takes the entity key.
 */
namespace VELTADEX.Entities.Interfaces
{
    public interface IDeletableRepository<TEntity, TFilter, TKey> : IRepository<TEntity, TFilter, TKey> where TFilter : IFilter<TEntity>
    {
        void Delete(TKey id);
    }
}

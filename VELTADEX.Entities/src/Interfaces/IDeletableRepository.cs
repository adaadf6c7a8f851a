/*
 * Extends IRepository with deletion of an entity by its integer id.
 */
namespace VELTADEX.Entities.Interfaces
{
    public interface IDeletableRepository<T1, in T2> : IRepository<T1, T2> where T2 : IFilter<T1> 
    {
        void Delete(int id);
    }
}

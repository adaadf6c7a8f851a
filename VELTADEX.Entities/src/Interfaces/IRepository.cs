using System.Collections.Generic;
using System.Data.Entity;
using System.Threading.Tasks;

namespace VELTADEX.Entities.Interfaces
{
    /// <summary>
    /// Create and Update are asynchronous and report success as a bool. Get is asynchronous and
    /// takes an integer id, while List is synchronous and takes a filter bound to the entity
    /// through IFilter.
    /// </summary>
    public interface IRepository<T1, in T2> where T2 : IFilter<T1> 
    {
        Task<bool> Create(T1 request);

        Task<T1> Get(int id);

        ICollection<T1> List(T2 filter);
        
        Task<bool> Update(T1 request);
    }
}

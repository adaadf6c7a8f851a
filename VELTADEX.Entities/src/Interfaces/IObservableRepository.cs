/*
 * The non-generic contract loads data as an IBindingList and saves it asynchronously.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace VELTADEX.Entities.Interfaces
{
    public interface IObservableRepository
    {
        Task<IBindingList> GetData();

        Task<bool> Save();

        /// <summary>
        /// Drops the edits not saved.
        /// </summary>
        void Discard();

    }


    /// <summary>
    /// Adds Find by a parent id, which returns a typed BindingList. T must be a class with a
    /// parameterless constructor.
    /// </summary>
    public interface IObservableRepository<T> : IObservableRepository where T : class, new()
    {
        Task<BindingList<T>> Find(int parentId);
    }




}

using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;


namespace VELTADEX.Entities
{
    /// <summary>
    /// The ObservableListSource inherits from ObservableCollection and adds the IListSource interface that provides data bindings to the collections contents.
    /// The IList for providing data bindings is delegated to an BindingList 
    /// </summary>
    /// <typeparam name="T">BindingList type. For best results use binding list with INotifyPropertyChanged support</typeparam>
    public class ObservableListSource<T> : ObservableCollection<T>, IListSource where T : class
    {
        /// <summary>
        /// Created lazily on first GetList call and then reused, so every bound control shares one
        /// list.
        /// </summary>
        private IBindingList _bindingList;

        /// <summary>
        /// Initializes the ObservableListSource
        /// </summary>
        public ObservableListSource()
        {

        }

        /// <summary>
        /// Initializes the ObservableListSource
        /// </summary>
        /// <param name="collection">Initial collection</param>
        public ObservableListSource(IEnumerable<T> collection): base(collection)
        {
            
        }


        /// <summary>
        /// Set the default values when used with LINQ queries
        /// </summary>
        public ICollection<T> LinqInitializer
        {
            // Returns the collection itself, so callers adding through this property add to the
            // live list.
            get { return this; }
            set
            {
                // A null assignment is ignored; items are appended, never replacing existing
                // contents.
                if (value != null)
                {
                    foreach (var item in value)
                        Add(item);
                }
            }
        }

        bool IListSource.ContainsListCollection
        {
            get
            {
                // The list holds entities, not nested lists, so binding treats it as one flat
                // list.
                return false;
            }
        }

        /// <summary>
        /// Creates and returns a BindingList, which provides full data binding support.
        /// </summary>
        /// <returns>IList</returns>
        IList IListSource.GetList()
        {
            // ToBindingList comes from Entity Framework and keeps the binding list in step with
            // this collection.
            return (_bindingList ?? (_bindingList = this.ToBindingList()));
        }
    }
}

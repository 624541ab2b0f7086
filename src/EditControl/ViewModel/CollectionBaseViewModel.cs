using System.Collections.ObjectModel;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    /// <summary>
    /// A collection base for view models. Each public mutator calls its On* hook before changing
    /// the base list, so a subclass can update the model it mirrors first, and a hook that throws
    /// leaves the list unchanged.
    /// </summary>
    class CollectionBaseViewModel<T> : ObservableCollection<T>
    {
        //
        // Summary:
        //     Adds an object to the end of the System.Collections.ObjectModel.ObservableCollection<T>.
        //
        // Parameters:
        //   item:
        //     The object to be added to the end of the System.Collections.ObjectModel.ObservableCollection<T>.
        protected void AddInternal(T item)
        {
            base.Add(item);
        }

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Add(T item)
        {
            OnAdd(item);
            base.Add(item);
        }

        /// <summary>
        /// Called when [add].
        /// </summary>
        /// <param name="item">The item.</param>
        protected virtual void OnAdd(T item)
        {

        }

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        public void Clear()
        {
            OnClear();
            base.Clear();
        }

        /// <summary>
        /// Called when [clear].
        /// </summary>
        protected virtual void OnClear()
        {

        }

        /// <summary>
        /// Inserts the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        public void Insert(int index, T item)
        {
            OnInsert(index, item);
            base.Insert(index, item);
        }

        /// <summary>
        /// Called when [insert].
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected virtual void OnInsert(int index, T item)
        {

        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public bool Remove(T item)
        {
            OnRemove(item);
            return (base.Remove(item));
        }

        /// <summary>
        /// Called when [remove].
        /// </summary>
        /// <param name="item">The item.</param>
        protected virtual void OnRemove(T item)
        {

        }

        /// <summary>
        /// Removes at.
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemoveAt(int index)
        {
            // OnRemoveAt runs while the item is still at its index, so the hook can read it.
            OnRemoveAt(index);
            base.RemoveAt(index);
        }

        /// <summary>
        /// Called when [remove at].
        /// </summary>
        /// <param name="index">The index.</param>
        protected virtual void OnRemoveAt(int index)
        {

        }
    }
}

using System.Collections.Generic;

namespace Infragistics.Collections
{
    /// <summary>
    /// The items of a data source, created only when read and kept until the collection is
    /// cleared; changes go to the data through the provider.
    /// </summary>
    public class DataItemsCollection<T> : CollectionBase<T> where T : DataItem
    {
        private IProvideDataItems<T> _provider;
        private Dictionary<int, T> _items = new Dictionary<int, T>();

        /// <summary>
        /// Creates the collection over the provider.
        /// </summary>
        public DataItemsCollection(IProvideDataItems<T> provider)
        {
            this._provider = provider;
        }

        protected override int GetCount()
        {
            return this._provider.DataCount;
        }

        protected override T GetItem(int index)
        {
            T item;
            if (!this._items.TryGetValue(index, out item))
            {
                item = this._provider.GetDataItem(index);
                this._items[index] = item;
            }
            return item;
        }

        /// <summary>
        /// The item's own Index is tried first; else only items already read can be found.
        /// </summary>
        public override int IndexOf(T item)
        {
            if (item != null && item.Index >= 0 && item.Index < this.GetCount() && this.GetItem(item.Index) == item)
                return item.Index;

            foreach (KeyValuePair<int, T> pair in this._items)
            {
                if (pair.Value == item)
                    return pair.Key;
            }
            return -1;
        }

        protected override void AddItem(T item)
        {
            this._provider.AddItem(item);
        }

        protected override void InsertItem(int index, T item)
        {
            this._provider.InsertItem(index, item);
        }

        protected override bool RemoveItem(int index, T item)
        {
            return this._provider.RemoveItem(item);
        }

        /// <summary>
        /// Forgets the items read so far; they are read again from the provider.
        /// </summary>
        protected override void ResetItems()
        {
            this._items.Clear();
        }
    }
}

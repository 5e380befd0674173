using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Collections
{
    /// <summary>
    /// A list whose count, item access and changes go through virtual members, so a derived
    /// collection can read its items from elsewhere instead of from its own list.
    /// </summary>
    public class CollectionBase<T> : IList<T>
    {
        private List<T> _items = new List<T>();

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public int Count
        {
            get { return this.GetCount(); }
        }

        /// <summary>
        /// Gets whether the collection is read only.
        /// </summary>
        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the item at the given index.
        /// </summary>
        public T this[int index]
        {
            get { return this.GetItem(index); }
            set
            {
                this.RemoveItem(index, this.GetItem(index));
                this.InsertItem(index, value);
            }
        }

        /// <summary>
        /// Returns the number of items.
        /// </summary>
        protected virtual int GetCount()
        {
            return this._items.Count;
        }

        /// <summary>
        /// Returns the item at the given index.
        /// </summary>
        protected virtual T GetItem(int index)
        {
            return this._items[index];
        }

        /// <summary>
        /// Adds an item at the end.
        /// </summary>
        protected virtual void AddItem(T item)
        {
            this.InsertItem(this.GetCount(), item);
        }

        /// <summary>
        /// Inserts an item at the given index.
        /// </summary>
        protected virtual void InsertItem(int index, T item)
        {
            this._items.Insert(index, item);
        }

        /// <summary>
        /// Removes the item at the given index.
        /// </summary>
        protected virtual bool RemoveItem(int index, T item)
        {
            this._items.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Removes all items.
        /// </summary>
        protected virtual void ResetItems()
        {
            this._items.Clear();
        }

        /// <summary>
        /// Returns the index of the item, or -1.
        /// </summary>
        public virtual int IndexOf(T item)
        {
            int count = this.GetCount();
            for (int i = 0; i < count; i++)
            {
                if (EqualityComparer<T>.Default.Equals(this.GetItem(i), item))
                    return i;
            }
            return -1;
        }

        public void Add(T item)
        {
            this.AddItem(item);
        }

        public void Insert(int index, T item)
        {
            this.InsertItem(index, item);
        }

        public bool Remove(T item)
        {
            int index = this.IndexOf(item);
            return index >= 0 && this.RemoveItem(index, item);
        }

        public void RemoveAt(int index)
        {
            this.RemoveItem(index, this.GetItem(index));
        }

        public void Clear()
        {
            this.ResetItems();
        }

        public bool Contains(T item)
        {
            return this.IndexOf(item) >= 0;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<T> GetEnumerator()
        {
            int count = this.GetCount();
            for (int i = 0; i < count; i++)
                yield return this.GetItem(i);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

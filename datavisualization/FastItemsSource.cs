/*
 * Keeps its own ordered copy of an items source's items for reading by index, and turns the
 * source's collection changes and its items' property changes into one Event. Setting ItemsSource
 * first detaches from the old source, then subscribes to the new source's CollectionChanged if it
 * has one, then copies and hooks each item. Every change updates the copy and the item
 * subscriptions before Event is raised, so handlers read the new state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Infragistics
{
    /// <summary>
    /// Wraps an items source: gives indexed access to its items and reports, through
    /// <see cref="Event"/>, the collection's changes and the property changes of its items.
    /// </summary>
    public class FastItemsSource
    {
        private IEnumerable _itemsSource;
        private readonly List<object> _items = new List<object>();

        /// <summary>
        /// Raised when items are inserted, removed, replaced or reset, or an item's property changes.
        /// </summary>
        public event EventHandler<FastItemsSourceEventArgs> Event;

        /// <summary>
        /// Gets or sets the wrapped items source.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return this._itemsSource; }
            set
            {
                // Detach unhooks the old items and empties the copy before the new source is
                // stored. A null value leaves the wrapper empty with no subscriptions.
                this.Detach();
                this._itemsSource = value;
                if (value == null)
                {
                    return;
                }
                INotifyCollectionChanged notify = value as INotifyCollectionChanged;
                if (notify != null)
                {
                    notify.CollectionChanged += this.ItemsSource_CollectionChanged;
                }
                this.Load();
            }
        }

        /// <summary>
        /// Gets the number of items.
        /// </summary>
        public int Count
        {
            // This is the count of the copy. A source without INotifyCollectionChanged is read
            // once, when it is set, so later changes to it are not seen here.
            get { return this._items.Count; }
        }

        /// <summary>
        /// Gets the item at the given index.
        /// </summary>
        public object this[int index]
        {
            get { return this._items[index]; }
        }

        /// <summary>
        /// Stops listening to the items source and its items.
        /// </summary>
        public void Detach()
        {
            INotifyCollectionChanged notify = this._itemsSource as INotifyCollectionChanged;
            if (notify != null)
            {
                notify.CollectionChanged -= this.ItemsSource_CollectionChanged;
            }
            this.Unload();
            this._itemsSource = null;
        }

        private void Load()
        {
            foreach (object item in this._itemsSource)
            {
                this.Hook(item);
                this._items.Add(item);
            }
        }

        private void Unload()
        {
            foreach (object item in this._items)
            {
                this.Unhook(item);
            }
            this._items.Clear();
        }

        private void Hook(object item)
        {
            INotifyPropertyChanged notify = item as INotifyPropertyChanged;
            if (notify != null)
            {
                notify.PropertyChanged += this.Item_PropertyChanged;
            }
        }

        private void Unhook(object item)
        {
            INotifyPropertyChanged notify = item as INotifyPropertyChanged;
            if (notify != null)
            {
                notify.PropertyChanged -= this.Item_PropertyChanged;
            }
        }

        /// <summary>
        /// Items go to consecutive indexes. For example, position 2 with items a and b puts a at 2
        /// and b at 3, and later items shift up by two.
        /// </summary>
        private void Insert(int position, IList items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                this.Hook(items[i]);
                this._items.Insert(position + i, items[i]);
            }
        }

        /// <summary>
        /// Removes at the same index count times, because each RemoveAt shifts the next item down.
        /// For example, position 2 with count 3 removes the items that were at 2, 3 and 4.
        /// </summary>
        private void Remove(int position, int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.Unhook(this._items[position]);
                this._items.RemoveAt(position);
            }
        }

        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.Insert(e.NewStartingIndex, e.NewItems);
                    this.Raise(FastItemsSourceEventAction.Insert, e.NewStartingIndex, e.NewItems.Count, null);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.Remove(e.OldStartingIndex, e.OldItems.Count);
                    this.Raise(FastItemsSourceEventAction.Remove, e.OldStartingIndex, e.OldItems.Count, null);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // The old items are removed and the new ones inserted at the same index. This
                    // is reported as one Replace carrying the new items' count.
                    this.Remove(e.NewStartingIndex, e.OldItems.Count);
                    this.Insert(e.NewStartingIndex, e.NewItems);
                    this.Raise(FastItemsSourceEventAction.Replace, e.NewStartingIndex, e.NewItems.Count, null);
                    break;
                case NotifyCollectionChangedAction.Move:
                    // A move is reported as two events, Remove at the old index and then Insert at
                    // the new one. The copy is updated before each, so handlers of the first event
                    // see the items taken out.
                    this.Remove(e.OldStartingIndex, e.OldItems.Count);
                    this.Raise(FastItemsSourceEventAction.Remove, e.OldStartingIndex, e.OldItems.Count, null);
                    this.Insert(e.NewStartingIndex, e.NewItems);
                    this.Raise(FastItemsSourceEventAction.Insert, e.NewStartingIndex, e.NewItems.Count, null);
                    break;
                default:
                    // Reset and any other action reread the whole source. The event covers every
                    // item, starting from 0.
                    this.Unload();
                    this.Load();
                    this.Raise(FastItemsSourceEventAction.Reset, 0, this._items.Count, null);
                    break;
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The first index of the sender is reported. An item listed more than once is hooked
            // once per copy, so it raises Change that many times, each with that first index. A
            // sender no longer in the copy raises nothing.
            int position = this._items.IndexOf(sender);
            if (position >= 0)
            {
                this.Raise(FastItemsSourceEventAction.Change, position, 1, e.PropertyName);
            }
        }

        private void Raise(FastItemsSourceEventAction action, int position, int count, string propertyName)
        {
            EventHandler<FastItemsSourceEventArgs> handler = this.Event;
            if (handler != null)
            {
                handler(this, new FastItemsSourceEventArgs(action, position, count, propertyName));
            }
        }
    }
}

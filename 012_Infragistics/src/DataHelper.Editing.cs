using System;

namespace Infragistics
{
    /// <summary>
    /// Creating, adding and removing items, and the order of child helpers.
    /// </summary>
    public partial class DataHelper<T> : IComparable
    {
        #region CreateItem
        /// <summary>
        /// Returns a new item for the data object, at the index it would take when added at the
        /// end of the data.
        /// </summary>
        protected internal virtual T CreateItem(object data, DataManagerBase manager)
        {
            T item = this._dataControl.CreateNewItem(data, manager != null ? manager.RecordCount : 0, false);
            item.DataHelper = this;
            return item;
        }
        #endregion //CreateItem

        #region AddItem
        /// <summary>
        /// Adds the item's data object at the end of the data.
        /// </summary>
        protected internal virtual void AddItem(T item)
        {
            this.InsertItem(this.DataCount, item);
        }
        #endregion //AddItem

        #region InsertItem
        /// <summary>
        /// Inserts the item's data object into the data at the index; the item is kept for that
        /// object, so the inserted row is the item given.
        /// </summary>
        protected internal virtual void InsertItem(int index, T item)
        {
            this.DataManager.InsertRecord(index, item.Data);
            if (item.Data != null)
                this._cachedRecords[item.Data] = item;

            this.InvalidateRecords();
        }
        #endregion //InsertItem

        #region RemoveItem
        /// <summary>
        /// Removes the item's data object from the data. The records are invalidated at once
        /// only when invalidate is true; a range removal leaves that to the data's change events.
        /// </summary>
        private bool RemoveItem(T item, bool invalidate, DataManagerBase manager)
        {
            if (manager == null || !manager.RemoveRecord(item.Data))
                return false;

            if (item.Data != null)
                this._cachedRecords.Remove(item.Data);

            if (invalidate)
                this.InvalidateRecords();

            return true;
        }
        #endregion //RemoveItem

        #region IComparable
        /// <summary>
        /// Child helpers are ordered by the index of their parent item, which is the order
        /// FlatItemsCollection lays them out in.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            DataHelper other = (DataHelper)obj;
            return this.ParentDataItem.Index.CompareTo(other.ParentDataItem.Index);
        }
        #endregion //IComparable
    }
}

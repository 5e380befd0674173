using System.Collections.Generic;

namespace Infragistics.Collections
{
    /// <summary>
    /// The source a <see cref="DataItemsCollection{T}"/> reads its items from and hands its
    /// changes to.
    /// </summary>
    public interface IProvideDataItems<T>
    {
        /// <summary>Gets the number of items.</summary>
        int DataCount { get; }

        /// <summary>Returns the item at the index.</summary>
        T GetDataItem(int index);

        /// <summary>Returns an item for a new data object.</summary>
        T CreateItem();

        /// <summary>Returns an item for the data object.</summary>
        T CreateItem(object dataItem);

        /// <summary>Adds the item's data object to the data.</summary>
        void AddItem(T addedObject);

        /// <summary>Removes the item's data object from the data.</summary>
        bool RemoveItem(T removedObject);

        /// <summary>Removes the data objects of the items from the data.</summary>
        void RemoveRange(IList<T> itemsToRemove);

        /// <summary>Inserts the item's data object into the data at the index.</summary>
        void InsertItem(int index, T insertedObject);
    }
}

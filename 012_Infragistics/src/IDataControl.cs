using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Infragistics
{
    /// <summary>
    /// Interface that defines the Grid resolution of generic aspects of the data loading
    /// code.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IDataControl<T>
    {
        /// <summary>
        /// Invoked when ItemsSource has changed.
        /// </summary>
        void OnItemsSourceChanged();

        /// <summary>
        /// Invoked after the ItemsSource has been set.
        /// </summary>
        void OnItemsSourceAssigned();

        /// <summary>
        /// Invoked when there is a change to the collection of data underpinning the data control.
        /// </summary>
        /// <param name="e">Event arguments provided.</param>
        void OnCollectionChanged(NotifyCollectionChangedEventArgs e);

        /// <summary>
        /// Invoked when there is a property change for an item.
        /// </summary>
        /// <param name="item">The item that has the change.</param>
        /// <param name="propertyName">The name of the property with the change.</param>
        void OnItemPropertyChanged(T item, string propertyName);

        /// <summary>
        /// Invoked when a new data object is requested.
        /// </summary>
        /// <param name="e">Event arguments indicating information about the generation of the new item.</param>
        void NewObjectRequested(HandleableObjectGenerationEventArgs e);

        /// <summary>
        /// Invoked when it is necessary to invalidate and rebuild all data items in the data control.
        /// </summary>
        void DataItemsInvalidated(bool unregister);

        /// <summary>
        /// Gets whether the data control is fully interested in detecting changes to bound properties. This
        /// is a performance impacting item and is only supported for enabling back compatibility in Microsoft
        /// Silverlight 2 or when the grid is operating with the RequestNewObject event hooked up. Effectively,
        /// this should only return true when the grid wants to generate a type for the user and for back compat
        /// purposes.
        /// </summary>
        bool HookupPropertyChangedForEveryItem { get; }

        /// <summary>
        /// Initializes the Data of the data control.
        /// </summary>
        /// <param name="objectType">The type of the objects contained in the collection.</param>
        /// <param name="fields">The fields to use for initializing the data.</param>
        void InitializeData(Type objectType, IEnumerable<DataField> fields);

        /// <summary>
        /// Reinitializes a particular item and its index.
        /// </summary>
        /// <param name="item">The item to be reinitialized.</param>
        /// <param name="index">The index of the item.</param>
        /// <param name="isGroupBy">
        /// Indicates if this item is part of a grouping operation, in which case the group by row is being
        /// reinitialized.
        /// </param>
        void ReInitializeItem(T item, int index, bool isGroupBy);

        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="data">The data to use to seed the creation of the object.</param>
        /// <param name="index">The index of the item.</param>
        /// <param name="isGroupBy">
        /// Indicates if this object is to be created as part of an overall grouping operation, in which
        /// the group by row is being created.
        /// </param>
        /// <returns></returns>
        T CreateNewItem(object data, int index, bool isGroupBy);
    }
}

/*
 * Wraps an items source in a data manager and turns each record the manager returns into a typed
 * DataItem, caching items by data object so the same object keeps the same item across record
 * invalidations. Setting a different ItemsSource either tears down the current manager (records,
 * child helpers, caches and event handlers) and reports a change to the control, or builds a
 * manager and reports an assignment. When no manager can be built from the source yet, the helper
 * listens to the source's CollectionChanged and retries on the first change. Once a manager
 * exists, its collection change, data update and new object events are forwarded to the
 * IDataControl, which also creates and reinitializes every item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using Infragistics.Collections;

namespace Infragistics
{
    /// <summary>
    /// This class is responsible for pulling columns off the data source, creating/retrieving DataItems from the DataManager, and keeping track of their records
    /// </summary>
    public partial class DataHelper<T> : DataHelper, IProvideDataItems<T> where T : DataItem
    {
        /// <summary>
        /// The bound source; only assigning a different reference runs OnItemsSourceChanged.
        /// </summary>
        IEnumerable _itemsSource;


        /// <summary>
        /// Built on demand by EnsureDataManager and set back to null by UnhookDataManager, so
        /// reading DataManager after an unhook creates a fresh manager from the current source.
        /// </summary>
        DataManagerBase _dataManager;


        IDataControl<T> _dataControl;


        /// <summary>
        /// Maps each data object to the index where it was first handed out in the current record
        /// pass. It is emptied by ClearRecords, so after an invalidation the next request for that
        /// object reuses its cached item again.
        /// </summary>
        Dictionary<Object, Int32> _duplicateObjectValidator;


        /// <summary>
        /// Item cache keyed by data object. It keeps an object's DataItem across record
        /// invalidations and lets property change notifications find the item for their sender. It
        /// is cleared only when the manager is unhooked with clearChildRecords set.
        /// </summary>
        Dictionary<Object, T> _cachedRecords;


        /// <summary>
        /// Item collection built over this helper; Records exposes it through a wrapper.
        /// </summary>
        DataItemsCollection<T> _records;
        /// <summary>
        /// Created on the first read of Records and reused afterwards.
        /// </summary>
        RecordBaseCollection<T> _recordBaseCollection;


        /// <summary>
        /// Group-by items keyed by group value. A null group value is stored under a fixed string
        /// key, because Dictionary keys cannot be null.
        /// </summary>
        Dictionary<Object, T> _cachedGroupByRecords;


        /// <summary>
        /// Creates an instance of the DataHelper.
        /// </summary>
        public DataHelper(IDataControl<T> dataControl, T parentRecord)
            : base(parentRecord)
        {
            this._dataControl = dataControl;
            this._records = new DataItemsCollection<T>(this);
            this._cachedRecords = new Dictionary<object, T>();
            this._duplicateObjectValidator = new Dictionary<Object, Int32>();
            this._cachedGroupByRecords = new Dictionary<object, T>();

            // Holds the same item that was passed to the base constructor.
            this.ParentRecord = parentRecord;
        }

        /// <summary>
        /// Get/set the items source bound
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return this._itemsSource;
            }
            set
            {
                // Reassigning the current source does nothing, so no teardown and no notification
                // happen.
                if (this._itemsSource != value)
                {
                    this._itemsSource = value;

                    this.OnItemsSourceChanged();
                }
            }
        }

        /// <summary>
        /// Gets/sets the RecordCollectionBase
        /// </summary>
        public RecordBaseCollection<T> Records
        {
            get
            {
                if (this._recordBaseCollection == null)
                    this._recordBaseCollection = new RecordBaseCollection<T>(this._records);

                return this._recordBaseCollection;
            }
        }

        /// <summary>
        /// Returns the DataManager created from the ItemSource
        /// </summary>
        public override DataManagerBase DataManager
        {
            get
            {
                // The manager is created on first access, so this returns null only when no source
                // is set or no manager could be built from it.
                this.EnsureDataManager();

                return this._dataManager;
            }
        }

        /// <summary>
        /// Gets the number of flat items(parent records and their child records) in the DataHelper.
        /// </summary>
        public override int FullRowCount
        {
            get
            {
                // Counts only this helper's own records; rows of child helpers are added by
                // callers that walk VisibleChildDataHelpers.
                return this.DataCount;
            }
        }

        /// <summary>
        /// Export the record associated with this RecordDataHelper
        /// </summary>
        public T ParentRecord { get; protected set; }

        #region Private Members

        #region Protected
        /// <summary>
        /// Gets the number of items in the data source
        /// </summary>
        protected virtual int DataCount
        {
            get
            {
                DataManagerBase manager = this.DataManager;
                if (manager != null)
                    return manager.RecordCount;

                // Without a manager the helper reports no records.
                return 0;
            }
        }

        #endregion//Protected

        #endregion//Private Members

        #region Public Methods

        /// <summary>
        /// Resolve a record item to the index it is at in the DataManager
        /// </summary>		
        public T ResolveRecordForIndex(int index)
        {
            // The index is a position in Records, the same position that ResolveIndexForRecord
            // returns.
            return this.Records[index];
        }

        /// <summary>
        /// Gets the index in the list of records
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override int ResolveIndexForRecord(DataItem item)
        {
            // An item that is not a T reaches the typed overload as null through the as cast.
            return this.ResolveIndexForRecord(item as T);
        }

        /// <summary>
        /// resolve an item to the index it is at in the collection of DataItems
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int ResolveIndexForRecord(T item)
        {
            return this.Records.IndexOf(item);
        }

        #endregion//Public Methods	

        #region Methods (Protected)

        #region OnItemsSourceChanged

        /// <summary>
        /// Called when the ItemsSource changes.
        /// </summary>
        protected virtual void OnItemsSourceChanged()
        {
            // An existing manager means a source was bound before, so it is unhooked with all
            // caches cleared and the control hears of a change; the new manager is then built
            // lazily on the next DataManager read. With no manager, this is the first source, so
            // the manager is built at once and the control hears of an assignment.
            if (this._dataManager != null)
            {
                this.UnhookDataManager(true);

                this._dataControl.OnItemsSourceChanged();
            }
            else
            {
                this.EnsureDataManager();

                this._dataControl.OnItemsSourceAssigned();
            }
        }
        #endregion

        #region DataManager
        /// <summary>
        /// Ensures the DataManager has been initialized
        /// </summary>
        protected void EnsureDataManager()
        {
            if (this._dataManager == null)
            {
                this.SetupDataManager();
            }
        }

        /// <summary>
        /// Initializes the DataManager from the ItemSource
        /// </summary>
        protected void SetupDataManager()
        {
            // With no source nothing is built and _dataManager stays null.
            if (this.ItemsSource != null)
            {
                this._dataManager = DataManagerBase.CreateDataManager(this.ItemsSource);

                if (this._dataManager != null)
                {
                    this.OnDataManagerCreated();
                }
                else
                {
                    // No manager could be built from this source yet, so its change notifications
                    // are watched and ItemsSource_CollectionChanged retries the creation. Removing
                    // the handler before adding it keeps this helper to one subscription when
                    // setup runs again on the same source.
                    INotifyCollectionChanged changed = this.ItemsSource as INotifyCollectionChanged;
                    if (changed != null)
                    {
                        changed.CollectionChanged -= new NotifyCollectionChangedEventHandler(ItemsSource_CollectionChanged);
                        changed.CollectionChanged += new NotifyCollectionChangedEventHandler(ItemsSource_CollectionChanged);
                    }
                }

            }
        }


        #endregion//DataManager

        #region InvalidateRecords
        /// <summary>
        /// Invalidates the current Record list, and initializes additional rows needed
        /// </summary>
        protected void InvalidateRecords()
        {
            this.InvalidateRecords(true);
        }
        #endregion//InvalidateRecords

        #region InitializeData
        /// <summary>
        /// Initialize data from the items source
        /// </summary>
        protected virtual void InitializeData()
        {
            if (this._dataManager != null)
            {
                // The control receives the manager's cached item type together with its data
                // properties, so it can build its fields from them.
                Type itemType = this._dataManager.CachedType;

                IEnumerable<DataField> fields = this._dataManager.GetDataProperties();

                this._dataControl.InitializeData(itemType, fields);
            }
        }
        #endregion//InitializeData

        #region GetDataItem

        /// <summary>
        /// Returns the data item at the given index
        /// </summary>
        /// <param name="index">The index to return the data item from</param>
        protected virtual T GetDataItem(int index)
        {
            DataManagerBase manager = this.DataManager;
            if (manager != null)
            {
                object obj = manager.GetRecord(index);
                // Group rows get one item per group value. A cached group item is reinitialized
                // with the new index each time it is requested; the final true argument marks the
                // call as a group-by item.
                GroupByDataContext groupByDataContext = obj as GroupByDataContext;
                if (groupByDataContext != null)
                {
                    T groupByRecord = default(T);
                    Object value = groupByDataContext.Value;
                    if (value == null)
                        value = "ig:XNull";

                    if (this._cachedGroupByRecords.ContainsKey(value))
                    {
                        groupByRecord = this._cachedGroupByRecords[value];
                        this._dataControl.ReInitializeItem(groupByRecord, index, true);
                        groupByRecord.DataHelper = this;
                        return groupByRecord;
                    }
                    else
                    {
                        groupByRecord = this._dataControl.CreateNewItem(groupByDataContext, index, true) as T;
                        this._cachedGroupByRecords.Add(value, groupByRecord);
                        groupByRecord.DataHelper = this;
                        return groupByRecord;
                    }                    

                }

                // A merged row wraps the real data object. The wrapper is kept as the item's
                // MergeData, and the inner data becomes the cache key.
                MergedRowInfo mergedRowInfo = obj as MergedRowInfo;
                if (mergedRowInfo != null)
                {
                    obj = mergedRowInfo.Data;
                }
                T record = default(T);
                if (obj != null)
                {

                    // A cached object that has not yet been handed out in this pass gets its
                    // cached item back. If it was already handed out, for example once at index 2
                    // and again at index 5, index 2 returns the cached item and index 5 gets a new
                    // item that is not cached, so the two rows never share one item.
                    if (this._cachedRecords.ContainsKey(obj))
                    {
                        if(!this._duplicateObjectValidator.ContainsKey(obj))
                        {
                            record = this._cachedRecords[obj];

                            this._duplicateObjectValidator.Add(obj, index);

                            this._dataControl.ReInitializeItem(record, index, false);
                            record.DataHelper = this;
                            record.MergeData = mergedRowInfo;
                            return record;
                        }
                        else
                        {
                            record = this._dataControl.CreateNewItem(obj, index, false) as T;
                            record.DataHelper = this;
                            record.MergeData = mergedRowInfo;
                            return record;
                        }
                    }
                    else
                    {
                        // The first sighting of an object creates its item, caches it and records
                        // the index for this pass.
                        record = this._dataControl.CreateNewItem(obj, index, false) as T;
                        this._cachedRecords.Add(obj, record);

                        this._duplicateObjectValidator.Add(obj, index);
                    }
                }
                else
                {
                    // Null data cannot be a dictionary key, so a new uncached item is built on
                    // every request.
                    record = this._dataControl.CreateNewItem(obj, index, false) as T;
                }

                // Merge data and the owning helper are set on every returned item, cached or new.
                record.MergeData = mergedRowInfo;
                record.DataHelper = this;

                return record;
            }

            // Without a manager, no item can be built and null is returned.
            return default(T);
        }
        #endregion//GetDataItem

        #endregion//Methods (Protected)

        #region Methods (Internal)

        #region CreateItem
        /// <summary>
        /// Returns a new instance of the data item, using an object generated by the DataManager.
        /// </summary>
        protected internal virtual T CreateItem()
        {
            T item = default(T);
            DataManagerBase manager = this.DataManager;
            if (manager != null)
            {
                // The manager generates the new data object; without a manager the result is null.
                item = this.CreateItem(manager.GenerateNewObject(), manager);
            }
            return item;
        }

        /// <summary>
        /// Returns an instance of the data item for the given data.
        /// </summary>
        protected internal virtual T CreateItem(object data)
        {
            return this.CreateItem(data, this.DataManager);
        }
        #endregion//CreateItem

        #region RemoveItem
        /// <summary>
        /// Removes a DataItem when the ParentDataItem is removed.
        /// </summary>
        /// <param name="removedObject"></param>
        /// <returns></returns>
        protected bool RemoveItem(T removedObject)
        {
            // Uses the current DataManager and passes true; RemoveRange passes false for each
            // item.
            return this.RemoveItem(removedObject, true, this.DataManager);
        }
        #endregion//RemoveItem

        #region RemoveRange
        /// <summary>
        /// Removes a range of DataItems.
        /// </summary>
        /// <param name="itemsToRemove"></param>
        protected virtual void RemoveRange(IList<T> itemsToRemove)
        {
            // A null or empty list returns early, and the manager is read only once for the whole
            // range.
            if (itemsToRemove == null || itemsToRemove.Count == 0)
                return;

            var manager = this.DataManager;
            foreach (var obj in itemsToRemove)
                this.RemoveItem(obj, false, manager);
        }
        #endregion //RemoveRange

        internal void ClearRecords()
        {
            // Only the record list and the per-pass index map are emptied; _cachedRecords is kept,
            // so objects seen before get their old items back.
            this.Records.Clear();
            this._duplicateObjectValidator.Clear();
        }

        #endregion//Methods (Internal)

        #region Methods (Private)

        #region UnhookDataManager
        /// <summary>
        /// Unhooks events from the DataManager.
        /// </summary>
        /// <param name="clearChildRecords">Clears the RecordCache of the DataHelper.</param>
        private void UnhookDataManager(bool clearChildRecords)
        {
            // Records are cleared and the control notified first, then child helpers are
            // unregistered, caches are optionally dropped, and finally the manager's events are
            // detached and the field is nulled so the next DataManager read builds a new manager.
            this.InvalidateRecords();

            this.UnregisterAllChildDataHelper();

            if (clearChildRecords)
            {
                this._cachedRecords.Clear();
                this._cachedGroupByRecords.Clear();
            }

            if (this._dataManager != null)
            {
                this._dataManager.CollectionChanged -= this.DataManager_CollectionChanged;
                this._dataManager.DataUpdated -= this.DataManager_DataUpdated;
                this._dataManager.NewObjectGeneration -= new EventHandler<HandleableObjectGenerationEventArgs>(DataManager_NewObjectGeneration);
                this._dataManager = null;
            }
        }
        #endregion//UnhookDataManager

        #region InvalidateRecords
        /// <summary>
        /// Invalidates the current Record list, and initializes additional rows needed
        /// </summary>
        /// <param name="unregister">True indicates records will be deleted.</param>
        private void InvalidateRecords(bool unregister)
        {
            if (unregister)
            {
                this.ClearRecords();
            }

            this._dataControl.DataItemsInvalidated(unregister);
        }
        #endregion//InvalidateRecords

        #endregion//Methods (Private)

        #region IDataBinder Members

        #region DataManagerCreated
        public event EventHandler<EventArgs> DataManagerCreated;


        /// <summary>
        /// Called after the DataManager is created.
        /// </summary>
        protected virtual void OnDataManagerCreated()
        {
            // Manager events are hooked before InitializeData runs, and invalidation of the data
            // source is suspended only for the duration of InitializeData. Subscribers to
            // DataManagerCreated are notified last, once the control has its fields.
            this._dataManager.CollectionChanged += this.DataManager_CollectionChanged;
            this._dataManager.NewObjectGeneration += this.DataManager_NewObjectGeneration;
            this._dataManager.DataUpdated += this.DataManager_DataUpdated;
            this._dataManager.SuspendInvalidateDataSource = true;

            this.InitializeData();

            this._dataManager.SuspendInvalidateDataSource = false;

            if (this.DataManagerCreated != null)
            {
                this.DataManagerCreated(this, EventArgs.Empty);
            }
        }
        #endregion//DataManagerCreated

        #region ItemsSource_CollectionChanged
        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Events from a replaced source, or events that arrive after a manager already exists,
            // only unsubscribe the sender.
            if (sender != this.ItemsSource || this._dataManager != null)
            {
                INotifyCollectionChanged oldSource = sender as INotifyCollectionChanged;
                if (oldSource != null)
                    oldSource.CollectionChanged -= new NotifyCollectionChangedEventHandler(ItemsSource_CollectionChanged);
                return;
            }
            // The creation is retried on a change of the current source; if it still fails, the
            // subscription stays in place for the next change.
            this._dataManager = DataManagerBase.CreateDataManager(this.ItemsSource);
            if (this._dataManager != null)
            {
                INotifyCollectionChanged changed = this.ItemsSource as INotifyCollectionChanged;
                if (changed != null)
                {
                    changed.CollectionChanged -= new NotifyCollectionChangedEventHandler(ItemsSource_CollectionChanged);
                }
                this.OnDataManagerCreated();
            }
        }
        #endregion//ItemsSource_CollectionChanged

        #region DataManager_CollectionChanged
        private void DataManager_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only when the control asks for per-item property notifications, subscriptions follow
            // Add and Remove actions; other actions change no subscriptions. The event always
            // reaches the control afterwards.
            if (this._dataControl.HookupPropertyChangedForEveryItem)
            {
                INotifyPropertyChanged notify;
                if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (var item in e.OldItems)
                    {
                        notify = item as INotifyPropertyChanged;

                        if (notify != null)
                        {
                            notify.PropertyChanged -= this.PropertyChangedDataObject_PropertyChanged;
                        }
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        notify = item as INotifyPropertyChanged;

                        if (notify != null)
                        {
                            notify.PropertyChanged += this.PropertyChangedDataObject_PropertyChanged;
                        }
                    }
                }
            }

            this._dataControl.OnCollectionChanged(e);
        }
        #endregion//DataManager_CollectionChanged

        #region PropertyChangedDataObject_PropertyChanged
        private void PropertyChangedDataObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            T record;
            // Only senders present in _cachedRecords are reported, so changes on uncached
            // duplicates and on null-data items are not forwarded.
            if (sender != null && this._cachedRecords.TryGetValue(sender, out record))
                this._dataControl.OnItemPropertyChanged(record, e.PropertyName);
        }
        #endregion// PropertyChangedDataObject_PropertyChanged

        #region DataManager_NewObjectGeneration
        private void DataManager_NewObjectGeneration(object sender, HandleableObjectGenerationEventArgs e)
        {
            this._dataControl.NewObjectRequested(e);
        }
        #endregion//DataManager_NewObjectGeneration

        #region DataManager_DataUpdated
        private void DataManager_DataUpdated(object sender, EventArgs e)
        {
            // A data update empties the record list, so items are fetched again through
            // GetDataItem.
            this.InvalidateRecords();
        }
        #endregion//DataManager_DataUpdated

        #endregion

        #region IProvideDataItems<T> Members

        /// <summary>
        /// Each explicit interface member forwards to the same-named member of this class, so
        /// overrides of those members also apply through the interface.
        /// </summary>
        int IProvideDataItems<T>.DataCount
        {
            get { return this.DataCount; }
        }

        T IProvideDataItems<T>.GetDataItem(int index)
        {
            return this.GetDataItem(index);
        }

        T IProvideDataItems<T>.CreateItem()
        {
            return this.CreateItem();
        }

        T IProvideDataItems<T>.CreateItem(object dataItem)
        {
            return this.CreateItem(dataItem);
        }

        void IProvideDataItems<T>.AddItem(T addedObject)
        {
            this.AddItem(addedObject);
        }

        bool IProvideDataItems<T>.RemoveItem(T removedObject)
        {
            return this.RemoveItem(removedObject);
        }

        void IProvideDataItems<T>.RemoveRange(IList<T> itemsToRemove)
        {
            this.RemoveRange(itemsToRemove);
        }

        void IProvideDataItems<T>.InsertItem(int index, T insertedObject)
        {
            this.InsertItem(index, insertedObject);
        }

        #endregion
    }
}

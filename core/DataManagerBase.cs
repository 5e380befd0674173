using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;

namespace Infragistics
{
    /// <summary>
    /// Wraps a data source: gives its record count, the record at an index, the type of its
    /// records and their fields, creates new records, and tells of changes to the source.
    /// </summary>
    public class DataManagerBase
    {
        private IEnumerable _source;
        private IList _list;
        private Func<IEnumerable, IEnumerable> _view;

        /// <summary>
        /// Creates a manager over the source. An IList is read in place; any other enumerable is
        /// copied and copied again on each change it reports.
        /// </summary>
        protected DataManagerBase(IEnumerable source, Type cachedType)
        {
            this._source = source;
            this.CachedType = cachedType;
            this.ReadRecords();

            INotifyCollectionChanged changed = source as INotifyCollectionChanged;
            if (changed != null)
                changed.CollectionChanged += this.Source_CollectionChanged;
        }

        /// <summary>
        /// Returns a manager for the source, or null while the type of its records cannot be told
        /// (an empty source that does not name its item type).
        /// </summary>
        public static DataManagerBase CreateDataManager(IEnumerable source)
        {
            if (source == null)
                return null;

            Type type = source.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0])
                .FirstOrDefault(t => t != typeof(object));

            if (type == null)
            {
                object first = source.Cast<object>().FirstOrDefault(o => o != null);
                if (first == null)
                    return null;
                type = first.GetType();
            }

            return new DataManagerBase(source, type);
        }

        /// <summary>
        /// Gets the type of the records.
        /// </summary>
        public Type CachedType { get; private set; }

        /// <summary>
        /// Gets the number of records.
        /// </summary>
        public int RecordCount
        {
            get { return this._list.Count; }
        }

        /// <summary>
        /// Gets or sets whether a change of the source leaves DataUpdated unraised.
        /// </summary>
        public bool SuspendInvalidateDataSource { get; set; }

        /// <summary>
        /// Raised when the source reports a change of its collection.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Raised after the records changed, so that records read before are stale.
        /// </summary>
        public event EventHandler DataUpdated;

        /// <summary>
        /// Raised when a new record is needed; a handler may supply it.
        /// </summary>
        public event EventHandler<HandleableObjectGenerationEventArgs> NewObjectGeneration;

        /// <summary>
        /// Returns the record at the given index.
        /// </summary>
        public object GetRecord(int index)
        {
            return this._list[index];
        }

        /// <summary>
        /// Returns a field for each public readable property of the record type.
        /// </summary>
        public IEnumerable<DataField> GetDataProperties()
        {
            return this.CachedType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => new DataField(p.Name, p.PropertyType))
                .ToList();
        }

        /// <summary>
        /// Returns a new record: the one a NewObjectGeneration handler supplies, else a new
        /// instance of the record type.
        /// </summary>
        public object GenerateNewObject()
        {
            HandleableObjectGenerationEventArgs e = new HandleableObjectGenerationEventArgs { ObjectType = this.CachedType };
            if (this.NewObjectGeneration != null)
                this.NewObjectGeneration(this, e);

            if (e.Handled && e.NewObject != null)
                return e.NewObject;

            return Activator.CreateInstance(this.CachedType);
        }

        /// <summary>
        /// Inserts a record into the source, which must be an IList.
        /// </summary>
        public void InsertRecord(int index, object record)
        {
            ((IList)this._source).Insert(index, record);
        }

        /// <summary>
        /// Removes a record from the source, which must be an IList; returns false when the
        /// source does not hold it.
        /// </summary>
        public bool RemoveRecord(object record)
        {
            IList list = (IList)this._source;
            int index = list.IndexOf(record);
            if (index < 0)
                return false;

            list.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Takes as the records what the view makes of the source (filtered, sorted; null: the
        /// source as it is), now and on each change of the source, and raises DataUpdated.
        /// </summary>
        public void ApplyView(Func<IEnumerable, IEnumerable> view)
        {
            this._view = view;
            this.ReadRecords();
            this.OnDataUpdated();
        }

        private void ReadRecords()
        {
            IEnumerable records = this._view == null ? this._source : this._view(this._source);
            this._list = records as IList ?? records.Cast<object>().ToList();
        }

        private void OnDataUpdated()
        {
            if (!this.SuspendInvalidateDataSource && this.DataUpdated != null)
                this.DataUpdated(this, EventArgs.Empty);
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.ReadRecords();

            if (this.CollectionChanged != null)
                this.CollectionChanged(this, e);

            this.OnDataUpdated();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Infragistics
{
    /// <summary>
    /// An abstract class that exposes the basic behavior for a DataManager UI element. 
    /// </summary>
    public abstract class DataHelper
    {
        #region Members

        private List<DataHelper> _visibleChildManagers;
        private ReadOnlyCollection<DataHelper> _readOnlyVisibleChildDataHelpers;

        #endregion // Members

        #region Constructor

        /// <summary>
        /// Instantiates an instance of the <see cref="DataHelper"/> class.
        /// </summary>
        /// <param name="parentRecord">The <see cref="DataRecord"/> that is calling this <see cref="DataHelper"/> to display.</param>
        public DataHelper(DataItem parentRecord)
        {
            this.ParentDataItem = parentRecord;

            this._visibleChildManagers = new List<DataHelper>();
            // The wrapper is a live read-only view of the list. Callers see every registration but
            // cannot change the list.
            this._readOnlyVisibleChildDataHelpers = new ReadOnlyCollection<DataHelper>(this._visibleChildManagers);
        }

        #endregion // Constructor

        #region Properties

        #region Public

        #region Abstract

        /// <summary>
        /// Returns the total number of rows in the <see cref="DataHelper"/>.
        /// </summary>
        public abstract int FullRowCount { get; }

        /// <summary>
        /// Returns the DataSource that the DataHelper is displaying.
        /// </summary>
        public abstract DataManagerBase DataManager { get; }

        #endregion // Abstract

        #region Other

        /// <summary>
        /// Returns the parent <see cref="DataItem"/> for the records contained in the <see cref="DataHelper"/>.
        /// </summary>
        public DataItem ParentDataItem { get; set; }

        #endregion // Other

        #endregion // Public

        #region Internal

        protected internal ReadOnlyCollection<DataHelper> VisibleChildDataHelpers
        {
            get
            {
                return this._readOnlyVisibleChildDataHelpers;
            }
        }

        #endregion // Internal

        #endregion // Properties

        #region Methods

        #region Public

        /// <summary>
        /// Returns the specified <see cref="DataItem"/>'s index in the <see cref="DataHelper"/>.
        /// </summary>
        /// <param name="item">The<see cref="DataItem"/> whos index is requested.</param>
        /// <returns>The index of the item.</returns>
        public abstract int ResolveIndexForRecord(DataItem item);

        #endregion // Public

        #region Internal

        protected internal void RegisterChildDataHelpers(DataHelper dataHelper)
        {
            // A duplicate registration is ignored. The list is re-sorted after each add, so the
            // helpers stay in the order of their parent rows.
            if (this.VisibleChildDataHelpers.Contains(dataHelper) == false)
            {
                this._visibleChildManagers.Add(dataHelper);
                this._visibleChildManagers.Sort();
            }
        }

        protected internal void UnregisterChildDataHelper(DataHelper dataHelper)
        {
            // Unregistering a helper that is not in the list does nothing.
            if (this.VisibleChildDataHelpers.Contains(dataHelper) == true)
            {
                this._visibleChildManagers.Remove(dataHelper);
            }
        }

        protected internal void UnregisterAllChildDataHelper()
        {
            // Iterating backwards keeps the indexes valid while each removal shrinks the list
            // behind the view.
            for (int i = this.VisibleChildDataHelpers.Count - 1; i >= 0; i--)
            {
                this.UnregisterChildDataHelper(this.VisibleChildDataHelpers[i]);
            }
        }

        #endregion // Internal

        #endregion // Methods
    } 
}

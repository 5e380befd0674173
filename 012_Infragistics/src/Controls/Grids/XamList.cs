using System;
using Infragistics.Controls.Primitives;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A list of data items for the phone: it shows only the rows that fit its height, reuses
    /// their elements as it scrolls, and scrolls by touch.
    /// </summary>
    public class XamList : DataControlBase<ListItem>
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="XamList"/> class.
        /// </summary>
        public XamList()
        {
            this.DefaultStyleKey = typeof(XamList);
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Gets/sets the description of the items shown at present.
        /// </summary>
        internal ItemsSourceInfo ItemsSourceInfo { get; set; }

        #endregion // Properties

        #region Methods

        #region Public

        public void Filter(FilterPreset preset)
        {
            throw new NotImplementedException();
        }

        public void ClearSearch()
        {
            throw new NotImplementedException();
        }

        public bool CanGoBack()
        {
            throw new NotImplementedException();
        }

        public void GoBack()
        {
            throw new NotImplementedException();
        }

        public void ToggleFilterState()
        {
            throw new NotImplementedException();
        }

        public void ToggleSearchState()
        {
            throw new NotImplementedException();
        }

        public bool CanJumpToGroup(string groupName)
        {
            throw new NotImplementedException();
        }

        public void JumpToGroup(string groupName)
        {
            throw new NotImplementedException();
        }

        public void DrillDownTo(IBindableItem item, string targetPath, DrillDownSettings settings)
        {
            throw new NotImplementedException();
        }

        public void DrillDownTo(IBindableItem item, bool animate)
        {
            throw new NotImplementedException();
        }

        #endregion // Public

        #region Overrides

        /// <summary>
        /// Creates the row for a data object.
        /// </summary>
        protected override ListItem CreateNewItem(object data, int index, bool isGroupBy)
        {
            return new ListItem(data, index, this);
        }

        /// <summary>
        /// A cached row handed out again takes the index its data object has now.
        /// </summary>
        protected override void ReInitializeItem(ListItem item, int index, bool isGroupBy)
        {
            item.Index = index;
        }

        /// <summary>
        /// The rows shown are released and laid out again from the changed data.
        /// </summary>
        protected override void DataItemsInvalidated(bool unregister)
        {
            this.InvalidateScrollPanel(true, true);
        }

        #endregion // Overrides

        #endregion // Methods
    }
}

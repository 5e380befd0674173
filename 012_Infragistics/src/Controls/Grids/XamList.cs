using System;
using Infragistics.Controls.Primitives;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A list of data items for the phone: it shows only the rows that fit its height, reuses
    /// their elements as it scrolls, and scrolls by touch.
    /// </summary>
    public partial class XamList : DataControlBase<ListItem>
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

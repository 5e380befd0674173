namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// This is a struct, so a copy taken from a queue is independent and setting its properties
    /// leaves the stored entry unchanged.
    /// </summary>
    internal struct QueueItem
    {
        /// <summary>
        /// Gets or sets the item that is on the queue.
        /// </summary>
        internal object Item
        {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// Gets or sets the index of the item in its parent's children list.
        /// </summary>
        internal int ItemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }

        /// <summary>
        /// Gets or sets the parent node.
        /// </summary>
        internal TreemapNodeInfo Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        private object _item;
        private int _itemIndex;
        private TreemapNodeInfo _parent;
    }
}
